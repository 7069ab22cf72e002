namespace Veldetro.Core.Engraving.Engravings;

/// <summary>
/// What an engraved element is: the renderer picks its colour and line thickness from it, and draws higher values on top.
/// </summary>
public enum EngravingStyle
{
    // containers
    Score,
    Page,
    Row,
    Part,
    Staff,
    Span,

    // bar lines
    MeasureLight,
    MeasureHeavy,

    // spans
    Pedal,
    Heading,
    Words,
    Dynamics,
    Slip,
    Lyrics,
    Tuplet,
    Jump,

    // texts and annotations
    Title,
    Subtitle,
    OtherAnnotation,

    // marks and their parts
    Mark,
    Stem,
    Beam,
    Bracket,
    Clef,
    Time,
    Accidental,
    Note,
    NoteDot,

    // drawn by the player over the score
    ExtraNote,
    FadeIn,

    Debug,
    Debug2,
    Debug3,
    Debug4,
}
