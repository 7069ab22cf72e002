using IZ.Core.Utils.Drawing;
using Veldetro.Core.Grading.Graded;
using Veldetro.Core.Themes;

namespace Veldetro.Core.Engraving.Engravings;

public static class EngravingStyles
{
    /// <summary>
    /// Thickness of a line drawn in this style, at scale 1.
    /// </summary>
    public static float ToLineThickness(this EngravingStyle style) =>
        style switch
        {
            EngravingStyle.Staff => 9f,
            EngravingStyle.MeasureLight => 12f,
            EngravingStyle.MeasureHeavy => 40f,
            EngravingStyle.Beam => 30f,
            EngravingStyle.Debug or EngravingStyle.Debug2 or EngravingStyle.Debug3 or EngravingStyle.Debug4 => 3f,
            _ => 6f,
        };

    /// <summary>
    /// Colour of a shape drawn in this style for its grade: ink until graded, then hit (all its notes) or missed.
    /// </summary>
    public static ZColor ToZColor(this EngravingStyle style, GradedObject grade) =>
        style switch
        {
            EngravingStyle.ExtraNote => TuneColors.Warn.Medium,
            EngravingStyle.Debug or EngravingStyle.Debug2 or EngravingStyle.Debug3 or EngravingStyle.Debug4 => TuneColors.Error.Light,
            _ when grade is { IsComplete: true } => grade.NotesHit >= grade.NoteCount ? TuneColors.Success.Dark : TuneColors.Error.Medium,
            _ => TuneColors.Ink.Dark,
        };
}
