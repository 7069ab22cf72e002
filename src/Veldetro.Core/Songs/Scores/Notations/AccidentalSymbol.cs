/*
 * Written accidentals in a fixed order; the numeric values matter because Note stores its
 * accidental as one byte of Display.
 */
namespace Veldetro.Core.Songs.Scores.Notations
{
    /// <summary>A written accidental (the MusicXML accidental values).</summary>
    public enum AccidentalSymbol
    {
        None = 0,
        Sharp,
        Natural,
        Flat,
        DoubleSharp,
        SharpSharp,
        FlatFlat,
        NaturalSharp,
        NaturalFlat,
        QuarterFlat,
        QuarterSharp,
        ThreeQuartersFlat,
        ThreeQuartersSharp,
        TripleSharp,
        TripleFlat,
        Other,
    }
}
