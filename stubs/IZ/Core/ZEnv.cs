// Stand-in for the IZ framework's process-wide environment: the clock and the fallback log.
using System;
using IZ.Core.Observability.Logging;
using IZ.Logging.SerilogLogging;

namespace IZ.Core;

public static class ZEnv {
  private static IZLogger _log;

  /// <summary>Current time (UTC).</summary>
  public static DateTime Now => DateTime.UtcNow;

  /// <summary>The process-wide log (the first app's log, else a default one).</summary>
  public static IZLogger Log {
    get => _log ??= SerilogZLogBuilder.GetDefault().CreateLogger();
    set => _log = value;
  }

  /// <summary>Makes the log the process-wide one unless one is set already.</summary>
  internal static void Adopt(IZLogger log) => _log ??= log;
}

public enum ZEnvironment {
  Development = 0,
  Testing = 1,
  Staging = 2,
  Production = 3,
}

/// <summary>What kind of program the framework runs in.</summary>
public enum ZTarget {
  PublicApp,
  Server,
  Tool,
}
