// Lib.BlazorBridge: the bridge to the web page that hosts the app (fingerprint, prefs, urls, login state).
// The web page's side is a stand-in here: the prefs are kept in a JSON file under Application.persistentDataPath,
// and the urls the app opens (Application.OpenURL) or shows (CurrentUrl) are recorded.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using IZ.Core.Contexts;
using IZ.Core.Json;
using UnityEngine;
using Veldetro.Client.Config;

namespace Lib
{
    public class BlazorBridge : MonoBehaviour
    {
        private static readonly object _lock = new();
        private static Dictionary<string, string> _prefs;

        /// <summary>The file the prefs are kept in.</summary>
        public static string PrefsPath => Path.Combine(Application.persistentDataPath, "prefs.json");

        /// <summary>The path the page's url shows.</summary>
        public static string CurrentUrl { get; private set; } = "/";

        /// <summary>The browser's fingerprint of the device; none outside a web page.</summary>
        public static string GetFingerprint() => null;

        public static void OpenUrl(string url) => Application.OpenURL(url);

        public static void ChangeUrl(string path) => CurrentUrl = path;

        public static string GetPref(string key)
        {
            lock (_lock) return Prefs.GetValueOrDefault(key);
        }

        public static void SetPref(string key, string val)
        {
            lock (_lock) Prefs[key] = val;
        }

        public static void DelPref(string key)
        {
            lock (_lock) Prefs.Remove(key);
        }

        public static void SavePrefs()
        {
            lock (_lock) File.WriteAllText(PrefsPath, JsonSerializer.Serialize(Prefs));
        }

        private static Dictionary<string, string> Prefs => _prefs ??= File.Exists(PrefsPath)
            ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(PrefsPath))
            : new Dictionary<string, string>();

        public void OnUnityReady()
        {
            ZContexts.Information(TuneUnityApp.Singleton.Log, "[BLAZOR] unity ready");
        }

        public void OnLoginState(TuneClientBridgeOptions options)
        {
            ZContexts.Information(TuneUnityApp.Singleton.Log, "[BLAZOR] login state {state}", ZJson.SerializeObject(options));
        }
    }
}
