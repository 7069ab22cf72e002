/*
 * Genres as bit flags in a ulong, so one value holds several: Classical | Folk is 2 | 4 = 6.
 * Unknown is zero, meaning no genre.
 */
using System;

namespace Veldetro.Core.Sounds
{
    /// <summary>Genres of music; a song may have several.</summary>
    [Flags]
    public enum MusicGenre : ulong
    {
        Unknown = 0,
        Children = 1 << 0,
        Classical = 1 << 1,
        Folk = 1 << 2,
        Traditional = 1 << 3,
        Holiday = 1 << 4,
        Hymn = 1 << 5,
        Pop = 1 << 6,
        Rock = 1 << 7,
        Jazz = 1 << 8,
        Blues = 1 << 9,
        Country = 1 << 10,
        Soundtrack = 1 << 11,
        Latin = 1 << 12,
        Electronic = 1 << 13,
    }
}
