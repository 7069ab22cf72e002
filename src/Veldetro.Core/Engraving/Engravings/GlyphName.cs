namespace Veldetro.Core.Engraving.Engravings;

/// <summary>
/// A music symbol drawn as one glyph (the renderer finds its sprite by name); sizes are in <see cref="GlyphNames"/>.
/// Numbers start at 512 so that a digit n is (GlyphName)(512 + n).
/// </summary>
public enum GlyphName
{
    None = 0,

    // note heads (stems and flags are drawn apart)
    NoteDoubleWhole,
    NoteWhole,
    NoteHalf,
    NoteQuarter,

    // grace notes (head, stem and flag in one)
    Acciacatura,
    Appoggiatura,

    // rests
    RestDoubleWhole,
    RestWhole,
    RestHalf,
    RestQuarter,
    Rest8th,
    Rest16th,
    Rest32nd,
    Rest64th,

    // flags of a stem
    Flag8thUp,
    Flag8thDown,
    Flag16thUp,
    Flag16thDown,
    Flag32ndUp,
    Flag32ndDown,
    Flag64thUp,
    Flag64thDown,

    NoteDot,

    // accidentals
    AccidentalFlat,
    AccidentalNatural,
    AccidentalSharp,
    AccidentalDoubleSharp,
    AccidentalDoubleFlat,

    // clefs
    ClefG,
    ClefF,
    ClefC,
    ClefPercussion,
    ClefTab,

    // dynamics, one letter a glyph
    DynamicPiano,
    DynamicMezzo,
    DynamicForte,
    DynamicRinforzando,
    DynamicSforzando,
    DynamicZ,
    DynamicNiente,

    // jumps
    Segno,
    Coda,

    // ornaments
    Trill,
    Tr,
    Grupetto,
    MordentUpper,
    MordentLower,
    Tremolo,
    Arpeggio,

    // articulations
    Accent,
    StrongAccentUp,
    Staccatissimo,
    Tenuto,
    Fermata,
    Breath,
    Caesura,

    // pedal
    Pedal,
    PedalUp,

    // digits of time signatures and clef octaves
    Number0 = 512,
    Number1,
    Number2,
    Number3,
    Number4,
    Number5,
    Number6,
    Number7,
    Number8,
    Number9,
}
