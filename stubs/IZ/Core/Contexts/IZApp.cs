// Stand-in for the IZ framework's application object: name, host, environment, urls, storage, profiling, uptime.
using System;
using System.Diagnostics;
using IZ.Core.Observability.Logging;
using IZ.Core.Storage;

namespace IZ.Core.Contexts;

public interface IZApp : IHaveLogger {
  ZEnvironment Env { get; }

  /// <summary>Base url of the web site / api host.</summary>
  string Url { get; }

  /// <summary>Url of the GraphQL endpoint.</summary>
  string Gql { get; }

  ApplicationStorage Storage { get; }

  /// <summary>Time the app has been running (and not paused).</summary>
  Stopwatch Uptimer { get; }

  IDisposable Profile(string func);
}

/// <summary>An app's settings, as a service.</summary>
public interface IZAppSettings { }
