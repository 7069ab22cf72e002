// Stand-in for UnityEngine.Screen, SystemInfo and QualitySettings: a desktop device whose screen size the host may set.
using System;
using System.Runtime.InteropServices;

namespace UnityEngine
{
    public static class Screen
    {
        /// <summary>
        /// Settable here, while read-only in Unity; the host sets the size, and safeArea follows
        /// it.
        /// </summary>
        public static int width { get; set; } = 1280;
        public static int height { get; set; } = 800;
        public static float dpi { get; set; } = 96f;
        /// <summary>
        /// Always the whole screen here; Unity gives the area clear of notches and rounded corners
        /// on devices that have them.
        /// </summary>
        public static Rect safeArea => new(0, 0, width, height);
    }

    public static class SystemInfo
    {
        public static string deviceUniqueIdentifier { get; set; } = Environment.MachineName + "-player";
        public static string deviceName => Environment.MachineName;
        public static string deviceModel => "PC";
        public static DeviceType deviceType { get; set; } = DeviceType.Desktop;
        public static string operatingSystem => RuntimeInformation.OSDescription;

        public static OperatingSystemFamily operatingSystemFamily =>
            OperatingSystem.IsWindows() ? OperatingSystemFamily.Windows
            : OperatingSystem.IsMacOS() ? OperatingSystemFamily.MacOSX
            : OperatingSystem.IsLinux() ? OperatingSystemFamily.Linux
            : OperatingSystemFamily.Other;

        public static string processorType => RuntimeInformation.ProcessArchitecture.ToString();
        public static int processorCount => Environment.ProcessorCount;
        public static int systemMemorySize => (int)(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes / (1024 * 1024));
        public static string graphicsDeviceName => "Null Device";
        public static Rendering.GraphicsDeviceType graphicsDeviceType => Rendering.GraphicsDeviceType.Null;
        public static int graphicsMemorySize => 0;
    }

    public static class QualitySettings
    {
        public static int vSyncCount { get; set; } = 1;
    }

    public enum DeviceType
    {
        Handheld,
        Desktop
    }

    public enum OperatingSystemFamily
    {
        Other,
        MacOSX,
        Windows,
        Linux
    }
}

namespace UnityEngine.Rendering
{
    public enum GraphicsDeviceType
    {
        Null = 4
    }
}
