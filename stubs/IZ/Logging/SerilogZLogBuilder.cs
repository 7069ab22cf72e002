// Stand-in for the IZ framework's Serilog log builder: a Serilog LoggerConfiguration that sinks can be added to.
using System;
using IZ.Core.Observability.Logging;
using Serilog;
using Serilog.Configuration;
using Serilog.Events;

namespace IZ.Logging.SerilogLogging;

public class SerilogZLogBuilder : ZLogBuilder {
  public LoggerConfiguration Configuration { get; }

  public SerilogZLogBuilder(LoggerConfiguration configuration) {
    Configuration = configuration;
  }

  /// <summary>
  /// Information and above, to standard error (standard output stays free for the programs' own output); an object logged
  /// with {@x} is taken apart three levels deep (models lead through their context to the whole app).
  /// </summary>
  public static SerilogZLogBuilder GetDefault() {
    var level = Enum.TryParse<LogEventLevel>(Environment.GetEnvironmentVariable("IZ_LOG_LEVEL"), true, out var l)
      ? l : LogEventLevel.Information;
    return new SerilogZLogBuilder(new LoggerConfiguration()
      .MinimumLevel.Is(level)
      .Destructure.ToMaximumDepth(3)
      .Enrich.FromLogContext()
      .WriteTo.Console(standardErrorFromLevel: LogEventLevel.Verbose));
  }

  public SerilogZLogBuilder WriteTo(Func<LoggerSinkConfiguration, LoggerConfiguration> sink) {
    sink(Configuration.WriteTo);
    return this;
  }

  public override IZLogger CreateLogger() => new ZLogger(Configuration.CreateLogger());
}
