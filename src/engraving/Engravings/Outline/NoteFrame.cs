/*
 * Places one note or rest of a mark frame on the staff. The constructor converts the pitch to
 * steps above the bottom line under the mark frame's clef, then derives the glyph name, size and
 * vertical position, stem, flags, dots and, for non-grace notes, the ledger-line steps.
 * ComputePosition later sets only the horizontal offset within the mark frame. PositionInStaff
 * combines the mark frame and slice X with the glyph's Y.
 */
using System;
using System.Collections.Generic;
using IZ.Core.Utils.Drawing;
using Veldetro.Core.Engraving.Engravings.Utils;
using Veldetro.Core.Sounds.Notes;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Songs.Scores.Notations;
using Veldetro.Core.Songs.Scores.Signatures;

namespace Veldetro.Core.Engraving.Engravings.Outline
{
    internal class NoteFrame
    {
        private readonly ScoreOutline _outline;

        public string Uuid { get; }
        public MarkFrame MarkFrame { get; }
        /// <summary>
        /// Uses the mark frame's X rather than GlyphRect.Position.X, so chord offsets are not
        /// included.
        /// </summary>
        public ZPoint PositionInStaff => new(MarkFrame.XPosition + MarkFrame.MeasureFrame!.MeasureSlice!.Position.X, GlyphRect.Position.Y);
        public Note Note { get; }
        public int Steps { get; }
        public float NoteBottom { get; }
        public float NoteTop { get; }

        public bool OffsetLeft { get; set; }
        public bool OffsetRight { get; set; }
        public bool OverlappingAccidental { get; set; }

        public AccidentalSymbol RenderAccidental { get; set; }
        public bool IsRest { get; }
        public int NumFlags { get; }
        public bool HasStem { get; }

        public GlyphName GlyphName { get; set; }
        public ZRect GlyphRect { get; } = new(0, 0, 0, 0);

        private EngravingOptions Options => _outline.Options;
        public int DotCount { get; set; }
        public int SmallChordNum { get; }
        public List<int> StaffLineSteps { get; } = new();

        /// <summary>
        /// Only one offset applies, in priority order: small chord, then left, then right. For
        /// example, SmallChordNum 2 with a glyph width of 8 gives X = -24.
        /// </summary>
        public void ComputePosition()
        {
            float xPos = 0;

            // These might be overlapping so we'll move them to the left some and scale them to fit
            if (SmallChordNum > 0)
            {
                xPos -= GlyphRect.Width * 1.5F * SmallChordNum;
            }
            else if (OffsetLeft)
            {
                xPos -= Options.GlyphNoteSize.Width;
            }
            else if (OffsetRight)
            {
                xPos += Options.GlyphNoteSize.Width;
            }

            GlyphRect.Position.X = xPos;
        }

        private void ApplyClefSteps()
        {
            // Place staff lines over and under note if it's off staff
            int i = Steps;
            // Collects even steps from the note toward the staff. Steps = -5 yields -4 and -2.
            // Math.Abs is needed because a negative odd number gives -1 under %.
            for (; i <= -2; i += 2)
            {
                StaffLineSteps.Add(i + (Math.Abs(i) % 2 == 1 ? 1 : 0));
            }

            // Steps = 11 yields 10, and Steps = 12 yields 12 and 10.
            for (; i >= 10; i -= 2)
            {
                StaffLineSteps.Add(i - (i % 2 == 1 ? 1 : 0));
            }
        }

        public NoteFrame(ScoreOutline outline, MarkFrame markFrame, Note note, int smallChordNum = 0)
        {
            Uuid = note.GetScoreUuid();
            _outline = outline;
            MarkFrame = markFrame;
            Note = note;
            Steps = markFrame.Clef.Sign.GetStepsAboveBottomLine(note);
            IsRest = note.Flags.HasFlag(NoteFlag.Rest);
            RenderAccidental = note.Accidental;

            NoteBottom = outline.GetStepY(Steps);
            NoteTop = NoteBottom + outline.Options.GlyphNoteSize.Height;
            SmallChordNum = smallChordNum;
            DotCount = note.DotCount;

            if (note.Flags.IsGraceNote())
            {
                // If both grace flags are set, Acciacatura wins because it is assigned last. Grace
                // notes get no ledger lines, stem or flags.
                if (note.Flags.HasFlag(NoteFlag.Appoggiatura))
                    GlyphName = GlyphName.Appoggiatura;
                if (note.Flags.HasFlag(NoteFlag.Acciacatura))
                    GlyphName = GlyphName.Acciacatura;
            }
            else
            {
                ApplyClefSteps();

                IsRest = note.Flags.HasFlag(NoteFlag.Rest);
                GlyphName = note.BeatFragment.ToGlyphName(rest: IsRest);
                HasStem = note.BeatFragment.HasStem();
                NumFlags = note.BeatFragment.FlagCount();
            }

            GlyphRect.Size = GlyphNames.GetZSize(GlyphName, outline.Options.Scale);

            // Half the line thickness is added so the glyph lines up with the centre of the staff
            // line.
            float yPos = outline.GetStepY(Steps) + Options.StaffLineThickness/2F;

            if (IsRest)
            {
                // Rest glyphs differ in height from note heads, so they are centred on the
                // note-head band by half the difference.
                yPos -= (GlyphRect.Height - Options.GlyphNoteSize.Height)/2F;
            }
            
            // For small chords, push them down to leave room for the bigger/lower chords
            if (SmallChordNum > 0)
            {
                // Scaled by Options.Scale so the drop stays proportional to the glyph size.
                yPos += 10F * Options.Scale;
            }

            GlyphRect.Position = new(0, yPos);
        }
    }
}
