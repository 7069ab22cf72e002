using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Text.Json.Serialization;
using IZ.Core.Data.Attributes;
using Veldetro.Core.Songs.Scores.Notations;

namespace Veldetro.Core.Songs.Scores.Spans
{
    /// <summary>
    /// A syllable of lyrics under a note: its verse <see cref="ScorePartSpan.Number"/>, syllabic flags (begin, middle, end),
    /// the elision character (kept in <see cref="ScorePartSpan.Val1"/>) and the section it names (in <see cref="ScorePartSpan.SubType"/>).
    /// </summary>
    public class LyricSpan : ScorePartSpan, ISpanNotes
    {
        [NotMapped, OutputIgnore]
        public char? Elision
        {
            get => Val1 is { } v ? (char) v : null;
            set => Val1 = value;
        }

        [NotMapped, OutputIgnore]
        public SongSection Section
        {
            get => (SongSection) SubType;
            set => SubType = (uint) value;
        }

        /// <summary>The syllable, with a hyphen when the word goes on in the next one.</summary>
        public override string DisplayText =>
            Flags.HasFlag(SpanFlag.Hide) ? null
            : Flags.HasFlag(SpanFlag.Begin) || Flags.HasFlag(SpanFlag.Middle) ? Text + "-"
            : Text;

        public override bool SplitLines => false;

        [NotMapped, JsonIgnore, OutputIgnore]
        public long StaffId => StaffIds.FirstOrDefault();
    }
}
