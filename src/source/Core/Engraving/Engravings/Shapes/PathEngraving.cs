/*
 * Builds filled vector outlines for notation shapes: glissando waves, tie or slur arcs, and square
 * and curly brackets. Each factory creates a `PathEngraving` at the origin with a beat and style,
 * then draws one or more closed subpaths into its lazily created `ZPath`. Size is then taken from
 * the path bounds, so the reported size follows whatever the factory drew.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IZ.Core.Contexts;
using IZ.Core.Utils.Drawing;

namespace Veldetro.Core.Engraving.Engravings.Shapes
{
    internal class PathEngraving : ShapeEngraving
    {
        ZPath _path;

        /// <summary>
        /// The path is created on first access and reused after that, so a factory and later
        /// readers share the same outline.
        /// </summary>
        public ZPath Path => _path ??= new ZPath();

        public override EngravingStyle Style => EngravingStyle;

        public EngravingStyle EngravingStyle { get; set; }
        public override ZSize Size => new ZSize(Path.Bounds.Width, Path.Bounds.Height);

        public PathEngraving(IZContext context, ZPoint pos, EngravingStyle style, long beat, long dur)
        {
            Context = context;
            Position = pos;
            EngravingStyle = style;
            BeatNumber = beat;
            BeatDuration = dur;
        }

        /// <summary>
        /// Draws a wavy filled band from the origin to `targetPoint`, whose wave count grows with
        /// the distance.
        /// </summary>
        public static PathEngraving Glissando(IZContext context, ZPoint targetPoint, EngravingOptions opts, long beat)
        {
            float scale = opts.Scale;
            float width = 20f * scale;

            float amplitude = opts.GlyphNoteSize.Width / 10f;
            float noteWidth = opts.GlyphNoteSize.Width;
            
            float tx = targetPoint.X;
            float ty = targetPoint.Y;
            float len = MathF.Sqrt(tx*tx + ty*ty);
            
            var path = new PathEngraving(context, new ZPoint(0f, 0f), EngravingStyle.Slip, beat, 0);
            var shape = path.Path;

            // A zero-length target returns an empty path; this avoids dividing by `len` just
            // below.
            if (len < 0.0001f) return path;

            // Together `ny` and `tangNx` form the unit vector perpendicular to the line, (-ty/len,
            // tx/len). Both the wave and the band thickness are offset along it.
            float nx = tx / len;
            float ny = -(ty / len);
            float tangNx = nx;

            // There is one wave per note width, clamped to the range 2 to 30. For example, len 100
            // and note width 20 give 5 cycles and 60 segments.
            float cycles = Math.Clamp(len / noteWidth, 2f, 30f);
            float twoPiCycles = MathF.PI*2f * cycles;
            
            int segments = Math.Max((int)(cycles*12f), 24);
            float half = width / 2f;

            var topPts = new List<ZPoint>(segments);
            var botPts = new List<ZPoint>(segments);

            for (int i = 0; i < segments; i++)
            {
                // `u` runs from 0 to 1 inclusive. `segments` is at least 24, so `segments - 1` is
                // never zero.
                float u = (float)i / (segments - 1);          
                float s = MathF.Sin(twoPiCycles * u);

                float cx = u * tx + s * amplitude * ny;
                float cy = u * ty + s * amplitude * tangNx;

                topPts.Add(new ZPoint( cx + ny*half, cy + tangNx*half));
                botPts.Add(new ZPoint( cx - ny*half, cy - tangNx*half));
            }

            // The outline goes forward along the top edge, then back along the bottom edge, and is
            // closed into one filled band.
            shape.MoveTo(topPts[0].X, topPts[0].Y);
            for (int i = 1; i < topPts.Count; i++)
                shape.LineTo(topPts[i].X, topPts[i].Y);

            for (int i = botPts.Count - 1; i >= 0; i--)
                shape.LineTo(botPts[i].X, botPts[i].Y);

            shape.Close();
            return path;
        }
        
        /// <summary>
        /// Draws a crescent-shaped tie or slur from the origin to `lastPos`. An outer cubic curve
        /// runs out and a flatter inner cubic curve runs back, so the shape is thick in the middle
        /// and tapers at the ends.
        /// </summary>
        public static PathEngraving TieSlur(IZContext context, ZPoint lastPos, bool isAbove, EngravingOptions opts, long beat)
        {
            var origin = new ZPoint(0f, 0f);
            var pe = new PathEngraving(context, origin, EngravingStyle.Slip, beat, 0);
            
            float dx = lastPos.X - origin.X;
            float dy = lastPos.Y - origin.Y;

            float BASE_H = 20f * opts.Scale;
            // Overhang grows with span. At scale 1 and dx 100 it is 75 + 5 = 80, with a thickness
            // of 20.
            float BASE_OVERHANG = 75f * opts.Scale + dx * 0.05f;
            
            // Control points sit inward from each end by 28% of the span below 80 units and by 33%
            // otherwise. For example, dx 100 puts them at x 33 and 67.
            float endHFrac = dx < 80 ? 0.28f : 0.33f;
            float inset = endHFrac * dx;

            var region = new ZSize(dx, Math.Abs(dy) + BASE_OVERHANG + BASE_H);

            // `isAbove` picks both the start height, 0 or the full region height, and the sign
            // used to push the control points.
            float aY1 = isAbove ? 0f : region.Height;
            float aY4 = aY1 + dy;

            float sign = isAbove ? +1f : -1f;

            // The end-side control point is pulled back by 30% of the vertical rise, which keeps
            // the arc from bulging too far at a raised end.
            float dip = dy * 0.30f;

            float c1x = inset;
            float c1y = aY1 + sign * BASE_OVERHANG;

            float c2x = dx - inset;
            float c2y = aY4 + sign * (BASE_OVERHANG - dip);

            const float THICK_END_H = 0.10f;
            // The inner curve's control points sit slightly closer to the ends, at 90% of the
            // inset, and are pulled back by the thickness. They are clamped so they never cross to
            // the other side of the endpoints.
            float thickX1 = inset * (1f - THICK_END_H);
            float thickX2 = thickX1;

            float thickY1 = aY1 + sign * MathF.Max(0f, (BASE_OVERHANG - BASE_H));
            float thickX4 = dx - thickX1;
            float thickY4 = aY4 + sign * MathF.Max(0f, (BASE_OVERHANG - dip - BASE_H));

            pe.Path.MoveTo(0f, aY1);
            pe.Path.CubicTo(c1x, c1y, c2x, c2y, dx, aY4, 30);
            pe.Path.CubicTo(thickX4, thickY4, thickX2, thickY1, 0f, aY1, 30);
            pe.Path.Close();

            return pe;
        }

        public static PathEngraving SquareBracket(IZContext context, float height, long beat)
        {
            const float H = 94.806335f;
            // Source coordinates are shifted by a fixed origin and scaled uniformly, so `H` source
            // units become `height`.
            float s = height / H;

            float TX(float x) => (x - 568.9029541f)*s;
            float TY(float y) => (y - 13.34956741f)*s;

            var path = new PathEngraving(context, new ZPoint(0f,0f), EngravingStyle.Bracket, beat, 0);
            var shape = path.Path;

            // Two closed hook subpaths form the bottom end and the top end.
            shape.MoveTo(TX(569.013550f), TY(103.937240f));
            shape.CubicTo(TX(569.013550f), TY(103.937240f), TX(576.992918f), TY(105.266420f), TX(577.661804f), TY(108.155899f), 30);
            shape.CubicTo(TX(577.661804f), TY(108.155899f), TX(577.614136f), TY(107.866959f), TX(577.948486f), TY(107.693588f), 30);
            shape.CubicTo(TX(578.282959f), TY(107.520218f), TX(573.457153f), TY(100.701019f), TX(571.784790f), TY(100.989960f), 30);
            shape.LineTo(TX(571.784790f), TY(100.238693f));
            shape.LineTo(TX(569.013550f), TY(100.238693f));
            shape.LineTo(TX(569.013550f), TY(103.937240f));
            shape.Close();

            shape.MoveTo(TX(568.989441f), TY(17.996634f));
            shape.CubicTo(TX(568.989441f), TY(17.996634f), TX(576.539062f), TY(16.532471f), TX(577.172058f), TY(13.349566f), 30);
            shape.CubicTo(TX(577.172058f), TY(13.349566f), TX(577.126831f), TY(13.667850f), TX(577.443237f), TY(13.858827f), 30);
            shape.CubicTo(TX(577.759705f), TY(14.049794f), TX(573.193726f), TY(21.561491f), TX(571.611450f), TY(21.243196f), 30);
            shape.LineTo(TX(571.611450f), TY(22.070753f));
            shape.LineTo(TX(568.989441f), TY(22.070753f));
            shape.LineTo(TX(568.989441f), TY(17.996634f));
            shape.Close();

            const float LINE_X      = 570.40295f;
            const float LINE_START  = 20.32039f;
            const float LINE_END    = 100.223465f;

            // The vertical bar is 3 source units wide, centred on `LINE_X`. Min and Max keep the
            // rectangle ordered whichever constant is larger.
            float half = 3f/2f;

            float LX_LEFT  = LINE_X - half;
            float LX_RIGHT = LINE_X + half;

            float minY = MathF.Min(LINE_START, LINE_END);
            float maxY = MathF.Max(LINE_START, LINE_END);

            shape.MoveTo(TX(LX_LEFT),  TY(minY));
            shape.LineTo(TX(LX_RIGHT), TY(minY));
            shape.LineTo(TX(LX_RIGHT), TY(maxY));
            shape.LineTo(TX(LX_LEFT),  TY(maxY));
            shape.Close();

            return path;
        }

        public static PathEngraving CurlyBracket(IZContext context, float height, long beat)
        {
            const float ORIG_HEIGHT = 166f;

            float dx;
            float dy;

            float sy = height / ORIG_HEIGHT;
            // The shape is half as wide as its scale height, and `xf` mirrors it horizontally.
            float sx = sy * 0.50f;
            float xf = -1f;

            float TX(float x) => xf * sx * x + dx;
            float TY(float y) => sy * y + dy;
            
            var pts = new List<ZPoint>();
            // The points are gathered only to find the lowest scaled X and Y. The offsets `dx` and
            // `dy` that `TX` and `TY` read must be set from them before any drawing call.
            void P(float x, float y) => pts.Add(new ZPoint(xf * sx * x, sy * y));

            P(19.8f, 25.8f); P(19.8f, 11.2f); P(15.6f, 2.2f); P(0f, 0.4f); P(0.4f, 0f);
            P(23f, 0.4f); P(29.2f, 7.2f); P(29.2f, 29f); P(29.2f, 59.2f); P(29.2f, 72.6f);
            P(30.6f, 79f); P(45.2f, 82.6f); P(45.2f, 83f); P(30.8f, 86.6f); P(29.2f, 93f); P(29.2f, 106.2f);
            P(29.2f, 138.4f); P(29.2f, 159.4f); P(21.4f, 165.4f); P(0.4f, 166f); P(0f, 165.601f);
            P(16f, 163.201f); P(19.8f, 155.201f); P(19.8f, 140f);
            P(19.8f, 107.8f); P(19.8f, 94.2f); P(21.6f, 86.4f); P(36.6f, 83f); P(36.6f, 82.6f);
            P(21.4f, 79f); P(19.8f, 70.6f); P(19.8f, 57f);
            

            float minX = pts.Min(p => p.X);
            float minY = pts.Min(p => p.Y);
            
            // Shifting by the negated minimum puts the leftmost and topmost points at zero. For
            // example, at height 166, sx is 0.5, minX is -22.6 and dx is 22.6, so source x 45.2
            // maps to 0 and source x 0 maps to 22.6.
            dx = -minX;
            dy = -minY;

            var path = new PathEngraving(context, new ZPoint(0f,0f), EngravingStyle.Bracket, beat, 0);
            var shape = path.Path;

            // One closed outline traces the outer edge down to the bottom tip, then the inner edge
            // back up, with the middle point drawn on each side.
            shape.MoveTo(TX(19.8f), TY(25.8f)); shape.CubicTo(TX(19.8f), TY(11.2f), TX(15.6f), TY(2.2f), TX(0f), TY(0.4f), 30);
            shape.LineTo(TX(0.4f), TY(0f));
            shape.CubicTo(TX(23f), TY(0.4f), TX(29.2f), TY(7.2f), TX(29.2f), TY(29f), 30);
            shape.LineTo(TX(29.2f), TY(59.2f));
            shape.CubicTo(TX(29.2f), TY(72.6f), TX(30.6f), TY(79f), TX(45.2f), TY(82.6f), 30);
            shape.LineTo(TX(45.2f), TY(83f));
            shape.CubicTo(TX(30.8f), TY(86.6f), TX(29.2f), TY(93f), TX(29.2f), TY(106.2f), 30);
            shape.LineTo(TX(29.2f), TY(138.4f));
            shape.CubicTo(TX(29.2f), TY(159.4f), TX(21.4f), TY(165.4f), TX(0.4f), TY(166f), 30);
            shape.LineTo(TX(0f), TY(165.601f));
            shape.CubicTo(TX(16f), TY(163.201f), TX(19.8f), TY(155.201f), TX(19.8f), TY(140f), 30);
            shape.LineTo(TX(19.8f), TY(107.8f));
            shape.CubicTo(TX(19.8f), TY(94.2f), TX(21.6f), TY(86.4f), TX(36.6f), TY(83f), 30);
            shape.LineTo(TX(36.6f), TY(82.6f));
            shape.CubicTo(TX(21.4f), TY(79f), TX(19.8f), TY(70.6f), TX(19.8f), TY(57f), 30);
            shape.Close();

            return path;
        }
    }
}
