using System;

namespace Veldetro.Core.Songs.Scores.Spans
{
    /// <summary>Which numbers (or note types) of a tuplet are shown: the actual ones, the normal ones, or both.</summary>
    [Flags]
    public enum ShowTuplet : byte
    {
        None = 0,
        Actual = 1,
        Normal = 2,
    }
}
