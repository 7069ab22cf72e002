using System.Linq;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;
using IZ.Core.Data.Attributes;

namespace Veldetro.Core.Songs.Scores.Spans
{
    /// <summary>
    /// An octave shift line (8va, 8vb, 15ma...): <see cref="ScorePartSpan.Val1"/> is its size, <see cref="SpanFlag.Dim"/>
    /// when the notes are written lower than they sound (8va), <see cref="SpanFlag.Cres"/> when higher (8vb).
    /// </summary>
    public class OctaveSpan : ScorePartSpan
    {
        /// <summary>The number written: 8, 15 or 22.</summary>
        [NotMapped, JsonIgnore, OutputIgnore]
        public int OctaveSize => (int) (Val1 is > 0 ? Val1.Value : 8);

        /// <summary>Octaves the notes sound above where they are written (negative for 8vb).</summary>
        [NotMapped, JsonIgnore, OutputIgnore]
        public int OctaveCount => (OctaveSize - 1) / 7 * (Flags.HasFlag(SpanFlag.Cres) ? -1 : 1);

        [NotMapped, JsonIgnore, OutputIgnore]
        public long StaffId => StaffIds.FirstOrDefault();
    }
}
