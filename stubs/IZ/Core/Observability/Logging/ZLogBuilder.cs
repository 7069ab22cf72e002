// Stand-in for the IZ framework's log builder: configures where logs go, then creates the app's IZLogger.
using System;
using IZ.Logging.SerilogLogging;

namespace IZ.Core.Observability.Logging;

public abstract class ZLogBuilder {
  /// <summary>The builder used when an app names none.</summary>
  public static Func<ZLogBuilder> Default { get; set; } = SerilogZLogBuilder.GetDefault;

  public abstract IZLogger CreateLogger();
}
