/*
 * Zenject installer for the main scene. It binds the bridge component, the app singletons, the
 * logger and the service provider, and starts the WebRTC update coroutine. Once the app is
 * running, Unity's quit, focus and pause callbacks set the App pause source on AppFlow. Update
 * drives the app each frame, and OnDeepLink turns an incoming URL into a deep link for AppFlow.
 */
using System;
using Components.Pausing;
using IZ.Core.Contexts;
using Lib;
using Melanchall.DryWetMidi.Common;
using Serilog;
using Unity.WebRTC;
using UnityEngine.SceneManagement;

namespace Pages
{
    using System.Linq;

    using Cysharp.Threading.Tasks;

    using Veldetro.Core.Sitemap;

    public class MainInstaller : Zenject.MonoInstaller<MainInstaller>
    {
        public override void InstallBindings()
        {
            UnityEngine.Debug.Log("[START] BINDINGS");
            Container.Bind<BlazorBridge>().FromInstance(GetComponent<BlazorBridge>()).AsSingle();
            Container.Bind<TuneUnityApp>().FromInstance(TuneUnityApp.Singleton);
            // The TuneUnity instance comes from InstallBindings here. The service provider binding
            // below reads TuneUnity.Singleton, so it must stay after this call.
            Container.Bind<Lib.TuneUnity>().FromInstance(TuneUnityApp.Singleton.InstallBindings(gameObject));
            Container.Bind<ILogger>().FromInstance(Log.Logger);
            Log.Logger.Information("[START] logger created");
            Container.Bind<IServiceProvider>().FromInstance(Lib.TuneUnity.Singleton.ServiceProvider);
            StartCoroutine(WebRTC.Update());
        }

        public void OnDeepLink(string url)
        {
            TuneDeepLink deepLink = TuneDeepLink.FromPath(TuneUnity.Singleton, url.Split("//").Last());
            TuneUnity.Singleton.AppFlow.OpenLink(deepLink).Forget();
        }

        void OnApplicationQuit()
        {
            // Lifecycle callbacks do nothing until the app is running.
            if (!TuneUnity.Singleton.IsRunning) return;
            var log = TuneUnity.Singleton.Log;
            ZContexts.Debug(log, "[APP] shutting down...");
            // Pausing first stops the uptime stopwatch and notifies listeners before the app is
            // disposed.
            TuneUnity.Singleton.AppFlow.SetPausedBy(PauseSource.App, true);
            TuneUnityApp.Singleton.Dispose();
            ZContexts.Information(log, "[APP] shut down.");
        }

        void OnApplicationFocus(bool hasFocus)
        {
            if (!TuneUnity.Singleton.IsRunning) return;
            // Regaining focus clears only the App bit; other sources can keep the app paused.
            TuneUnity.Singleton.AppFlow.SetPausedBy(PauseSource.App, !hasFocus);
        }

        void OnApplicationPause(bool pauseStatus)
        {
            if (!TuneUnity.Singleton.IsRunning) return;
            TuneUnity.Singleton.AppFlow.SetPausedBy(PauseSource.App, pauseStatus);
        }

        public void Update()
        {
            TuneUnityApp.Singleton.Update();
        }
    }
}
