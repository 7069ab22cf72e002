/*
 * Holds a half-open range of beats and exposes it as a beat span: the start is Minimum, and the
 * duration is Maximum minus Minimum.
 */
namespace Veldetro.Core.Time
{
    /// <summary>A range of beats: from <see cref="Minimum"/> up to <see cref="Maximum"/> (not included).</summary>
    public class BeatRange : IBeatSpan
    {
        public BeatRange() { }

        /// <summary>
        /// Setting both ends to the same beat gives an empty range of duration 0; for example, new
        /// BeatRange(8) prints as [8-8) and has Range 0.
        /// </summary>
        public BeatRange(long minimum) : this(minimum, minimum) { }

        public BeatRange(long minimum, long maximum)
        {
            Minimum = minimum;
            Maximum = maximum;
        }

        public long Minimum { get; set; }

        public long Maximum { get; set; }

        public long Range => Maximum - Minimum;

        public long BeatNumber => Minimum;

        public long BeatDuration => Range;

        public bool ContainsBeat(IBeatNumber beat) => this.ContainsBeatNumber(beat.BeatNumber);

        public override bool Equals(object obj) => obj is BeatRange r && r.Minimum == Minimum && r.Maximum == Maximum;

        public override int GetHashCode() => (Minimum * 397 ^ Maximum).GetHashCode();

        public override string ToString() => $"[{Minimum}-{Maximum})";
    }
}
