// Stand-in for small Unity modules: Unity.Profiling.ProfilerMarker, AOT.MonoPInvokeCallbackAttribute, Unity.WebRTC.
using System;
using System.Collections;

namespace Unity.Profiling
{
    /// <summary>a named profiler sample; the stand-in player has no profiler, so scopes only mark their span</summary>
    public readonly struct ProfilerMarker
    {
        public ProfilerMarker(string name)
        {
        }

        public AutoScope Auto() => new();

        public readonly struct AutoScope : IDisposable
        {
            public void Dispose()
            {
            }
        }
    }
}

namespace AOT
{
    /// <summary>marks a static method that native code calls back (needed by IL2CPP; plain .NET needs nothing more)</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class MonoPInvokeCallbackAttribute : Attribute
    {
        public MonoPInvokeCallbackAttribute(Type type)
        {
        }
    }
}

namespace Unity.WebRTC
{
    public static class WebRTC
    {
        /// <summary>the coroutine that WebRTC runs for its video tracks: it yields each frame for the life of its owner</summary>
        public static IEnumerator Update()
        {
            while (true)
                yield return null;
        }
    }
}
