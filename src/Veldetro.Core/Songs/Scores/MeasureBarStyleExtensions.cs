using Veldetro.Core.Engraving.Engravings;

namespace Veldetro.Core.Songs.Scores
{
    public static class MeasureBarStyleExtensions
    {
        private const MeasureBarStyle Lines = (MeasureBarStyle) ((uint) MeasureBarStyle.Repeat - 1);

        /// <summary>The first (or only) line of a barline: light or heavy; none when there is no line.</summary>
        public static EngravingStyle? GetLeftLineStyle(this MeasureBarStyle style) => (style & Lines) switch
        {
            MeasureBarStyle.None => null,
            MeasureBarStyle.Heavy or MeasureBarStyle.HeavyLight or MeasureBarStyle.HeavyHeavy => EngravingStyle.MeasureHeavy,
            _ => EngravingStyle.MeasureLight,
        };

        /// <summary>The second line of a double barline.</summary>
        public static EngravingStyle? GetRightLineStyle(this MeasureBarStyle style) => (style & Lines) switch
        {
            MeasureBarStyle.LightLight or MeasureBarStyle.HeavyLight => EngravingStyle.MeasureLight,
            MeasureBarStyle.LightHeavy or MeasureBarStyle.HeavyHeavy => EngravingStyle.MeasureHeavy,
            _ => null,
        };
    }
}
