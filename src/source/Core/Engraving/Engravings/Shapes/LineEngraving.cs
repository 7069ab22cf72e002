/*
 * Builds straight line engravings, chiefly note stems. `Stem` picks the stem's start from the
 * mark's non-grace note heads and its direction, then stores a vertical `LineEngraving` on
 * `mark.Stem` running from that start to `yStop` at a fixed x.
 */
using System.Linq;
using IZ.Core.Contexts;
using IZ.Core.Utils.Drawing;
using Veldetro.Core.Engraving.Engravings.Concepts;
using Veldetro.Core.Songs.Scores;

namespace Veldetro.Core.Engraving.Engravings.Shapes
{
    internal class LineEngraving : ShapeEngraving
    {
        public ZPoint PositionEnd { get; set; }

        public override EngravingStyle Style => EngravingStyle;

        public EngravingStyle EngravingStyle { get; set; }
        /// <summary>
        /// Size is the signed difference between the end and start points, so either part can be
        /// negative; a vertical stem has width zero.
        /// </summary>
        public override ZSize Size => new ZSize(PositionEnd.X - Position.X, PositionEnd.Y - Position.Y);

        public LineEngraving(IZContext context, string id, ZPoint start, ZPoint end, EngravingStyle style, long beat, long dur = 0)
        {
            Context = context;
            ChildId = id;
            Position = start;
            PositionEnd = end;
            EngravingStyle = style;
            BeatNumber = beat;
            BeatDuration = dur;
        }

        internal static void Stem(IZContext context, EngravingOptions options, MarkEngraving mark, float xOffset, bool stemDown, float yStop)
        {
            // Grace notes are left out so they never stretch the stem. The mark needs at least one
            // non-grace note, because Max and Min throw on an empty list.
            var notesRelevant = mark.Notes.Where(n => !NoteFlags.IsGraceNote(n.Note.Flags)).ToList();

            float yStart;

            // For a down stem the start is the note with the largest Y plus a third of the glyph
            // height; for an up stem it is the smallest Y plus two thirds of it.
            if (stemDown) {
                yStart = notesRelevant.Max(n => n.Position.Y) + options.GlyphNoteSize.Height/3f;
                            
            } else {
                yStart = notesRelevant.Min(n => n.Position.Y) + options.GlyphNoteSize.Height*2f/3f;
            }
                    
                    
            mark.Stem = new LineEngraving(
                context,
                "stem" + mark.Mark.GetChildId(),
                new ZPoint(xOffset, yStart), 
                new ZPoint(xOffset, yStop),
                EngravingStyle.Stem,
                mark.BeatNumber, 
                mark.BeatDuration);
        }
    }
}
