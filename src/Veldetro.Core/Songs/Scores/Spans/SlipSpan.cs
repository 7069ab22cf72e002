using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Text.Json.Serialization;
using IZ.Core.Data.Attributes;

namespace Veldetro.Core.Songs.Scores.Spans
{
    /// <summary>A tie, slur, slide or glissando from one note (StartId) to another (StopId); the type is kept in <see cref="ScorePartSpan.SubType"/>.</summary>
    public class SlipSpan : ScorePartSpan, ISpanNotes
    {
        [NotMapped, OutputIgnore]
        public SlipType Slip
        {
            get => (SlipType) SubType;
            set => SubType = (uint) value;
        }

        [NotMapped, JsonIgnore, OutputIgnore]
        public long StaffId => StaffIds.FirstOrDefault();
    }
}
