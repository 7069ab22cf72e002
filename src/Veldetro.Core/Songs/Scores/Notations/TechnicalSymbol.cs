/*
 * Technical indications as single-bit flags, so several combine on one note. Note stores the
 * combined value in TechnicalVal, so each member's bit position is part of the stored format.
 */
using System;

namespace Veldetro.Core.Songs.Scores.Notations
{
    /// <summary>Technical indications of a note (MusicXML technical), several at once.</summary>
    [Flags]
    public enum TechnicalSymbol : uint
    {
        None = 0,
        UpBow = 1 << 0,
        DownBow = 1 << 1,
        Harmonic = 1 << 2,
        OpenString = 1 << 3,
        ThumbPosition = 1 << 4,
        DoubleTongue = 1 << 5,
        TripleTongue = 1 << 6,
        Stopped = 1 << 7,
        SnapPizzicato = 1 << 8,
        Tap = 1 << 9,
        Heel = 1 << 10,
        Toe = 1 << 11,
        Fingernails = 1 << 12,
        Open = 1 << 13,
        HalfMuted = 1 << 14,
    }
}
