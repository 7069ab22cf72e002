// Stand-in for the IZ framework's event levels (the same steps as Serilog's).
namespace IZ.Core.Observability.Logging;

public enum ZEventLevel {
  Verbose,
  Debug,
  Information,
  Warning,
  Error,
  Fatal,
}
