/*
 * Represents one line of the score: measure slices laid across it and one frame per part stacked
 * down it. AddMeasureSlice appends slices. SetEndOfLine closes the row and returns part frames
 * holding the measures that move to the next row. ScaleSlices stretches the slices horizontally.
 * FinalizeSizes finalizes the slices and then stacks the parts to give the row its height.
 */
using IZ.Core.Contexts;
using IZ.Core.Utils.Drawing;
using System;
using System.Collections.Generic;
using System.Linq;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Songs.Scores.Notations;
using Veldetro.Core.Songs.Scores.Spans;
using Veldetro.Core.Time;

namespace Veldetro.Core.Engraving.Engravings.Outline
{
    internal class MeasureRow
    {
        private readonly ScoreOutline _outline;

        public float Indent { get; set; }

        /// <summary>
        /// BeatNumber, BeatDuration and Width are read from the first and last slices, so they need
        /// at least one slice.
        /// </summary>
        public long BeatNumber => MeasureSlices.First().BeatNumber;
        public long BeatDuration => MeasureSlices.Last().GetBeatEndNumber() - BeatNumber;

        public bool LastMeasureIsLineBreak => MeasureSlices.LastOrDefault()?.HasLineBreak ?? false;
        public bool LastMeasureIsPageBreak => MeasureSlices.LastOrDefault()?.HasPageBreak ?? false;

        public List<MeasureSlice> MeasureSlices { get; } = new List<MeasureSlice>();
        public List<ScorePartFrame> ScorePartFrames { get; } = new List<ScorePartFrame>();

        public float Height { get; private set; }

        public float Width => MeasureSlices.Last().Size.Width + MeasureSlices.Last().Position.X;

        public int Index { get; private set; }

        public ScorePartFrame GetScorePartFrame(ScorePart sp)
        {
            return ScorePartFrames.First(spf => spf.ScorePart.Id == sp.Id);
        }

        /// <summary>
        /// Marks the last slice as the end of the line and asks each part frame to split off the
        /// measures from the next index onward. Parts that return null are dropped.
        /// </summary>
        public ScorePartFrame[] SetEndOfLine()
        {
            if (!MeasureSlices.Any()) return new ScorePartFrame[] { };
            MeasureSlices.Last().SetEndOfLine();
            var nextMeasureId = MeasureSlices.Last().MeasureIndex + 1;
            return ScorePartFrames.Select(f => f.SplitMeasures(nextMeasureId))
                .Where(f => f != null)
                .Cast<ScorePartFrame>()
                .ToArray();
        }

        public void AddMeasureSlice(MeasureSlice measureSlice)
        {
            // The first slice added becomes the beginning of the line.
            if (!MeasureSlices.Any())
            {
                measureSlice.SetBeginningOfLine();
            }

            MeasureSlices.Add(measureSlice);
        }

        public List<SpanFrame> AddSpan(ScorePartSpan span, SpanBreak realBeatRange)
        {
            var partUuid = span.ScorePart.GetScoreUuid();
            var partFrame = ScorePartFrames.FirstOrDefault(p => p.Uuid == partUuid);
            var spanFrames = new List<SpanFrame>();
            // A span whose part has no frame in this row is logged, and no frames are produced for
            // it.
            if (partFrame == null)
            {
                Options.Log.Warning("[SPAN] no part found for {p}", partUuid);
            }
            else
            {
                spanFrames.AddRange(partFrame.AddSpan(span, realBeatRange));
            }

            return spanFrames;
        }

        public void ScaleSlices()
        {
            if (Options.HasLineBreaks)
            {
                // Fills the page width between both margins, minus the indent. The scale is
                // measured against the inner width only: requested 1000, current 900 and inner 500
                // give 1 + 100/500 = 1.2, and 20% of 500 is the missing 100.
                var requestedRowWidth = Options.PageSize.Width - Options.PageMargins * 2 - Indent;
                var priorWidth = MeasureSlices.Sum(mf => mf.Size.Width);
                if (MeasureSlices.Any() && Math.Abs(requestedRowWidth - priorWidth) > float.Epsilon)
                {
                    var totalInnerWidth = MeasureSlices.Sum(mf => mf.InnerWidth);
                    var overage = requestedRowWidth - priorWidth;
                    var scale = 1f + overage / totalInnerWidth;

                    // Slices are re-placed end to end from the first slice's X, because scaling
                    // changes their widths.
                    var xPos = MeasureSlices.First().Position.X;
                    foreach (var m in MeasureSlices)
                    {
                        m.Position = new ZPoint(xPos, m.Position.Y);
                        m.ScaleBeatSlices(scale);
                        xPos += m.Size.Width;
                    }
                }
            }
            else
            {
                // Without line breaks, slices are only widened, each to at least a quarter of a
                // Letter page width at the current scale.
                var minWidth = PageSizeExtensions.ToEngravingSize(PageSize.Letter, Options.Scale).Width / 4;
                var xPos = MeasureSlices.First().Position.X;
                foreach (var m in MeasureSlices)
                {
                    m.Position = new ZPoint(xPos, m.Position.Y);
                    if (m.Size.Width < minWidth)
                    {
                        m.ScaleBeatSlices(minWidth / m.Size.Width);
                    }

                    xPos += m.Size.Width;
                }
            }
        }

        public void FinalizeSizes()
        {
            foreach (var measureSlice in MeasureSlices)
            {
                measureSlice.FinalizeSizes();
            }

            // Stacks the parts from top to bottom: each part's YPosition is the total height of
            // the parts above it, and Height ends as the sum of all of them.
            foreach (var part in ScorePartFrames)
            {
                part.FinalizeSizes();
                part.YPosition = Height;
                Height += part.Height;
            }
        }

        public MeasureRow(ScoreOutline outline, int index, float indent, params ScorePartFrame[] scorePartFrames)
        {
            _outline = outline;
            Indent = indent;
            Index = index;
            ScorePartFrames.AddRange(scorePartFrames);
        }

        private EngravingOptions Options => _outline.Options;
    }
}
