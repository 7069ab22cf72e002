// Stand-in for the IZ framework's context: what every logic object reaches through (log, app, identity, data, services).
using System;
using IZ.Core.Auth;
using IZ.Core.Data;
using IZ.Core.Observability.Analytics;
using IZ.Core.Observability.Logging;

namespace IZ.Core.Contexts;

public interface IZContext : IHaveLogger, IDisposable {
  IZApp App { get; }

  IZRootContext Root { get; }

  IZIdentity CurrentIdentity { get; }

  IZDataContext Data { get; }

  IZResolver Resolver { get; }

  IZAnalytics Analytics { get; }

  IServiceProvider ServiceProvider { get; }
}

public interface IZRootContext : IZContext { }

/// <summary>Gives the root context of a program (for services that need one).</summary>
public interface IProvideRootContext {
  IZRootContext GetRootContext(IServiceProvider sp);
}
