using System;

namespace Veldetro.Core.Songs.Scores
{
    [Flags]
    public enum MeasureFlag : uint
    {
        None = 0,
        /// <summary>Does not count as a measure (MusicXML non-controlling).</summary>
        NonControlling = 1 << 0,
        /// <summary>Starts a new page of sheet music.</summary>
        NewPage = 1 << 1,
        /// <summary>Starts a new system (row) of sheet music.</summary>
        NewLine = 1 << 2,
    }
}
