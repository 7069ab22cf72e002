using System.ComponentModel.DataAnnotations.Schema;
using IZ.Core.Data.Attributes;

namespace Veldetro.Core.Songs.Scores.Spans
{
    /// <summary>
    /// Measures written in short (multi-measure rests, measure or beat repeats, slashes), from the measure index in StartId
    /// to the one in StopId; the style is kept in <see cref="ScorePartSpan.SubType"/>.
    /// </summary>
    public class MeasureSpan : ScorePartSpan
    {
        [NotMapped, OutputIgnore]
        public MeasureStyleType StyleType
        {
            get => (MeasureStyleType) SubType;
            set => SubType = (uint) value;
        }
    }
}
