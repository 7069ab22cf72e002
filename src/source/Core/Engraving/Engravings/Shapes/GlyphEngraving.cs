/*
 * Builds drawable music-font glyphs, each sized by GlyphNames at the engraver's scale, plus
 * helpers for augmentation dots, time-signature digits and clefs with octave markers. Size is the
 * Fit measured in the constructor. Changing Glyph afterwards does not re-measure it. TimeSignature
 * adds its glyphs straight to the measure's Glyphs, while Dots and Clef return lists for the
 * caller to place.
 */
using System;
using System.Collections.Generic;
using IZ.Core.Contexts;
using IZ.Core.Utils.Drawing;
using Veldetro.Core.Engraving.Engravings.Concepts;
using Veldetro.Core.Songs.Scores.Signatures;

namespace Veldetro.Core.Engraving.Engravings.Shapes
{
    internal class GlyphEngraving : ShapeEngraving
    {
        public override EngravingStyle Style => EngravingStyle;

        public EngravingStyle EngravingStyle { get; set; }
        public GlyphName Glyph { get; set; }

        public ZSize Fit { get; set; }

        public override ZSize Size => Fit;

        ScoreEngraver Engraver { get; }

        EngravingOptions Options => Engraver.Options;

        public GlyphEngraving(ScoreEngraver engraver, GlyphName glyph, ZPoint pos, EngravingStyle style, long beat, long dur = 0)
        {
            Engraver = engraver;
            Context = engraver.Context;
            Glyph = glyph;
            Position = pos;
            // Measured once here at Options.Scale; Size reports this value until Fit is
            // reassigned.
            Fit = GlyphNames.GetZSize(glyph, scale: Options.Scale);
            EngravingStyle = style;
            BeatNumber = beat;
            BeatDuration = dur;
        }

        internal static List<GlyphEngraving> Dots(ScoreEngraver engraver, int count, ZPoint p, long beat, long dur)
        {
            var result = new List<GlyphEngraving>();
            
            // The first dot sits one note-head width plus a gap of 10 times Scale to the right of
            // p. With Scale 1, a head width of 12 and p.X 100, it lands at 122.
            var position = new ZPoint(
                engraver.Options.GlyphNoteSize.Width + 10f*engraver.Options.Scale + p.X, 
                p.Y
            );
                    
            for (int d = 0; d < count; d++) {
                // Each further dot moves right by one dot width plus the same gap. With a dot
                // width of 4 at Scale 1, the dots fall at 122 and 136.
                var dotPosition = new ZPoint(
                    position.X + d*(GlyphNames.GetZSize(GlyphName.NoteDot, scale: engraver.Options.Scale).Width + 10f*engraver.Options.Scale),
                    position.Y
                );
                result.Add(new GlyphEngraving(engraver, GlyphName.NoteDot, dotPosition, EngravingStyle.NoteDot, beat, dur));
            }

            return result;
        }

        internal static void TimeSignature(ScoreEngraver engraver, MeasureEngraving measureEngraving, int num, float xPos, float yPos)
        {
            // Numbers of two or more digits split recursively. The leading part shifts half a
            // digit width left and the last digit half a width right. For 12 at x 50 with digit
            // width 20, the 1 lands at 40 and the 2 at 60.
            if (num >= 10) {
                TimeSignature(engraver, measureEngraving, (int) Math.Floor(num/10d), xPos - engraver.Options.GlyphNumberSize.Width/2f, yPos);
                TimeSignature(engraver, measureEngraving, (int) Math.Floor(num%10d), xPos + engraver.Options.GlyphNumberSize.Width/2f, yPos);
                return;
            }
                    

            var pos = new ZPoint(xPos, yPos);
            // Treats Number0 to Number9 as consecutive enum values, so num must be a single digit
            // by now.
            var engraving = new GlyphEngraving(engraver, GlyphName.Number0 + num, pos, EngravingStyle.Time, measureEngraving.Measure.BeatNumber, 0);
            measureEngraving.Glyphs.Add(engraving);
        }
    
        internal static List<GlyphEngraving> Clef(ScoreEngraver engraver, MusicClef clef, float x, long beat)
        {
            // Centres the staves block vertically in the measure. Then a clef sitting on a line
            // other than its sign's usual one moves by that difference times the staff line
            // height.
            var pos = new ZPoint(x, (engraver.Options.MeasureHeight - engraver.Options.StavesHeight*2f)/2f);
            pos.Y += (clef.Line - ClefSigns.GetClefLine(clef.Sign))*engraver.Options.StaffLineHeight;

            var g = new GlyphEngraving(engraver, ClefSigns.ToGlyphName(clef.Sign), pos, EngravingStyle.Clef, beat, 0);

            var glist = new List<GlyphEngraving> { g };

            if (clef.OctaveShift == 0) 
                return glist;
                    
            // A negative shift puts the marker above the clef. A positive one starts it below the
            // clef's height.
            var octupBegin = clef.OctaveShift < 0;
            if (!octupBegin) {
                pos.Y += g.Size.Height;
            }

            // A magnitude of 1 draws 8, and 2 draws 15 as separate digits.
            var octupSize = Math.Abs(clef.OctaveShift);

            if (octupSize == 1) {
                var number = new GlyphEngraving(engraver, GlyphName.Number8, pos, EngravingStyle.Clef, beat, 0);
                if (octupBegin) {
                    number.Position.Y -= number.Size.Height;
                }
                        
                glist.Add(number);
            } else if (octupSize == 2) {
                var number1 = new GlyphEngraving(engraver, GlyphName.Number1, pos, EngravingStyle.Clef, beat, 0);
                if (octupBegin) {
                    number1.Position.Y -= number1.Size.Height;
                }
                // The 1 moves left by its own width, and its position becomes the anchor for the
                // 5.
                number1.Position.X -= number1.Size.Width;
                pos = number1.Position;

                var number5 = new GlyphEngraving(engraver, GlyphName.Number5, pos, EngravingStyle.Clef, beat, 0);
                if (octupBegin) {
                    number5.Position.Y -= number5.Size.Height;
                }
                        
                glist.Add(number1);
                glist.Add(number5);
            } else {
                // Any other magnitude only logs a warning, so just the clef glyph is returned.
                ZContexts.Warning(engraver.Log, "[OCTAVE] shift? {shift}", octupSize);
            }

            return glist;
        }
    }
}
