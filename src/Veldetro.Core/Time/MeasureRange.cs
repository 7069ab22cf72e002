namespace Veldetro.Core.Time
{
    /// <summary>A range of measures by index: from <see cref="Minimum"/> to <see cref="Maximum"/>, both included.</summary>
    public class MeasureRange
    {
        public MeasureRange() { }

        public MeasureRange(long minimum, long maximum)
        {
            Minimum = minimum;
            Maximum = maximum;
        }

        public long Minimum { get; set; }

        public long Maximum { get; set; }

        /// <summary>Number of measures in the range.</summary>
        public long Range => Maximum - Minimum + 1;

        public bool Contains(long measureIndex) => measureIndex >= Minimum && measureIndex <= Maximum;

        public override bool Equals(object obj) => obj is MeasureRange r && r.Minimum == Minimum && r.Maximum == Maximum;

        public override int GetHashCode() => (Minimum * 397 ^ Maximum).GetHashCode();

        public override string ToString() => $"[{Minimum}-{Maximum}]";
    }
}
