/*
 * Identity store for the Unity client: it wires prefs, a client cache, permissions and a synth
 * definition cache to one TuneUnity context, and uploads recent log files. The constructor
 * resolves prefs and cache from the context's services and creates the permission and synth
 * caches. Startup then runs those two startups concurrently between task timer calls. Play
 * sessions are built lazily and dropped when the user id changes, so the next access builds a
 * manager for the new user. Log upload picks JSON files whose names start with "log" from the
 * persistent data path and sends each one through an AuthMutation request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cysharp.Threading.Tasks;
using IZ.Core.Api;
using IZ.Core.Auth;
using IZ.Core.Contexts;
using IZ.Core.Data;
using IZ.Core.Observability.Logging;
using IZ.Core.Utils;
using Debug = UnityEngine.Debug;
using Directory = System.IO.Directory;
using File = System.IO.File;
using Path = System.IO.Path;
using Veldetro.Client.Config;
using Veldetro.Core.Auth;
using Veldetro.Core.Clients;
using Veldetro.Core.Sitemap;
using UnityEngine;

namespace Lib.Users
{
    public class UnityIdentityStore : TuneIdentityStore
    {
        private readonly TuneUnity _tuneUnity;
        public readonly TuneUnityPrefs Prefs;
        public readonly TuneUnityClientCache Cache;
        public readonly SynthDefinitionCache SynthDefCache;
        public readonly PermissionManager Permissions;
        private PlaySessionManager _playSessions;


        public override Installation Install => _tuneUnity.Install;

        public PlaySessionManager PlaySessions => _playSessions ??= new PlaySessionManager(this);

        public TuneClientBridgeOptions GetBridgeOptions()
        {
            return GetBridgeOptions<TuneBrowserWrapperOptions>();
        }

        /// <summary>
        /// T needs a parameterless constructor. Each call returns a new options object holding the
        /// current context, install and stored session.
        /// </summary>
        private T GetBridgeOptions<T>()
            where T : TuneClientBridgeOptions, new()
        {
            var options = new T();
            options.Context = Context;

            options.Install = _tuneUnity.Install;
            options.Session = _tuneUnity.Me.StoredSession;
            return options;
        }

        protected override void OnUserIdChanged()
        {
            base.OnUserIdChanged();
            _playSessions = null;
        }

        public async UniTask Startup()
        {
            ZContexts.Debug(Log, "[USER] START");

            _tuneUnity.StartTaskTimer(GetType().Name);

            // This completes when both startups finish; if either throws, the exception leaves
            // Startup before the timer is stopped.
            await UniTask.WhenAll(Permissions.Startup(), SynthDefCache.Startup());

            _tuneUnity.StopTaskTimer(GetType().Name);
            ZContexts.Debug(Log, "[START] {component} done", GetType().Name);
        }

        /// <summary>
        /// A null context falls back to the app singleton's TuneUnity, resolved the same way for
        /// the base class and for _tuneUnity.
        /// </summary>
        public UnityIdentityStore(TuneUnity context = null) : base(context ?? TuneUnityApp.Singleton.TuneUnity)
        {
            _tuneUnity = context ?? TuneUnityApp.Singleton.TuneUnity;

            Prefs = ZContexts.GetRequiredService<TuneUnityPrefs>(_tuneUnity);
            Cache = ZContexts.GetRequiredService<TuneUnityClientCache>(_tuneUnity);
            Permissions = new PermissionManager(_tuneUnity);
            SynthDefCache = new SynthDefinitionCache(this);
        }

        private async UniTask SubmitLogFile(string path)
        {
            var fn = Path.GetFileName(path);
            // The whole file is read into memory and sent as text, together with its file name and
            // the app's client id.
            var txt = await ZFile.ReadAllTextAsync(path);

            await ZContexts
                .BeginRequest<AuthMutation>(Context)
                .SubmitLogFile(fn, TuneUnityApp.Singleton.ClientId, txt)
                .Execute();
        }

        private List<string> GetLogFiles(TimeSpan maxAge)
        {
            // The extension and the "log" prefix are both matched case-insensitively.
            var allLogFiles = Directory.GetFiles(Application.persistentDataPath)
                .Where(f => Path.GetExtension(f).ToLowerInvariant() == ".json" && Path.GetFileName(f).ToLowerInvariant().StartsWith("log"))
                .ToList();
            // Keeps files written within maxAge; with the default of three days, a file last
            // written four days ago is dropped.
            var treasure = allLogFiles
                .Where(f => DateTime.UtcNow - File.GetLastWriteTimeUtc(f) < maxAge)
                .ToList();
            // If files exist but none is recent enough, their ages in days are logged and only the
            // file whose path sorts last is sent.
            if (!treasure.Any() && allLogFiles.Any())
            {
                ZContexts.Information(Log, "[LF] timestamps failed: {files}", allLogFiles.Select(f => $"{f}: {(DateTime.UtcNow - File.GetLastWriteTimeUtc(f)).TotalDays}"));
                allLogFiles.Sort();
                treasure = new List<string>
                {
                    allLogFiles.Last()
                };
            }

            return treasure;
        }

        public async UniTask SubmitLogFiles(TimeSpan? maxAge = null)
        {
            var files = GetLogFiles(maxAge ?? TimeSpan.FromDays(3));

            // Files are sent one at a time; a failed upload is logged and skipped so the rest
            // still go out, and a yield between uploads hands control back to the player loop.
            foreach (var file in files)
            {
                try
                {
                    await SubmitLogFile(file);
                }
                catch (Exception e)
                {
                    ZContexts.Warning(Context.Log, e, "[LF] Failed to submit log file {file}", file);
                }

                await UniTask.Yield();
            }
        }
    }
}
