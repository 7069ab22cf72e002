using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using IZ.Core.Auth;
using IZ.Core.Auth.Args;
using IZ.Core.Contexts;
using IZ.Core.Data.Attributes;
using IZ.Core.Exceptions;
using IZ.Core.Observability.Logging;
using IZ.Core.Utils;
using Microsoft.Extensions.DependencyInjection;
using Veldetro.Core;
using Veldetro.Core.Auth;
using Veldetro.Core.Clients;
using Veldetro.Core.Sitemap.Account;

namespace Veldetro.Client;

/// <summary>
/// The root context of a client: who uses it, its start (startup and ready tasks) and the session calls to the server.
/// </summary>
public abstract class TuneClientContext : ZRootContext, IServiceScopeFactory
{
    private readonly TaskCompletionSource _started = new();
    private readonly ConcurrentDictionary<string, Stopwatch> _taskTimers = new();
    private bool _isStarted;
    /// <summary>
    /// Made on first need and kept for the life of the context.
    /// </summary>
    private ZVisitorIdentity _visitor;

    protected TuneClientContext(TuneClientApp app, IServiceProvider services) : base(app, services)
    {
        // Registers itself as the app's root as soon as it exists.
        app.RootContext = this;
    }

    public IZContext Context => this;

    public Installation Install { get; private set; }

    public bool IsShutDown { get; private set; }

    public virtual bool IsRunning => _isStarted && !IsShutDown;

    public virtual TunePrefs Preferences => this.GetRequiredService<TunePrefs>();

    public abstract TuneClientNavigator ClientNavigator { get; }

    protected abstract TuneIdentityStore IdentityStore { get; }

    /// <summary>The stored session's identity, else a visitor's (known by the installation).</summary>
    public override IZIdentity CurrentIdentity => IdentityStore.CurrentIdentity ?? (_visitor ??= GetVisitorIdentity());

    protected virtual ZVisitorIdentity GetVisitorIdentity() => new(this, ((TuneClientApp)App).ClientId, null, null);

    //- Start -------------------

    /// <summary>Runs the startup tasks, then the ready tasks; then the client is started (see AwaitStart).</summary>
    public async ZTask Startup(Installation install)
    {
        Install = install;
        try
        {
            StartTaskTimer(nameof(Startup));
            // Startup tasks run together, and the ready tasks start only after all of them finish.
            await ZTask.WhenAll(GetStartupTasks());
            await ZTask.WhenAll(GetReadyTasks());
        }
        catch (Exception e)
        {
            // A failure also faults AwaitStart, then rethrows. The timer keeps running and the
            // client never counts as started.
            _started.TrySetException(e);
            throw;
        }
        StopTaskTimer(nameof(Startup));
        _isStarted = true;
        // Uses TrySet, so a second Startup does not throw here.
        _started.TrySetResult();
    }

    public ZTask AwaitStart() => _started.Task;

    protected virtual List<ZTask> GetStartupTasks() => new() { Preferences.Startup(), RestoreUserSession() };

    protected virtual List<ZTask> GetReadyTasks() => new();

    /// <summary>Times a task of the start, named by its parts (e.g. the component and its step).</summary>
    public void StartTaskTimer(params string[] names) => _taskTimers[TaskName(names)] = Stopwatch.StartNew();

    public void StopTaskTimer(params string[] names)
    {
        // An unknown or already stopped name logs nothing.
        if (_taskTimers.TryRemove(TaskName(names), out var sw))
            ZContexts.Information(Log, "[START] {task} took {ms}ms", TaskName(names), sw.ElapsedMilliseconds);
    }

    /// <summary>
    /// Null parts are skipped, so ("Audio", null, "Init") gives "Audio.Init".
    /// </summary>
    private static string TaskName(string[] names) => string.Join(".", names.Where(n => n != null));

    //- Session -------------------

