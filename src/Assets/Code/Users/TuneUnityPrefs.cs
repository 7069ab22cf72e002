/*
 * Typed preference store that reads and writes string values through BlazorBridge and keeps an
 * in-memory copy of what it reads or writes. Typed properties convert values to and from strings
 * around Get and Set. Set records the key in ModifiedKeys, stores or deletes the value on the
 * bridge, and raises OnValueChanged. Save flushes the bridge only when keys have been modified,
 * then clears the set. AutoSave, called with frame time, triggers that flush once more than five
 * seconds have accumulated. The restore deep link is cached separately and rebuilt lazily from its
 * stored path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IZ.Core.Auth;
using IZ.Core.Contexts;
using IZ.Core.Utils;
using Audio;
using Veldetro.Core;
using Veldetro.Core.Auth;
using Veldetro.Core.Sitemap;

namespace Lib.Users
{
    public class TuneUnityPrefs : TunePrefs
    {
        /// <summary>
        /// Parsed deep link, kept apart from _cache; the RestoreLink getter fills it and the setter
        /// replaces it.
        /// </summary>
        private TuneDeepLink _restorePage;
        private float _secSinceAutoSave;
        /// <summary>
        /// Get writes every value it fetches here, even when UseMemoryCache is off, but the cache
        /// is only read while UseMemoryCache is on.
        /// </summary>
        private readonly Dictionary<string, string> _cache = new();

        /// <summary>
        /// Keys written since the last flush; only Save clears this set.
        /// </summary>
        public HashSet<string> ModifiedKeys { get; } = new();
        public event EventHandler<string> OnValueChanged;

        public string CurrentInstrument
        {
            get => Get("CurrentInstrument");
            set => Set("CurrentInstrument", value);
        }

        public ushort AudioOutputBufferSize
        {
            get => AudioBuffer.ParseOutputBuffer(Get("AudioOutputBufferSize"));
            set => Set("AudioOutputBufferSize", value.ToString());
        }

        public ushort AudioInputBufferSize
        {
            get => AudioBuffer.ParseInputBuffer(Get("AudioInputBufferSize"));
            set => Set("AudioInputBufferSize", value.ToString());
        }

        public ushort AudioUpdatePeriod
        {
            get => AudioBuffer.ParseUpdatePeriod(Get("AudioUpdatePeriod"));
            set => Set("AudioUpdatePeriod", value.ToString());
        }

        public ushort SampleRate
        {
            get => AudioBuffer.ParseSampleRate(Get("SampleRate"));
            set => Set("SampleRate", value.ToString());
        }

        public string CurrentSpeaker
        {
            get => Get("CurrentSpeaker");
            set => Set("CurrentSpeaker", value);
        }

        public string CurrentMicrophone
        {
            get => Get("CurrentMicrophone");
            set => Set("CurrentMicrophone", value);
        }

        public string CurrentWebCam
        {
            get => Get("CurrentWebCam");
            set => Set("CurrentWebCam", value);
        }

        public AudioPrefFlag AudioFlags
        {
            get => GetEnum("AudioFlags", AudioPrefFlag.LoopbackInstruments);
            set => SetEnum("AudioFlags", (ulong)value);
        }

        public TuneDeepLink RestoreLink
        {
            // Because of ??=, a path that parses to null leaves the field null, so the link is
            // parsed again on every read.
            get => _restorePage ??= TuneDeepLink.FromPath(Context, Get("RestoreLink"));
            set
            {
                _restorePage = value;
                Set("RestoreLink", value?.ToDeepLinkUrl());
            }
        }


        public TuneUnityPrefs(IZContext context) : base(context) { }

        public override void ClearCache()
        {
            _cache.Clear();
        }

        public override void OnSessionChange(IZSession newSession)
        {
            // Losing the session wipes the stored restore link before the base class handles the
            // change.
            if (newSession == null)
                RestoreLink = null;

            base.OnSessionChange(newSession);
        }

        public override ZTask Startup()
        {
            return ZTask.CompletedTask;
        }

        public TuneDeepLink SaveRestoreLink(string path)
        {
            var deepLink = TuneDeepLink.FromPath(Context, path);

            if (deepLink?.Page == null)
            {
                ZContexts.Warning(Log, "[DL] attempted to save invalid restore {path}", path);
                return null;
            }

            // Auth pages are never stored as restore targets; unlike invalid paths, this case
            // returns null without logging.
            if (deepLink.Category == TuneSiteCategory.Auth)
                return null;

            // Comparing URLs skips the write and the Save when the same location is saved again; a
            // new link is flushed immediately instead of waiting for AutoSave.
            if (RestoreLink?.ToDeepLinkUrl() != deepLink.ToDeepLinkUrl())
            {
                RestoreLink = deepLink;
                Save();
            }

            return deepLink;
        }

        protected override string Get(string key, string defaultValue = null)
        {
            // With the cache on, a cached entry wins even if it is null, so defaultValue only
            // applies when the key is read fresh.
            if (UseMemoryCache && _cache.ContainsKey(key))
                return _cache.GetValueOrDefault(key, defaultValue);

            // On a miss the value comes from the bridge, or defaultValue if the bridge returns
            // null, and is cached whatever UseMemoryCache says.
            var val = _cache[key] = BlazorBridge.GetPref(key) ?? defaultValue;
            ZContexts.Debug(Log, "[PREF] read {key}={val}", key, val);
            return val;
        }

        public bool HasChanges => ModifiedKeys.Any();

        protected override void Set(string key, string val)
        {
            // Get runs before any write, so the new value is compared with the cached or freshly
            // loaded one; an equal value causes no write, no modified key and no event.
            var changed = val != Get(key);
            if (val != null && val.Length > 900000)
            {
                // The percentage is the length divided by 10000, so 950000 characters logs 95.
                ZContexts.Warning(Log, "[PREF] key {key} is {mb}% full (1mb max)!", key, (int)(val.Length / 10000d));
            }

            if (changed)
            {
                ZContexts.Debug(Log, "[PREF] set {key}={val}", key, val);
                ModifiedKeys.Add(key);
                // A null value deletes the key on the bridge instead of storing it.
                if (val == null)
                    BlazorBridge.DelPref(key);
                else
                    BlazorBridge.SetPref(key, val);

                if (UseMemoryCache)
                {
                    _cache[key] = val;
                }

                // Listeners receive the key, not the value, and only for real changes.
                OnValueChanged?.Invoke(this, key);
            }
        }

        private void Save(bool always = false)
        {
            // Passing always forces a bridge save even when nothing is modified.
            if (always || ModifiedKeys.Any())
            {
                BlazorBridge.SavePrefs();
                ModifiedKeys.Clear();
            }
        }

        public void AutoSave()
        {
            // This must be called every frame for deltaTime to add up to seconds; at 60 fps it
            // saves about every 301 calls, because the total must exceed 5.
            _secSinceAutoSave += UnityEngine.Time.deltaTime;
            if (_secSinceAutoSave > 5)
            {
                _secSinceAutoSave = 0;
                Save();
            }
        }
    }
}
