using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Text.Json.Serialization;
using IZ.Core.Data.Attributes;
using Veldetro.Core.Sounds.Notes;

namespace Veldetro.Core.Songs.Scores.Spans
{
    /// <summary>
    /// A tuplet: <see cref="Actual"/> notes played in the time of <see cref="Normal"/> ones (3 eighths in the time of 2),
    /// kept in <see cref="ScorePartSpan.Val1"/> and <see cref="ScorePartSpan.Val2"/>.
    /// </summary>
    public class TupletSpan : ScorePartSpan, ISpanNotes
    {
        [NotMapped, OutputIgnore]
        public NoteLength Actual
        {
            get => Val1 is { } v ? new NoteLength(v) : null;
            set => Val1 = value?.Value;
        }

        [NotMapped, OutputIgnore]
        public NoteLength Normal
        {
            get => Val2 is { } v ? new NoteLength(v) : null;
            set => Val2 = value?.Value;
        }

        [NotMapped, JsonIgnore, OutputIgnore]
        public long StaffId => StaffIds.FirstOrDefault();
    }
}
