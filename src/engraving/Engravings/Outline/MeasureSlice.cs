/*
 * Lays out one horizontal slice of the score, covering the measures that share a span of beats, by
 * sizing its beat slices and padding and recording per-beat regions. ComputeWidths aligns mark
 * frames across every measure frame so that matching beats share one X, then derives InnerWidth,
 * Padding and Size.Width. ScaleBeatSlices stretches that layout, and SetBeginningOfLine widens the
 * padding for key, time and clef. FinalizeSizes reads the resulting Padding.Left and Size.Width,
 * so calling it before those settle leaves MeasureLines out of date.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Veldetro.Core.Engraving.Engravings.Utils;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Songs.Scores.Signatures;
using Veldetro.Core.Time;

namespace Veldetro.Core.Engraving.Engravings.Outline
{
    internal class MeasureSlice : EngravingRect, IBeatSpan
    {
        public float TimeScale { get; set; }

        public List<Measure> Measures { get; } = new List<Measure>();

        public List<MeasureFrame> MeasureFrames { get; } = new List<MeasureFrame>();

        public List<BeatSlice> BeatSlices { get; set; } = new List<BeatSlice>();

        public List<MeasureLines> MeasureLines { get; } = new List<MeasureLines>();

        public int MeasureIndex { get; set; }

        /// <summary>
        /// Min and Max throw on an empty Measures list, so both beat properties need at least one
        /// measure.
        /// </summary>
        public long BeatNumber => Measures.Min(m => m.BeatNumber);
        /// <summary>
        /// Spans from the earliest measure start to the latest measure end, so measures of
        /// different lengths are all covered.
        /// </summary>
        public long BeatDuration => Measures.Max(SongBeatSpans.GetBeatEndNumber) - BeatNumber;
        public EngravingOptions Options { get; set; }

        public float FirstBeatX => Position.X + Padding.Left;
        /// <summary>
        /// Adds InnerWidth and both paddings, so this is the slice's right edge, Position.X +
        /// Size.Width once sizes are set.
        /// </summary>
        public float LastBeatX => FirstBeatX + InnerWidth + Padding.Right;

        /// <summary>
        /// A page break also counts as a line break.
        /// </summary>
        public bool HasLineBreak => Measures.Any(m => m.Flags.HasFlag(MeasureFlag.NewLine)) || HasPageBreak;
        public bool HasPageBreak => Measures.Any(m => m.Flags.HasFlag(MeasureFlag.NewPage));

        public float InnerWidth { get; private set; }

        public bool IsNewLine { get; private set; }
        public bool IsEndOfLine { get; private set; }

        public MeasureSlice() : base(0F, 0F, 0F, 0F)
        {
        }

        /// <summary>
        /// Entries are appended, so each call adds another full set of MeasureLines.
        /// </summary>
        public void FinalizeSizes()
        {
            foreach (var mf in MeasureFrames) mf.FinalizeSizes();

            if (BeatSlices.Any())
            {
                BeatSlices.Last().IsLastInMeasure = true;
                // Leading region from the slice edge up to the first beat, with zero duration, so
                // clicks before the first beat map to the slice's start.
                MeasureLines.Add(new MeasureLines(0, Padding.Left + BeatSlices.First().LocalX, BeatNumber, 0));
                foreach (var beat in BeatSlices)
                {
                    MeasureLines.Add(new MeasureLines(Padding.Left + beat.LocalX, beat.Width, beat.BeatNumber, beat.BeatDuration));
                }

                var lastWidth = MeasureLines.Last().LocalX + MeasureLines.Last().Width;
                // Trailing region fills from the end of the last beat to the slice edge and is
                // tagged with the slice's final beat, at duration 1.
                MeasureLines.Add(new MeasureLines(lastWidth, Size.Width - lastWidth, this.GetBeatEndNumber() - 1, 1));
            }
            else
            {
                MeasureLines.Add(new MeasureLines(0, Size.Width, BeatNumber, BeatDuration));
            }
        }

        public void SetEndOfLine()
        {
            IsEndOfLine = true;

            // don't need key/time/clef at the end of the line.
        }

        /// <summary>
        /// Null changes are filled with the current clef, time and key so every staff draws them.
        /// Padding only grows here, never shrinks.
        /// </summary>
        public void ShowKeyTimeClef()
        {
            float leftBearing = BeatSlices.FirstOrDefault()?.LeftBearing ?? 0F;
            const float prevRightBearing = 0F;

            foreach (var mf in MeasureFrames)
            {
                mf.ClefChange ??= mf.Clef;
                mf.TimeChange ??= mf.Measure.TimeSignature;
                mf.KeyChange ??= mf.Measure.KeySignature;

                var (paddingLeft, paddingRight) = mf.ComputePadding(leftBearing, prevRightBearing);
                Padding.Left = Math.Max(Padding.Left, paddingLeft);
                Padding.Right = Math.Max(Padding.Right, paddingRight);
            }

            Size.Width = Padding.Left + InnerWidth + Padding.Right;
        }
        public void SetBeginningOfLine()
        {
            IsNewLine = true;
            ShowKeyTimeClef();
        }

        /// <summary>
        /// Re-lays beat slices end to end from zero, so any gap left by ComputeWidths is dropped.
        /// For example, widths 10 and 20 at scale 1.5 give LocalX 0 and 15 and widths 15 and 30.
        /// </summary>
        internal void ScaleBeatSlices(float scale)
        {
            float nextX = 0;
            foreach (var beatSlice in BeatSlices)
            {
                beatSlice.LocalX = nextX;
                beatSlice.Width *= scale;
                nextX += beatSlice.Width;
            }

            InnerWidth *= scale;

            Size.Width = Padding.Left + InnerWidth + Padding.Right;
        }

        /// <summary>
        /// Walks the beat slices left to right, pushing each to the furthest mark frame at its beat
        /// and at least one note-head width past the previous slice.
        /// </summary>
        internal void ComputeWidths()
        {
            foreach(var mf in MeasureFrames) mf.CalculateFramePositions();

            float glyphWidth = Options.GlyphNoteSize.Width;
            for (int beatIndex = 0; beatIndex < BeatSlices.Count; beatIndex++)
            {
                var beatSlice = BeatSlices[beatIndex];
                // Every beat slice needs a mark frame, since its X is taken from them.
                if (!beatSlice.MarkFrames.Any()) throw new SystemException("No mark frames in beat slice");

                float x = beatSlice.MarkFrames.Max(mf => mf.XPosition);

                // Ensure there's enough room between mark frames for whole note heads
                if (beatIndex > 0)
                {
                    // Measured before any shift. With a glyph width of 10, a previous LocalX of 20
                    // and x = 25, dist is 5, so x moves to 30 and the previous width becomes 10.
                    var distToPrev = x - BeatSlices[beatIndex - 1].LocalX;
                    var shiftAmount = glyphWidth - distToPrev;
                    if (shiftAmount > float.Epsilon)
                    {
                        // This allows the mark frame to exist somewhere else completely but later this downstream will be adjusted
                        x += shiftAmount;
                    }

                    BeatSlices[beatIndex - 1].Width = Math.Max(distToPrev, glyphWidth);
                }

                // After the X position are sorted as they should be, we need to align the rest of the mark frames in each measure
                foreach (var mf in MeasureFrames)
                {
                    // Mark frames in other staves at this beat that sit left of x are moved right
                    // by the gap, along with every later mark frame, so spacing within each
                    // measure frame is kept.
                    var markFrameIndex = mf.MarkFrames.FindIndex(ff => ff.Mark.BeatNumber == BeatSlices[beatIndex].BeatNumber);
                    if (markFrameIndex >= 0 && mf.MarkFrames[markFrameIndex].XPosition < x)
                    {
                        float shiftAmount = x - mf.MarkFrames[markFrameIndex].XPosition;
                        for (; markFrameIndex < mf.MarkFrames.Count; markFrameIndex++)
                            mf.MarkFrames[markFrameIndex].XPosition += shiftAmount;
                    }
                }

                beatSlice.LocalX = x;
            }

            if (BeatSlices.Any())
            {
                // The last slice has no successor to measure against, so its width comes from its
                // widest mark frame plus right bearing.
                BeatSlices.Last().Width = BeatSlices.Last().MarkFrames.Max(mf => mf.Width + mf.RightBearing);
                InnerWidth = BeatSlices.Last().LocalX + BeatSlices.Last().Width;
            }
            else
            {
                InnerWidth = 0F;
            }
            
            float leftBearing = BeatSlices.FirstOrDefault()?.LeftBearing ?? 0F;
            const float prevRightBearing = 0F;

            // The slice takes the largest padding any staff asks for, so the staves stay aligned.
            foreach (var mf in MeasureFrames)
            {
                var (paddingLeft, paddingRight) = mf.ComputePadding(leftBearing, prevRightBearing);
                Padding.Left = Math.Max(Padding.Left, paddingLeft);
                Padding.Right = Math.Max(Padding.Right, paddingRight);
            }

            Size.Width = Padding.Left + InnerWidth + Padding.Right;
        }

        public override string ToString()
        {
            return $"<MeasureSlice {this.GetBeatRange()} w={InnerWidth}>";
        }
    }
}
