namespace Veldetro.Core.Time
{
    /// <summary>
    /// Spans are half-open: one covers beats from BeatNumber up to, but not including, BeatNumber +
    /// BeatDuration.
    /// </summary>
    public static class SongBeatSpans
    {
        /// <summary>The first beat after the span.</summary>
        public static long GetBeatEndNumber(this IBeatSpan span) => span.BeatNumber + span.BeatDuration;

        public static BeatRange GetBeatRange(this IBeatSpan span) => new(span.BeatNumber, span.GetBeatEndNumber());

        /// <summary>Whether a beat falls within the span (its start included, its end not).</summary>
        public static bool ContainsBeatNumber(this IBeatSpan span, long beatNumber) =>
            beatNumber >= span.BeatNumber && beatNumber < span.GetBeatEndNumber();

        /// <summary>Whether a range lies entirely within the span.</summary>
        public static bool ContainsBeatNumber(this IBeatSpan span, IBeatSpan range) =>
            range.BeatNumber >= span.BeatNumber && range.GetBeatEndNumber() <= span.GetBeatEndNumber();

        /// <summary>Whether the span and the range share a beat (a span without duration overlaps the range it falls in).</summary>
        public static bool OverlapsWithBeatRange(this IBeatSpan span, IBeatSpan range)
        {
            // A zero-length range contains no beat, so the second test is what lets two
            // zero-length spans at the same beat overlap, e.g. both at beat 8.
            if (span.BeatDuration == 0) return range.ContainsBeatNumber(span.BeatNumber) || range.BeatNumber == span.BeatNumber;
            // A zero-length range sitting at the span's end lies outside it: span 4..8 with a
            // range at 8 gives false.
            if (range.BeatDuration == 0) return span.ContainsBeatNumber(range.BeatNumber);
            // Spans that only touch do not overlap: 0..4 and 4..8 give false.
            return span.BeatNumber < range.GetBeatEndNumber() && range.BeatNumber < span.GetBeatEndNumber();
        }

        /// <summary>
        /// Whether the span belongs to a range: its onset within it when <see cref="IConstrainedBeatSpan.ConstrainOnset"/>,
        /// else the whole span. Everything belongs to no range.
        /// </summary>
        public static bool IsWithinBeatConstraint(this IConstrainedBeatSpan span, BeatRange range)
        {
            if (range == null) return true;
            if (span.ConstrainOnset)
                return range.ContainsBeatNumber(span.BeatNumber) || (range.BeatDuration == 0 && range.BeatNumber == span.BeatNumber);
            // In whole-span mode a zero-length span at the range end still counts as within: range
            // 0..4 and a span at 4 give true.
            return range.ContainsBeatNumber(span);
        }
    }
}
