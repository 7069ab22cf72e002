using System;
using IZ.Core;
using IZ.Core.Contexts;
using IZ.Core.Exceptions;
using IZ.Core.Observability.Logging;
using IZ.Core.Utils;
using Veldetro.Core;

namespace Veldetro.Client;

/// <summary>
/// A client program of the product: its settings, log, services and root context, built and prepared at start.
/// </summary>
public abstract class TuneClientApp : ZApp, IHandleZExceptions
{
    private readonly Func<IZContext, ZTask<TuneClientAppSettings>> _settingsFactory;
    private readonly Func<IServiceProvider> _serviceProviderFactory;

    protected TuneClientApp(string name, string host, Func<IZContext, ZTask<TuneClientAppSettings>> settingsFactory,
        Func<IServiceProvider> serviceProviderFactory, ZEnvironment env, Func<ZLogBuilder> logFactory = null,
        ZTarget? target = null) : base(name, host, env, logFactory, target)
    {
        _settingsFactory = settingsFactory;
        _serviceProviderFactory = serviceProviderFactory;
    }

    /// <summary>The installation's id (sent with each api request).</summary>
    public string ClientId { get; set; }

    public TuneClientAppSettings Settings { get; private set; }

    /// <summary>The root context of the client (set when it is made).</summary>
    public IZRootContext RootContext { get; internal set; }

    /// <summary>Loads the settings: the storage and the server's urls.</summary>
    protected virtual async ZTask BuildAsync()
    {
        Settings = await _settingsFactory(new ZContext(this, null));
        Storage = Settings.Storage;
        if (!string.IsNullOrWhiteSpace(Settings.Url))
        {
            Url = Settings.Url.TrimEnd('/');
            Gql = Settings.Gql ?? Url + "/graphql";
        }

        ZContexts.Information(Log, "[START] {app} built ({gql})", this, Gql);
    }

    /// <summary>Loads the data libraries that clients keep locally (the seeds stubbed on clients).</summary>
    public ZTask PrepareAsync()
    {
        TuneLib.StubClientLibrary(RootContext);
        return ZTask.CompletedTask;
    }

    public virtual IServiceProvider CreateServices() => _serviceProviderFactory();

    /// <summary>Acts on an error of the api (e.g. by its reason); true when the error has been handled.</summary>
    public virtual bool HandleZException(ZException e)
    {
        ZContexts.Warning(Log, e, "[EX] {type}: {msg}", e.GetType().Name, e.Message);
        return false;
    }
}
