/*
 * Represents one piece of a beat range that may be split at row boundaries. Break trims this piece
 * so it ends at the given row end and marks that end as broken. It then returns a new piece
 * covering the remainder, with its start marked broken. The returned piece can be broken again for
 * later rows. ToString shows a broken start with a leading slash and a broken end with a trailing
 * backslash.
 */
using System;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Time;

namespace Veldetro.Core.Engraving.Engravings.Outline
{
    class SpanBreak
    {
        public long BeatNumber => BeatRange.BeatNumber;

        public BeatRange BeatRange { get; private set; }
        public bool IsBrokenStart { get; }
        public bool IsBrokenEnd { get; private set; }

        public SpanBreak Break(long rowEnd)
        {
            // The row end must fall strictly after this piece's start, otherwise no part of the
            // range would stay in the current row.
            if (rowEnd <= BeatNumber)
            {
                throw new SystemException($"Invalid split; span starts after row end {BeatNumber - rowEnd}");
            }
            // The remainder is built from rowEnd and the current end beat. The check below
            // requires it to finish exactly where the original range did, or the split throws.
            var newRange = new BeatRange(rowEnd, BeatRange.GetBeatEndNumber());
            if (newRange.GetBeatEndNumber() != this.BeatRange.GetBeatEndNumber())
            {
                throw new SystemException("Invalid split2");
            }
            var prevRange = new BeatRange(BeatRange.BeatNumber, rowEnd);
            if (prevRange.BeatDuration <= 0)
            {
                throw new SystemException($"Invalid split duration {this.BeatRange} - {rowEnd} = {prevRange}");
            }
            // This piece is only shortened after every check passes, so a failed split leaves it
            // unchanged.
            BeatRange = prevRange;
            IsBrokenEnd = true;
            return new SpanBreak(newRange, true);
        }

        public SpanBreak(BeatRange beatRange, bool breakStart = false)
        {
            BeatRange = beatRange;
            IsBrokenStart = breakStart;
        }

        public override string ToString()
        {
            return $"<{(IsBrokenStart ? "/" : "")}{BeatRange}{(IsBrokenEnd ? "\\" : "")}>";
        }
    }
}
