using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;
using IZ.Core.Data.Attributes;

namespace Veldetro.Core.Songs.Scores.Spans
{
    /// <summary>A repeat, an ending, a segno/coda sign or a D.C./D.S. direction; the type is kept in <see cref="ScorePartSpan.SubType"/>.</summary>
    public class JumpSpan : ScorePartSpan
    {
        [NotMapped, OutputIgnore]
        public JumpType JumpType
        {
            get => (JumpType) SubType;
            set => SubType = (uint) value;
        }

        /// <summary>The written text, else the usual one for the jump.</summary>
        public override string DisplayText => string.IsNullOrWhiteSpace(Text) ? JumpType.ToText() : Text;

        /// <summary>Written as words (the jumps without a sign, and not repeats or endings, which are lines).</summary>
        [NotMapped, JsonIgnore, OutputIgnore]
        public bool ShouldEngraveText => JumpType.ToGlyphName() == null
                                         && JumpType is not (JumpType.Repeat or JumpType.Ending)
                                         && !string.IsNullOrWhiteSpace(DisplayText);

        public override bool FixedSize => true;

        public override bool SplitLines => false;
    }
}
