// Stand-in for UnityEngine.Application (and UnityEngine.Device.Application): folders set by the host, log hooks, quit.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Application
    {
        private static string _persistentDataPath;
        private static string _temporaryCachePath;

        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        public static event LogCallback logMessageReceivedThreaded;

        /// <summary>the folder of the game's data (the host sets it)</summary>
        public static string dataPath { get; set; } = AppContext.BaseDirectory;

        /// <summary>
        /// Unity's is read-only and fixed per platform. Here the host can set it; otherwise a
        /// folder under the system temp path is used, and the folder is created on access.
        /// </summary>
        public static string persistentDataPath
        {
            get => _persistentDataPath ??= Folder(Path.Combine(Path.GetTempPath(), "unity-player", "persistent"));
            set => _persistentDataPath = Folder(value);
        }

        public static string temporaryCachePath
        {
            get => _temporaryCachePath ??= Folder(Path.Combine(Path.GetTempPath(), "unity-player", "cache"));
            set => _temporaryCachePath = Folder(value);
        }

        /// <summary>
        /// Unity reads this read-only value from the player settings. Here it defaults to 0.0.0 and
        /// the host may set it.
        /// </summary>
        public static string version { get; set; } = "0.0.0";
        public static bool isPlaying => !PlayerLoop.IsQuitRequested;
        public static int targetFrameRate { get; set; } = -1;

        /// <summary>the URLs the app asked to open; the stand-in has no browser, so they are kept and logged</summary>
        public static List<string> OpenedUrls { get; } = new();

        public static void OpenURL(string url)
        {
            OpenedUrls.Add(url);
            Debug.Log($"[Application] OpenURL {url}");
        }

        public static void Quit() => PlayerLoop.IsQuitRequested = true;

        /// <summary>the stand-in device grants every permission</summary>
        public static bool HasUserAuthorization(UserAuthorization mode) => true;

        public static AsyncOperation RequestUserAuthorization(UserAuthorization mode) => AsyncOperation.Done();

        internal static void RaiseLog(string condition, string stackTrace, LogType type) =>
            logMessageReceivedThreaded?.Invoke(condition, stackTrace, type);

        private static string Folder(string path)
        {
            Directory.CreateDirectory(path);
            return path;
        }
    }

    public enum UserAuthorization
    {
        WebCam = 1,
        Microphone = 2
    }

    public enum LogType
    {
        Error,
        Assert,
        Warning,
        Log,
        Exception
    }
}

namespace UnityEngine.Device
{
    /// <summary>the device-simulator aware Application: the same player values</summary>
    public static class Application
    {
        public static event UnityEngine.Application.LogCallback logMessageReceivedThreaded
        {
            add => UnityEngine.Application.logMessageReceivedThreaded += value;
            remove => UnityEngine.Application.logMessageReceivedThreaded -= value;
        }

        public static string persistentDataPath => UnityEngine.Application.persistentDataPath;
        public static string version => UnityEngine.Application.version;
        public static bool isPlaying => UnityEngine.Application.isPlaying;

        public static int targetFrameRate
        {
            get => UnityEngine.Application.targetFrameRate;
            set => UnityEngine.Application.targetFrameRate = value;
        }
    }
}
