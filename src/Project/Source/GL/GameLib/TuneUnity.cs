/*
 * Adapts the shared client context to the Unity runtime. It builds the audio/video, asset, network
 * and navigator services lazily on first access. At startup it bumps the launch counter, writes a
 * fresh device and locale record into preferences, passes that record to the base startup, hooks
 * input events and opens the startup page. Login changes are forwarded to the optional Blazor
 * bridge. The app calls Startup only after it has bound services, and the navigator's service
 * lookups depend on that binding.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cysharp.Threading.Tasks;
using IZ.Client.Queries;
using IZ.Core;
using IZ.Core.Assets;
using IZ.Core.Auth;
using IZ.Core.Contexts;
using IZ.Core.Exceptions;
using IZ.Core.Json;
using IZ.Core.Observability.Analytics;
using IZ.Core.Observability.Logging;
using IZ.Core.Sockets;
using IZ.Core.Utils;
using IZ.Logging.SerilogLogging;
using Lib.Behaviours;
using Lib.GraphQl;
using Lib.Networking;
using Lib.Networking.WebSockets;
using Lib.Users;
using Lib.Utils;
using Microsoft.Extensions.DependencyInjection;
using Veldetro.Client;
using Veldetro.Core;
using Veldetro.Core.Auth;
using Veldetro.Core.Clients;
using Veldetro.Core.Sitemap;
using Veldetro.Core.Xml;
using Veldetro.Midi;
using UnityEngine;
using UnityEngine.InputSystem;
using UnityEngine.InputSystem.LowLevel;
using Device = UnityEngine.Device;

namespace Lib {
public class TuneUnity : TuneClientContext<UnityIdentityStore> {

    private Audio.AudioVideoManager _audio;
    private AssetFactory _assetFactory;

    private Networking.NetworkMonitor _network;
    private TuneUnityNavigator _nav;

    //- Properties -------------------

    public override bool IsRunning => Device.Application.isPlaying && base.IsRunning;
    /// <summary>
    /// Created on first access. Update and the startup and ready task lists force it into
    /// existence, while Dispose touches it only through the field, so it is skipped if it was never
    /// built.
    /// </summary>
    public Audio.AudioVideoManager AudioVideo => _audio ??= new Audio.AudioVideoManager(this);
    public AssetFactory Assets => _assetFactory ??= new AssetFactory(this);
    public NetworkMonitor Network => _network ??= new Networking.NetworkMonitor(this);
    /// <summary>
    /// Resolves the sitemap and app flow from the context's services on first access. Sitemap and
    /// AppFlow below read through this one cached instance.
    /// </summary>
    public TuneUnityNavigator Navigator => _nav ??= new TuneUnityNavigator(this,
        ZContexts.GetRequiredService<TuneSitemap>(this), ZContexts.GetRequiredService<Pages.AppFlow>(this));
    public override TuneClientNavigator ClientNavigator => Navigator;

    public TuneSitemap Sitemap => Navigator.Sitemap;
    public Pages.AppFlow AppFlow => Navigator.AppFlow;

    /// <summary>
    /// Defers to the app, which returns its single static provider, so every read yields the same
    /// object.
    /// </summary>
    public override IServiceProvider ServiceProvider => ((TuneUnityApp)App).CreateServices();

    public override TunePrefs Preferences => Me.Prefs;

    /// <summary>
    /// Uses the app-wide client id, which the app sets from the browser fingerprint or, failing
    /// that, the device unique identifier.
    /// </summary>
    protected override ZVisitorIdentity GetVisitorIdentity()
        => new ZVisitorIdentity(Context, TuneUnityApp.Singleton.ClientId, null, null);
    public BlazorBridge Blazor { get; set; }

    public static TuneUnity Singleton => TuneUnityApp.Singleton.TuneUnity;

    //- Creation/init -------------------

    public TuneUnity(TuneUnityApp app, ZenjectServiceProvider zsp) : base(app, zsp) { }
    
    
    /// <summary>
    /// Desktop and handheld map directly to the auth enum; consoles and every other Unity device
    /// type become Unknown.
    /// </summary>
    private IZ.Core.Auth.DeviceType GetDeviceType() {
        return SystemInfo.deviceType switch {
            UnityEngine.DeviceType.Desktop => IZ.Core.Auth.DeviceType.Desktop,
            UnityEngine.DeviceType.Handheld => IZ.Core.Auth.DeviceType.Mobile,
            _ => IZ.Core.Auth.DeviceType.Unknown
        }; 
    }

    /// <summary>
    /// Handles a login arriving from the Blazor side. It clears cached prefs before refreshing the
    /// session, then opens the My Account page.
    /// </summary>
    public async UniTask LoadNewUser() {
        Me.Prefs.ClearCache();
        Log.Information("[UNITY] blazor login received");
        await RefreshSession();
        Navigator.OpenPage<Veldetro.Core.Sitemap.Account.AccountPage, Veldetro.Core.Sitemap.Account.MyAccountPage>();
    }
    
    
    public async UniTask Startup() {
        var version = LoadSemver();
        // Previous launch count, or 0 when no installation is stored yet. For example, a stored 4
        // makes this launch number 5.
        var sessionNum = Me.Prefs.Install?.LaunchNumber ?? 0;
        Log.Information("[GAME] {env} v{version} {app}#{sessionNum} (persistant: {path}).", 
            App.Env, version, App, sessionNum, Device.Application.persistentDataPath);

        // Subscribed before the base startup, so any identity change raised during startup is
        // already forwarded to the bridge.
        Me.OnUserIdentityChanged += OnSessionChange;

        // Replaces the stored installation record on every launch with current device, locale,
        // screen and version details.
        Me.Prefs.Install = new Installation {
            Context = Context,
            ClientId = TuneUnityApp.Singleton.ClientId,
            LaunchNumber = sessionNum + 1,
            DeviceType = GetDeviceType(),
            TimeZone = DateTimeUtils.GetTimeZoneString(TimeZoneInfo.Local),
            Language = LocaleHelper.GetLanguageCode(),
            Name = SystemInfo.deviceName,
            Os = SystemInfo.operatingSystem,
            OsFamily = SystemInfo.operatingSystemFamily.ToString(),
            Model = SystemInfo.deviceModel,
            Processor = SystemInfo.processorType,
            ProcessorCount = SystemInfo.processorCount,
            Memory = SystemInfo.systemMemorySize,
            GraphicsName = SystemInfo.graphicsDeviceName,
            GraphicsType = SystemInfo.graphicsDeviceType.ToString(),
            GraphicsMemory = SystemInfo.graphicsMemorySize,
            ScreenWidth = Screen.width,
            ScreenHeight = Screen.height,
            ScreenDpi = (short) Screen.dpi,
            SemVer = version
        };
        // Awaited first, so the input hook and the startup page only come after base startup
        // finishes.
        await Startup(Me.Prefs.Install);

        InputSystem.onEvent += OnAnyInteraction;

        await AppFlow.OpenStartupPage();
    }

    /// <summary>
    /// Used as a ready task to tell the bridge that Unity is ready. With no bridge attached it does
    /// nothing and completes at once.
    /// </summary>
    private UniTask FinalizeReadiness() {
        Blazor?.OnUnityReady();
        return UniTask.CompletedTask;
    }
    
    /// <summary>
    /// The four subsystem startups are invoked while this list is built. Union drops any entry
    /// equal to one already in the base list.
    /// </summary>
    protected override List<ZTask> GetStartupTasks() {
        return base.GetStartupTasks().Union(new List<ZTask> {
            Me.Startup(),
            Network.Startup(),
            AudioVideo.Startup(),
            Assets.Startup()
        }).ToList();
    }

    protected override List<ZTask> GetReadyTasks() {
        return base.GetReadyTasks().Union(new List<ZTask> {
            AudioVideo.Ready(),
            Navigator.AppFlow.Ready(),
            FinalizeReadiness()
        }).ToList();
    }

    /// <summary>
    /// Driven by TuneUnityApp.Update; ticks audio/video, then gives prefs a chance to auto-save.
    /// </summary>
    public void Update() {
        AudioVideo.Update();
        Me.Prefs.AutoSave();
    }

    public override void Dispose() {
        // Once shut down, further calls do nothing.
        if (!IsShutDown) {
            _audio?.Dispose();
            Assets.Dispose();
            InputSystem.onEvent -= OnAnyInteraction;
            MonoBehaviourExtensions.Shutdown();
            base.Dispose();
        }
    }

    //- Events -------------------
    
    private void OnAnyInteraction(InputEventPtr eventPtr, InputDevice device) {
        // Ignore if paused
        var pauses = AppFlow.PauseState;
        // Input that arrives while any pause source is active is not counted as engagement.
        if (Components.Pausing.PauseSources.IsPaused(pauses))
            return;
        
        Analytics.UserEngagement();
    }

    private void OnSessionChange(object sender, IZIdentity session) {
        Blazor?.OnLoginState(Me.GetBridgeOptions());
    }

    //- Data -------------------
    
    public override async ZTask Logout() {
        AudioVideo.Instruments.Reset();
        await base.Logout();
        AudioVideo.Instruments.Reset();
        
        // The bridge receives the logged-out state before the login page opens.
        Blazor?.OnLoginState(Me.GetBridgeOptions());
        Log.Information("[DL] opening login page...");
        Navigator.OpenPage<Veldetro.Core.Sitemap.Auths.AuthPage, Veldetro.Core.Sitemap.Auths.LoginAuthPage>();        
    }
    
    protected override async ZTask<IZSession> RestoreUserSession() {
        return await base.RestoreUserSession();
    }

    public override void ShowToast(string message, ZEventLevel level = ZEventLevel.Information) {
        AppFlow.Toasts.ShowToast(level, null, message);
    }

    //- SemVersion -------------------

    private SemVersion LoadSemver() {
        // Prefers the bundled semver resource. Blank text falls back to the application version,
        // and so does text that fails to parse.
        var fileText = Resources.Load<TextAsset>("semver").text.Trim();
        var target = string.IsNullOrWhiteSpace(fileText)
            ? Device.Application.version : fileText;
        try {
            return SemVersion.Parse(target);
        } catch {
            Log.Warning("[VER] semver {orig} falling back on Application.version={version}", fileText, Device.Application.version);
            return SemVersion.Parse(Device.Application.version);
        }        
    }
    
    
}
}
