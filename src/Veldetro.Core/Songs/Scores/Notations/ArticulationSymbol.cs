/*
 * Articulations as single-bit flags, so one note can carry several at once. Note keeps the
 * combined value in ArticulationVal, so a member's bit position is part of what is stored.
 */
using System;

namespace Veldetro.Core.Songs.Scores.Notations
{
    /// <summary>Articulations of a note (MusicXML articulations), several at once.</summary>
    [Flags]
    public enum ArticulationSymbol : uint
    {
        None = 0,
        Accent = 1 << 0,
        StrongAccentUp = 1 << 1,
        StrongAccentDown = 1 << 2,
        Staccato = 1 << 3,
        Tenuto = 1 << 4,
        DetachedLegato = 1 << 5,
        Staccatissimo = 1 << 6,
        Spiccato = 1 << 7,
        Scoop = 1 << 8,
        Plop = 1 << 9,
        Doit = 1 << 10,
        Falloff = 1 << 11,
        BreathMark = 1 << 12,
        Caesura = 1 << 13,
        Stress = 1 << 14,
        UnStress = 1 << 15,
        SoftAccent = 1 << 16,
    }
}
