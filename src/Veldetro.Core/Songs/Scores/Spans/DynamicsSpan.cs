using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;
using IZ.Core.Data.Attributes;
using Veldetro.Core.Songs.Scores.Notations;

namespace Veldetro.Core.Songs.Scores.Spans
{
    /// <summary>Dynamics marks (p, mf, sfz...) or a hairpin (crescendo / diminuendo wedge); the marks are kept in <see cref="ScorePartSpan.SubType"/>.</summary>
    public class DynamicsSpan : ScorePartSpan
    {
        [NotMapped, OutputIgnore]
        public DynamicSymbol Dynamics
        {
            get => (DynamicSymbol) SubType;
            set => SubType = (uint) value;
        }

        [NotMapped, JsonIgnore, OutputIgnore]
        public bool IsHairpin => Flags.HasFlag(SpanFlag.Cres) || Flags.HasFlag(SpanFlag.Dim);

        public override bool FixedSize => !IsHairpin;

        public override bool SplitLines => IsHairpin;
    }
}
