/*
 * Ornament kinds; Note stores these byte values through OrnamentStr, one byte each, so reordering
 * the members changes what stored notes read back.
 */
namespace Veldetro.Core.Songs.Scores.Notations
{
    /// <summary>The MusicXML ornaments.</summary>
    public enum OrnamentType : byte
    {
        None = 0,
        TrillMark,
        Turn,
        DelayedTurn,
        InvertedTurn,
        DelayedInvertedTurn,
        VerticalTurn,
        InvertedVerticalTurn,
        Shake,
        WavyLine,
        Mordent,
        InvertedMordent,
        Schleifer,
        Tremolo,
        Haydn,
        OtherOrnament,
        AccidentalMark,
    }
}
