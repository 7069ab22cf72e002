using System;

namespace Veldetro.Core.Songs.Scores
{
    /// <summary>A barline (MusicXML bar-style), with <see cref="Repeat"/> dots when it closes or opens a repeat.</summary>
    [Flags]
    public enum MeasureBarStyle : uint
    {
        None = 0,
        Light = 1 << 0,
        Regular = Light,
        Heavy = 1 << 1,
        LightLight = 1 << 2,
        LightHeavy = 1 << 3,
        HeavyLight = 1 << 4,
        HeavyHeavy = 1 << 5,
        Dotted = 1 << 6,
        Dashed = 1 << 7,
        Tick = 1 << 8,
        Short = 1 << 9,
        Repeat = 1 << 10,
    }
}
