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
}
