using System;

namespace Veldetro.Core.Songs.Scores.Segmentation
{
    /// <summary>What starts a chunk, besides a measure.</summary>
    [Flags]
    public enum ChunkFlags : ulong
    {
        None = 0,
        Segment = 1 << 0,
        Measure = 1 << 1,
        Key = 1 << 2,
        Clef = 1 << 3,
        Time = 1 << 4,
        Pedal = 1 << 5,
        Harmony = 1 << 6,
    }
}
