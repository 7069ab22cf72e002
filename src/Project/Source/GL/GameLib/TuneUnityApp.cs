/*
 * Holds the process-wide app singleton for the Unity client. Construction infers the environment,
 * wires the settings and logging factories, creates the Unity context, sets frame pacing and audio
 * libraries, and hooks Unity log messages. It then fires off startup without awaiting it. Startup
 * binds services, prepares the app, waits until InstallBindings supplies the scene context, and
 * only then starts the context. One static Zenject-backed provider serves every service lookup.
 * GraphQL error reasons are turned into warnings and deep links before base error handling runs.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using AOT;
using Cysharp.Threading.Tasks;
using IZ.Client;
using IZ.Client.Queries;
using IZ.Client.WebSockets;
using IZ.Core;
using IZ.Core.Auth;
using IZ.Core.Contexts;
using IZ.Core.Exceptions;
using IZ.Core.Json;
using IZ.Core.Observability.Logging;
using IZ.Core.Sockets;
using IZ.Core.Storage;
using IZ.Core.Utils;
using IZ.Logging.SerilogLogging;
using IZ.P2P.Packets;
using Audio.Wave.Juce;
using Lib.GraphQl;
using Lib.Networking;
using Lib.Users;
using Microsoft.Extensions.DependencyInjection;
using Serilog;
using Serilog.Events;
using Serilog.Formatting.Json;
using Serilog.Sinks.Unity3D;
using Veldetro.Client;
using Veldetro.Core;
using Veldetro.Core.Auth;
using Veldetro.Core.Clients;
using Veldetro.Core.Sitemap;
using Veldetro.Core.Xml;
using Veldetro.Midi;
using UnityEngine;
using Zenject;
using Device = UnityEngine.Device;

namespace Lib {
public class TuneUnityApp : TuneClientApp, IProvideRootContext {


    /// <summary>
    /// Static, so it exists before the constructor runs. The base constructor's provider factory
    /// and CreateServices both hand out this same instance.
    /// </summary>
    private static ZenjectServiceProvider ZenjectServiceProvider { get; } = new ZenjectServiceProvider();

    //- Singleton properties -------------------

    private static TuneUnityApp _singleton;
    /// <summary>
    /// Built on first read. The constructor starts async startup, so that first read also begins
    /// the whole boot sequence.
    /// </summary>
    public static TuneUnityApp Singleton => _singleton ??= new TuneUnityApp(InferEnv(),
        BuildAppSettings, GetLogBuilder, ZTarget.PublicApp);

    private TuneUnity _tuneUnity;
    public TuneUnity TuneUnity => _tuneUnity;

    public GameObject SceneContext { get; private set; }
    public Components.Theme.ComponentTheme Theme { get; private set; }

    /// <summary>
    /// Uses the loaded scene's container once a scene context is installed, otherwise the
    /// project-wide container.
    /// </summary>
    public DiContainer DiContainer => SceneContext != null
        ? ProjectContext.Instance.Container.Resolve<SceneContextRegistry>().GetContainerForScene(SceneContext.scene)
        : ProjectContext.Instance.Container;

    private ConcurrentDictionary<string, Unity.Profiling.ProfilerMarker> _profilers = new();

    /// <summary>
    /// Caches one profiler marker per function name. The argument marker is constructed on each
    /// call, but only the first one stored for a name is ever used.
    /// </summary>
    public override IDisposable Profile(string func)
        => _profilers.GetOrAdd(func, new Unity.Profiling.ProfilerMarker(func)).Auto();

    //- Creation -------------------

    private TuneUnityApp(ZEnvironment env, Func<IZContext, ZTask<TuneClientAppSettings>> appSettings, Func<ZLogBuilder> logFactory = null, ZTarget? target = null) : base(
        "Chordzy", "music-app.example", appSettings, () => ZenjectServiceProvider, env, logFactory, target) {

        Log.Information("[GAME] entrypoint {env}", Env);

        // The network unique id for an instance in order to do a p2p connection
        ClientId = BlazorBridge.GetFingerprint() ?? SystemInfo.deviceUniqueIdentifier;

        // Externals
        _tuneUnity = new TuneUnity(this, ZenjectServiceProvider);
        // Fixes the frame rate at 60. vSync is turned off next because Unity ignores
        // targetFrameRate while vSync is on.
        Device.Application.targetFrameRate = 60;
        QualitySettings.vSyncCount = 0;
        Un4seen.Bass.BassNet.Registration("licensee@music-app.example", "YOUR_BASS_REGISTRATION_KEY");

        // Registers JuceLog as the native log callback, so native messages flow into the app
        // logger.
        JuceAudioBridge.Initialize(JuceLog);
        
        // Webby stuff
        IZ.Client.ZQueries.SetSocketBuilder(Lib.Networking.WebSockets.UnityWebSocket.Create);

        // Hook log messages for network error...
        Device.Application.logMessageReceivedThreaded += HandleLog;
        
        // Not awaited, so the constructor returns while build, prepare and context startup
        // continue.
        Startup().Forget();
    }

    protected override async ZTask BuildAsync() {
        await base.BuildAsync();

        // The tune client is registered with the already created context instance, so services
        // resolving it receive the same object as TuneUnity.
        ZenjectServiceProvider.BindServices(new ServiceCollection()
            .AddSingletons<TunePrefs, TuneUnityPrefs>()
            .AddSingletons<TuneClientCache, TuneUnityClientCache>()
            .AddSingletons<IIdentityStore, TuneIdentityStore, UnityIdentityStore>()
            .AddTuneClient<TuneUnityApp, TuneUnity, TuneUnityNavigator>(this, _tuneUnity)
            .AddTuneQueries<UnityHttpConnection>(GetHttpService)
            .AddTuneMidi()
            .AddSingleton<IZPacketSerializer, MessagePacketSerializer>());

        Log.Information("[START] services bound");
    }
    
    /// <summary>
    /// Factory handed to query registration; each call builds a connection around the resolved
    /// context.
    /// </summary>
    private UnityHttpConnection GetHttpService(IServiceProvider sp) 
        => new (sp.GetRequiredService<IZContext>());

    //- IProvideRootContext -------------------

    public IZRootContext GetRootContext(IServiceProvider sp) => _tuneUnity;

    //- Data -------------------

    public void Update() {
        _tuneUnity.Update();
    }

    //- Actions -------------------

    private async UniTask Startup() {
        // Initialize application
        await BuildAsync();
        await PrepareAsync();

        // Initialize Unity
        Log.Information("[GAME] begin startup");
        // Polls until InstallBindings sets the scene context, so the context starts only after a
        // scene has installed its bindings.
        await UniTask.WaitUntil(() => SceneContext != null);
        await _tuneUnity.Startup();
    }


    /// <summary>
    /// Attached to the threaded log event, so this may run off the main thread. Errors, exceptions
    /// and asserts go to analytics, with the flag set only for asserts.
    /// </summary>
    private void HandleLog(string logString, string stackTrace, LogType type) {
        if (type is LogType.Error or LogType.Exception or LogType.Assert)
            _tuneUnity.Analytics.Exception(logString, type == LogType.Assert);
    }

    /// <summary>
    /// Sets the value Startup waits on, and attaches the theme and Blazor bridge components from
    /// the same object.
    /// </summary>
    public TuneUnity InstallBindings(GameObject sceneContext) {
        SceneContext = sceneContext;
        Theme = sceneContext.GetComponent<Components.Theme.ComponentTheme>();
        _tuneUnity.Blazor = sceneContext.GetComponent<BlazorBridge>();
        return _tuneUnity;
    }

    public override IServiceProvider CreateServices()
        => ZenjectServiceProvider;

    public override bool HandleZException(ZException e) {
        
        // Grab field specific framework errors...
        if (e is GraphException gEx) {
            // Collects each distinct non-null reason across all errors. For example, errors with
            // reasons A, A and null yield only A.
            foreach(var reason in gEx.Errors.Select(gErrors => gErrors.Extensions.Reason).Distinct().Where(reason => reason != null).ToArray()) {
                // Reasons that don't name a TuneErrorReason value are skipped without a toast or
                // link.
                if (Enum.TryParse<TuneErrorReason>(reason, out var error)) {
                    var warning = TuneErrorReasons.GetWarning(error, e.Context);
                    if (warning != null)
                        _tuneUnity.Navigator.AppFlow.Toasts.ShowWarning(warning.Item1, warning.Item2);
                    var deepLink = TuneErrorReasons.GetDeepLink(error, e.Context);
                    if (deepLink != null) {
                        e.Log.Information("[EX] {reason} -> {dl}", error, deepLink);
                        // Fire-and-forget, so handling continues before the link has opened.
                        _tuneUnity.AppFlow.OpenLink(deepLink).Forget();
                    }
                }
            }
        }
        
        // Base handling runs for every exception, whether or not a warning or link was produced.
        return base.HandleZException(e);
    }
    
    /// <summary>
    /// Lets native code call this static method through a function pointer under IL2CPP
    /// ahead-of-time builds.
    /// </summary>
    [MonoPInvokeCallback(typeof(JuceAudioBridge.LogCallbackDelegate))]
    private static void JuceLog(string msg) {
        Singleton.Log.Information("[JUCE] {msg}", msg);
    }
    
    //- Unity Static Callbacks -------------------

    private static ZEnvironment InferEnv() { 
        // Returns Production in every case.
        return ZEnvironment.Production;
    }

    private static ZTask<TuneClientAppSettings> BuildAppSettings(IZContext context) {
        // Settings come from a bundled JSON resource. Storage is then replaced with one rooted at
        // the persistent data and temporary cache paths.
        var appSettingsText = Resources.Load<TextAsset>("appsettings.game.json").text;
        var settings = ZJson.DeserializeObject<TuneClientAppSettings>(context, appSettingsText); 
        settings.Storage = new ApplicationStorage("Chordzy", Application.persistentDataPath, new UnityAssetProvider(), Application.temporaryCachePath);
        return ZTask<TuneClientAppSettings>.FromResult(settings);
    }

    /// <summary>
    /// Layers XML and MIDI logging setup on the default builder, then writes to the Unity console
    /// and to a JSON file in persistent data that rolls daily.
    /// </summary>
    private static ZLogBuilder GetLogBuilder() =>
        XmlConfig.WithTuneXmlLogging(
                MidiConfig.WithTuneMidiLogging(
                    SerilogZLogBuilder.GetDefault()))
            .WriteTo(c => c.Unity3D())
            .WriteTo(c => c.File(new JsonFormatter(), Path.Combine(Application.persistentDataPath, "log.json"),
                rollingInterval: RollingInterval.Day));
    
    /// <summary>
    /// Disposes the context first, then unhooks the log handler before base disposal.
    /// </summary>
    public override void Dispose() {
        _tuneUnity.Dispose();
        Application.logMessageReceivedThreaded -= HandleLog;
        base.Dispose();
    }
}
}