    /// <summary>Brings the stored session up to date with the server (a visitor gets one of its installation).</summary>
    protected virtual async ZTask<IZSession> RestoreUserSession()
    {
        try
        {
            // Only a ZException is kept from failing startup; any other error faults it.
            await RefreshSession();
        }
        catch (ZException e)
        {
            ZContexts.Warning(Log, e, "[SESSION] could not refresh; keeping the stored session");
        }

        // May be the visitor's session when none is stored.
        return CurrentIdentity.UserSession;
    }

    public async ZTask RefreshSession()
        => IdentityStore.SetSession(await ZContexts.BeginRequest<AuthQuery>(this).CurrentSession(Install).Execute(ApiFormat.Me));

    public async ZTask Login(LoginArgs args)
    {
        IdentityStore.SetSession(await ZContexts.BeginRequest<AuthMutation>(this).Login(args, Install).Execute(ApiFormat.Me));
        // The session is stored before navigating, so the next page sees the new user.
        OpenAfterLogin();
    }

    public async ZTask Signup(SignUpArgs args)
    {
        IdentityStore.SetSession(await ZContexts.BeginRequest<AuthMutation>(this).SignUp(args, Install).Execute(ApiFormat.Me));
        OpenAfterLogin();
    }

    public virtual async ZTask Logout()
    {
        try
        {
            await ZContexts.BeginRequest<AuthMutation>(this).Logout(Install).Execute();
        }
        catch (ZException e)
        {
            ZContexts.Warning(Log, e, "[SESSION] logout failed on the server");
        }

        // Cleared even when the server call failed, then replaced by a freshly restored session.
        IdentityStore.SetSession(null);
        await RestoreUserSession();
    }

    private void OpenAfterLogin()
    {
        var returnTo = Preferences.AfterLoginReturnTo;
        // Cleared before use, so a return link is followed only once.
        Preferences.AfterLoginReturnTo = null;
        if (returnTo != null)
            ClientNavigator.OpenDeepLink(returnTo);
        else
            ClientNavigator.OpenPage<AccountPage, MyAccountPage>();
    }

    public string CurrentUserId() => ZContexts.CurrentUserId(this);

    /// <summary>
    /// Any role from Unconfirmed upward counts.
    /// </summary>
    public bool IsLoggedIn() => CurrentIdentity.Role >= ZUserRole.Unconfirmed;

    //- Scopes -------------------

    /// <summary>A context of the client for an object (e.g. a behaviour) of the type.</summary>
    public IServiceScope ScopeAction(Type type) => CreateScope();

    public IServiceScope CreateScope() => new TuneClientScope(this);

    public virtual void ShowToast(string message, ZEventLevel level = ZEventLevel.Information)
        => ZContexts.Information(Log, "[TOAST] {level} {msg}", level, message);

    public override void Dispose()
    {
        // Set first, so IsRunning is already false while the base disposes.
        IsShutDown = true;
        base.Dispose();
    }
}

/// <summary>The root context of a client whose identity store is <typeparamref name="TStore"/>.</summary>
public abstract class TuneClientContext<TStore> : TuneClientContext where TStore : TuneIdentityStore
{
    /// <summary>
    /// Resolved once from the TuneIdentityStore service. A store of another type throws on the
    /// cast.
    /// </summary>
    private TStore _me;

    protected TuneClientContext(TuneClientApp app, IServiceProvider services) : base(app, services)
    {
    }

    /// <summary>Who uses the client (the identity store, a service).</summary>
    public TStore Me => _me ??= (TStore)ServiceProvider.GetService(typeof(TuneIdentityStore));

    protected override TuneIdentityStore IdentityStore => Me;
}

/// <summary>A context made from the client's root: the root's identity, services and data.</summary>
public class TuneClientScope : ZContext, IServiceScope
{
    public TuneClientScope(TuneClientContext root) : base(root.App, root.ServiceProvider, root)
    {
    }

    /// <summary>
    /// A scope shares the root's identity and services rather than having its own.
    /// </summary>
    public override IZIdentity CurrentIdentity => Root.CurrentIdentity;

    public override IServiceProvider ServiceProvider => Root.ServiceProvider;
}
