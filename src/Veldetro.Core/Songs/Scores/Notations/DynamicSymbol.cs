/*
 * Dynamics as single-bit flags, so one value can hold several marks. DynamicSymbols.ToGlyphNames
 * spells each set member by its lowercased name, so the member names double as spelling: renaming
 * one changes the letters drawn.
 */
using System;

namespace Veldetro.Core.Songs.Scores.Notations
{
    /// <summary>The MusicXML dynamics marks; a &lt;dynamics&gt; element may hold several.</summary>
    [Flags]
    public enum DynamicSymbol : uint
    {
        None = 0,
        P = 1 << 0,
        PP = 1 << 1,
        PPP = 1 << 2,
        PPPP = 1 << 3,
        PPPPP = 1 << 4,
        PPPPPP = 1 << 5,
        F = 1 << 6,
        FF = 1 << 7,
        FFF = 1 << 8,
        FFFF = 1 << 9,
        FFFFF = 1 << 10,
        FFFFFF = 1 << 11,
        MP = 1 << 12,
        MF = 1 << 13,
        SF = 1 << 14,
        SFP = 1 << 15,
        SFPP = 1 << 16,
        FP = 1 << 17,
        RF = 1 << 18,
        RFZ = 1 << 19,
        SFZ = 1 << 20,
        SFFZ = 1 << 21,
        FZ = 1 << 22,
        N = 1 << 23,
        PF = 1 << 24,
        SFZP = 1 << 25,
    }
}
