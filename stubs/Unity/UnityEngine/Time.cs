// Stand-in for UnityEngine.Time: frame count and times measured on the real clock, advanced by PlayerLoop.RunFrame.
using System.Diagnostics;

namespace UnityEngine
{
    public static class Time
    {
        private static readonly Stopwatch _clock = Stopwatch.StartNew();
        private static float _lastFrameStart;

        public static int frameCount { get; private set; }
        /// <summary>
        /// Unscaled and uncapped here, unlike Unity, which applies timeScale and maximumDeltaTime.
        /// </summary>
        public static float deltaTime { get; private set; }
        public static float realtimeSinceStartup => (float)_clock.Elapsed.TotalSeconds;
        public static double realtimeSinceStartupAsDouble => _clock.Elapsed.TotalSeconds;

        internal static void BeginFrame()
        {
            var now = realtimeSinceStartup;
            deltaTime = frameCount == 0 ? 0f : now - _lastFrameStart;
            _lastFrameStart = now;
            frameCount++;
        }
    }
}
