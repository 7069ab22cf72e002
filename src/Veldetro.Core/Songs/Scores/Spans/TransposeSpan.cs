using System.ComponentModel.DataAnnotations.Schema;
using IZ.Core.Data.Attributes;
using Veldetro.Core.Songs.Scores.Signatures;

namespace Veldetro.Core.Songs.Scores.Spans
{
    /// <summary>From its beat the part's written notes are transposed (kept in <see cref="ScorePartSpan.Val1"/>).</summary>
    public class TransposeSpan : ScorePartSpan
    {
        [NotMapped, OutputIgnore]
        public Transposition TranspositionChange
        {
            get => Val1 is { } v ? new Transposition(v) : null;
            set => Val1 = value?.Value;
        }

        public override bool SplitLines => false;
    }
}
