/*
 * Computes the layout of one barline at the left or right edge of a measure: up to two vertical
 * lines and, for repeats, the column where the repeat dots go. The constructor lays everything out
 * from x = 0 and adds to Width as it goes. SetX later moves those positions into the enclosing
 * measure's coordinates.
 */
using System;
using IZ.Core.Utils.Drawing;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Songs.Scores.Notations;
using Veldetro.Core.Time;

namespace Veldetro.Core.Engraving.Engravings.Outline
{
    internal class MeasureBarFrame
    {
        public long BeatNumber { get; private set; }

        public float Width { get; }

        public float XPosition { get; private set; }
        public float? RepeatX { get; private set; }

        public Tuple<ZPoint, ZPoint>? LeftLine { get; }
        public EngravingStyle? LeftLineStyle { get; }
        public float? LeftLineThickness { get; }

        public Tuple<ZPoint, ZPoint>? RightLine { get; }
        public EngravingStyle? RightLineStyle { get; }
        public float? RightLineThickness { get; }

        /// <summary>
        /// Shifts the line endpoints and the repeat column by x, because they were built from a
        /// zero origin. XPosition itself is assigned, not added.
        /// </summary>
        public void SetX(float x)
        {
            XPosition = x;
            if (LeftLine != null)
            {
                LeftLine.Item1.X += x;
                LeftLine.Item2.X += x;
            }

            if (RightLine != null)
            {
                RightLine.Item1.X += x;
                RightLine.Item2.X += x;
            }

            if (RepeatX != null) RepeatX += x;
        }

        /// <summary>
        /// Builds from left to right. For a closing repeat the dots come first, at x 0, followed by
        /// the left line, then a gap of 30*scale and the right line. For an opening repeat the dots
        /// come last, after KeyClefPad. Each line is centered in its own thickness, so with
        /// thicknesses a and b the lines sit at a/2 and a + 30*scale + b/2, and Width ends at a +
        /// 30*scale + b.
        /// </summary>
        public MeasureBarFrame(EngravingOptions opts, Measure measure, bool isLeft)
        {
            var style = isLeft ? measure.BarStyleLeft : measure.BarStyleRight;
            BeatNumber = isLeft ? measure.BeatNumber : measure.GetBeatEndNumber();

            LeftLineStyle = style.GetLeftLineStyle();
            // A null style gives a null thickness through the lifted multiply, and that leaves the
            // matching line out below.
            var td = LeftLineStyle?.ToLineThickness();
            LeftLineThickness = td * opts.Scale;

            var isRepeat = style.HasFlag(MeasureBarStyle.Repeat);
            if (isRepeat && !isLeft)
            {
                RepeatX = Width;
                Width += GlyphNames.GetZSize(GlyphName.NoteDot, opts.Scale).Width + opts.KeyClefPad;
            }


            if (LeftLineThickness != null)
            {
                var xx = Width + LeftLineThickness.Value / 2;
                LeftLine = new Tuple<ZPoint, ZPoint>(new ZPoint(xx, opts.MeasureHeightAboveBelow),
                    new ZPoint(xx, opts.MeasureHeight - opts.MeasureHeightAboveBelow));
                Width += LeftLineThickness.Value;
            }

            RightLineStyle = style.GetRightLineStyle();

            td = RightLineStyle?.ToLineThickness();
            RightLineThickness = td * opts.Scale;

            if (RightLineThickness != null)
            {
                Width += opts.Scale * 30f;
                var xx = Width + RightLineThickness.Value / 2;
                RightLine = new Tuple<ZPoint, ZPoint>(new ZPoint(xx, opts.MeasureHeightAboveBelow),
                    new ZPoint(xx, opts.MeasureHeight - opts.MeasureHeightAboveBelow));
                Width += RightLineThickness.Value;
            }

            if (isRepeat && isLeft)
            {
                Width += opts.KeyClefPad;
                RepeatX = Width;
                Width += GlyphNames.GetZSize(GlyphName.NoteDot, opts.Scale).Width;
            }
        }
    }
}
