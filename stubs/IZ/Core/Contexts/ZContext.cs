// Stand-in for the IZ framework's contexts: the root context of a program and the per-request contexts made from it.
using System;
using IZ.Core.Auth;
using IZ.Core.Data;
using IZ.Core.Observability.Analytics;
using IZ.Core.Observability.Logging;

namespace IZ.Core.Contexts;

public class ZContext : IZContext {
  private IZDataContext _data;
  private IZResolver _resolver;
  private IZAnalytics _analytics;
  private readonly IZRootContext _root;

  public ZContext(IZApp app, IServiceProvider services, IZRootContext root = null, IZIdentity identity = null) {
    App = app;
    _services = services;
    _root = root;
    CurrentIdentity = identity;
  }

  private readonly IServiceProvider _services;

  public virtual IZApp App { get; }

  public virtual IZLogger Log => App?.Log ?? ZEnv.Log;

  public virtual IZRootContext Root => _root ?? this as IZRootContext;

  public virtual IZIdentity CurrentIdentity { get; set; }

  public virtual IServiceProvider ServiceProvider => _services;

  /// <summary>The store this context's data goes to: the root's, else the process default.</summary>
  public virtual ZDataStore Store => (Root as ZContext)?.OwnStore ?? ZDataStore.Default;

  protected virtual ZDataStore OwnStore => null;

  public virtual IZDataContext Data => _data ??= new ZDataContext(this, Store);

  public virtual IZResolver Resolver => _resolver ??= new ZResolver();

  public virtual IZAnalytics Analytics
    => _analytics ??= ServiceProvider?.GetService(typeof(IZAnalytics)) as IZAnalytics ?? new ZLogAnalytics(Log);

  public bool IsDisposed { get; private set; }

  public virtual void Dispose() {
    IsDisposed = true;
  }

  public override string ToString() => $"<{GetType().Name} {CurrentIdentity} />";
}

/// <summary>The context a program starts with: owns the data store; requests are made from it.</summary>
public class ZRootContext : ZContext, IZRootContext {
  private readonly ZDataStore _store;

  public ZRootContext(IZApp app, IServiceProvider services, ZDataStore store = null) : base(app, services) {
    _store = store ?? new ZDataStore();
  }

  protected override ZDataStore OwnStore => _store;

  /// <summary>
  /// A context for one request made by the identity. As a server over a database loads the identity's user anew for each
  /// request, what the stored user kept for an earlier request (e.g. cached stats) is dropped: that state lives one request.
  /// </summary>
  public virtual ZContext CreateRequestContext(IZIdentity identity, IServiceProvider services = null) {
    var context = new ZContext(App, services ?? ServiceProvider, this, identity);
    if (identity?.IZUser is { } user) {
      DataLinks.LoadAfresh(user);
      DataLinks.Adopt(context, user, DataModelTracking.None);
    }
    return context;
  }
}
