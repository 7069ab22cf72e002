/*
 * Builds the layout frame for one mark: it splits the mark's notes into grace and regular note
 * frames, adds annotation frames for ornaments, articulations, fermatas, fingerings and harmony,
 * then works out vertical annotation stacking, sideways offsets for notes a step apart, ledger
 * lines and the horizontal bearings around the notehead. All of this runs in the constructor,
 * which calls ComputeAnnotationPositions once the stem end is known. That method restarts its
 * annotation edges from the note edges on each call, so it can be run again after StemActualY
 * changes. Options come through the shared outline.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Songs.Scores.Changes;
using Veldetro.Core.Songs.Scores.Notations;
using Veldetro.Core.Songs.Scores.Signatures;
using Veldetro.Core.Songs.Scores.Spans;
using Veldetro.Core.Songs.Scores.Segmentation;
using Veldetro.Core.Engraving.Engravings.Utils;
using Veldetro.Core.Skills.Chords;

namespace Veldetro.Core.Engraving.Engravings.Outline
{
    /// <summary>
    /// Maintains the frame of pitches for a vertical chord section with a common start time and duration.
    /// </summary>
    internal class MarkFrame
    {
        public string Uuid { get; }

        /// <summary>
        /// Source of Options, and of the stem end Y computed in the constructor.
        /// </summary>
        private readonly ScoreOutline _outline;

        public MeasureFrame MeasureFrame { get; }

        public MusicClef Clef { get; }

        public Mark Mark { get; set; }

        /// <summary>
        /// Filled from outside; VoiceLeftOffset and VoiceRightOffset read these lists and do not
        /// change them.
        /// </summary>
        public List<MarkFrame> PriorVoices { get; } = new List<MarkFrame>();

        public List<MarkFrame> FollowingVoices { get; } = new List<MarkFrame>();

        public List<NoteFrame> NoteFrames { get; } = new List<NoteFrame>();

        public List<MarkAnnotationFrame> AnnotationFrames { get; } = new List<MarkAnnotationFrame>();

        /// <summary>
        /// Gap between the note edge and the first annotation, and the trailing padding given to
        /// the last fingering.
        /// </summary>
        public float AnnotationPad => Options.AnnotationPad;

        public bool NotesOverlap { get; private set; }

        public bool NotesOffsetLeft { get; private set; }

        public bool NotesOffsetRight { get; private set; }

        public bool IsFirstInMeasure { get; }

        public int DotCount { get; private set; }

        public bool HasAccidental { get; private set; }

        public bool OverlappingAccidental { get; private set; }

        public bool HasBeamToRight { get; private set; }

        public bool StartsWithRest { get; private set; }

        public int NoteCount { get; private set; }

        public float LeftBearing { get; private set; }

        public float LeftNote { get; private set; }

        public float LeftAnnotations { get; private set; }

        public float LeftGrace { get; private set; }

        public float LeftClef { get; private set; }

        public float RightBearing { get; private set; }

        public float Width { get; private set; }

        /// <summary>
        /// Full horizontal footprint; both bearings are at least NoteSpacing * Scale, so this is
        /// never smaller than the notehead plus two note spacings.
        /// </summary>
        public float TotalWidth => LeftBearing + Width + RightBearing;

        private float VoiceOffset
        {
            get
            {
                // A mark whose notes are all rests, including a mark with no notes at all since
                // All is true on an empty sequence, yields 0; any sounding note yields the
                // notehead Width.
                return Mark.Notes.All(n => n.Flags.HasFlag(NoteFlag.Rest)) ? 0.0f : Width;
            }
        }

        private bool IsOverlappingVoice(MarkFrame other)
        {
            // Two voices count as overlapping when any pair of their notes is closer than 8 steps;
            // for example steps 3 and 9 differ by 6 and overlap, while 3 and 11 do not.
            var leftMostSteps = NoteFrames.Select(n => n.Steps).ToList();
            var rightMostSteps = other.NoteFrames.Select(n => n.Steps).ToList();
            foreach (var left in leftMostSteps)
            {
                foreach (var right in rightMostSteps)
                {
                    if (Math.Abs(left - right) < 8)
                        return true;
                }
            }

            return false;
        }

        public float VoiceLeftOffset
        {
            get
            {
                var priorOverlapping = PriorVoices.Where(IsOverlappingVoice);
                // Adds this frame's own Width once for each prior voice that overlaps, so two
                // overlapping prior voices give 2 * Width.
                return priorOverlapping.Sum(v => Width);
            }
        }

        public float VoiceRightOffset
        {
            get
            {
                // Mirrors VoiceLeftOffset for the following voices, again adding this frame's own
                // Width per overlapping voice.
                return FollowingVoices.Where(IsOverlappingVoice).Sum(v => Width);
            }
        }

        public float XPosition { get; set; }

        public bool AnnotateBelow { get; }

        public BeamFrame Beams { get; set; }

        public MarkFrame LastBeamMark { get; set; }

        public MarkFrame NextBeamMark { get; set; }

        public float NoteTop { get; private set; }

        public float NoteBottom { get; private set; }

        public float NoteTopEdge { get; private set; }

        public float NoteBottomEdge { get; private set; }

        public float AnnotationTopEdge { get; private set; }

        public float AnnotationBottomEdge { get; private set; }

        public float TopEdge { get; private set; }

        public float BottomEdge { get; private set; }

        public float StemTargetY { get; }

        public float StemActualY { get; set; }

        public ScoreChunk StartChunk { get; set; }

        /// <summary>
        /// A set, so a staff line step shared by several note frames is stored once.
        /// </summary>
        public HashSet<int> LedgerLines { get; } = new HashSet<int>();

        internal EngravingOptions Options => _outline.Options;

        public bool HasStem { get; }

        public bool IsStemDown { get; }

        public void ComputeAnnotationPositions()
        {
            if (NoteFrames.Any())
            {
                NoteTop = HasStem && !IsStemDown ? StemActualY : NoteFrames.Last().NoteTop;
                // Clamps the top edge to at least the top staff line, so annotations never sit
                // inside the staff even when every note is low. When there are no note frames, the
                // edges keep their earlier values.
                NoteTopEdge = Math.Max(NoteTop, Options.MeasureHeightAboveBelow + Options.StavesHeight);
                NoteBottom = HasStem && IsStemDown ? StemActualY : NoteFrames.First().NoteBottom;
                NoteBottomEdge = Math.Min(NoteBottom, Options.MeasureHeightAboveBelow);
            }

            // The annotation edges restart from the note edges on each call, so repeated calls do
            // not keep pushing annotations outward.
            AnnotationBottomEdge = NoteBottomEdge - AnnotationPad;
            AnnotationTopEdge = NoteTopEdge + AnnotationPad;
            foreach (var frame in AnnotationFrames)
            {
                // Annotations are stacked in list order, so the first one added sits closest to
                // the notes.
                if (frame.StaffAlign)
                {
                    // Staff-aligned glyphs such as the tremolo sit halfway along the stem, between
                    // the outer note and the stem end, and are centered horizontally on the stem
                    // side: the right of the notehead for stem-down marks, the left for stem-up.
                    frame.Rect.Y = IsStemDown ? (NoteBottom + StemActualY) / 2f : (NoteTop + StemActualY) / 2f;
                    frame.Rect.X = (IsStemDown ? Options.GlyphNoteSize.Width : 0f)
                        - frame.Rect.Width / 2f + frame.XOffset;
                }
                else if (frame.Below)
                {
                    // Below-stacking moves the edge down by the height before placing, so Y is the
                    // glyph's lower side. With an edge of 8, height 5 and padding 1, the glyph
                    // sits at Y 3 and the edge ends at 2.
                    AnnotationBottomEdge -= frame.Rect.Height;
                    frame.Rect.Y = AnnotationBottomEdge;
                    AnnotationBottomEdge -= frame.Padding;
                    frame.Rect.X = frame.XOffset;
                }
                else
                {
                    // Above-stacking places first and then grows the edge. With an edge of 30,
                    // height 5 and padding 1, the glyph sits at Y 30 and the edge ends at 36.
                    frame.Rect.Y = AnnotationTopEdge;
                    AnnotationTopEdge += frame.Rect.Height + frame.Padding;
                    frame.Rect.X = frame.XOffset;
                }
            }

            // The overall extents cover whichever reaches further, the annotations or the clamped
            // note edges.
            TopEdge = Math.Max(AnnotationTopEdge, NoteTopEdge);
            BottomEdge = Math.Min(AnnotationBottomEdge, NoteBottomEdge);
        }

        public MarkFrame(ScoreOutline outline, MeasureFrame measure, Mark mark, ScoreTempo tempo, MusicClef clef)
        {
            Uuid = mark.GetScoreUuid();
            _outline = outline;
            IsFirstInMeasure = mark.BeatNumber == measure.Measure.BeatNumber;
            MeasureFrame = measure;
            Mark = mark;
            Clef = clef;
            HasStem = Mark.HasStem;
            IsStemDown = Mark.IsStemDown;

            // The first chunk of any segment that begins on this mark's beat, or null when no
            // chunk starts there.
            StartChunk = mark.MeasureStaffScorePart.Segments.SelectMany(s => s.Chunks).FirstOrDefault(c => c.BeatNumber == mark.BeatNumber);

            var normals = Mark.Notes.ToList();
            var graceNotes = normals.Where(n => n.Flags.IsGraceNote()).ToList();
            // Grace notes are numbered in reverse order. newSteps starts at 1 and advances only
            // after a grace note without the Chord flag, so a chord-flagged grace note shares its
            // value with the next one. For example, a reversed list of a chord note, a plain note
            // and another plain note is given 1, 1 and 2.
            graceNotes.Reverse();
            int newSteps = 1;
            foreach (var graceNote in graceNotes)
            {
                normals.Remove(graceNote);
                NoteFrames.Add(new NoteFrame(outline, this, graceNote, newSteps));
                if (!graceNote.Flags.HasFlag(NoteFlag.Chord))
                {
                    newSteps += 1;
                }
            }

            foreach (var normal in normals)
            {
                // Regular notes are all passed 0 here; the list is then ordered by each frame's
                // Steps.
                NoteFrames.Add(new NoteFrame(outline, this, normal, 0));
            }

            NoteFrames.Sort((a, b) => a.Steps.CompareTo(b.Steps));

            AnnotateBelow = mark.MeasureStaffId != default;

            // Every annotation below is given the AnnotateBelow value as its placement argument.
            bool above = AnnotateBelow;
            // The order of these checks sets the stacking order, because
            // ComputeAnnotationPositions stacks frames in list order.
            if (Mark.HasOrnament(OrnamentType.TrillMark))
                AnnotationFrames.Add(new MarkAnnotationFrame(this, GlyphName.Trill, above, italic: false, bold: false));
            if (Mark.HasOrnament(OrnamentType.Shake))
                AnnotationFrames.Add(new MarkAnnotationFrame(this, GlyphName.Tr, above, italic: false, bold: false));
            if (Mark.HasOrnament(OrnamentType.WavyLine))
                AnnotationFrames.Add(new MarkAnnotationFrame(this, GlyphName.Tr, above, italic: false, bold: false));
            if (Mark.HasOrnament(OrnamentType.Turn))
                AnnotationFrames.Add(new MarkAnnotationFrame(this, GlyphName.Grupetto, above, italic: false, bold: false));
            if (Mark.HasOrnament(OrnamentType.DelayedTurn))
                AnnotationFrames.Add(new MarkAnnotationFrame(this, GlyphName.Grupetto, above, italic: false, bold: false).WithRightJustify());
            if (Mark.HasOrnament(OrnamentType.InvertedTurn))
                AnnotationFrames.Add(new MarkAnnotationFrame(this, GlyphName.Grupetto, above, italic: true, bold: false));
            if (Mark.HasOrnament(OrnamentType.DelayedInvertedTurn))
                AnnotationFrames.Add(new MarkAnnotationFrame(this, GlyphName.Grupetto, above, italic: true, bold: false).WithRightJustify());
            if (Mark.HasOrnament(OrnamentType.Mordent))
                AnnotationFrames.Add(new MarkAnnotationFrame(this, GlyphName.MordentUpper, above, italic: false, bold: false));
            if (Mark.HasOrnament(OrnamentType.InvertedMordent))
                AnnotationFrames.Add(new MarkAnnotationFrame(this, GlyphName.MordentLower, above, italic: false, bold: false));
            if (Mark.HasOrnament(OrnamentType.Tremolo))
                AnnotationFrames.Add(new MarkAnnotationFrame(this, GlyphName.Tremolo, above, italic: false, bold: false).WithStaffAlign());

            if (Mark.HasArticulation(ArticulationSymbol.StrongAccentUp))
                AnnotationFrames.Add(new MarkAnnotationFrame(this, GlyphName.StrongAccentUp, above, italic: false, bold: false));
            if (Mark.HasArticulation(ArticulationSymbol.StrongAccentDown))
                AnnotationFrames.Add(new MarkAnnotationFrame(this, GlyphName.StrongAccentUp, above, italic: false, bold: true));
            if (Mark.Flags.HasFlag(MarkFlag.Fermata))
                AnnotationFrames.Add(new MarkAnnotationFrame(this, GlyphName.Fermata, above, italic: false, bold: false));
            if (Mark.Flags.HasFlag(MarkFlag.FermataInverted))
                AnnotationFrames.Add(new MarkAnnotationFrame(this, GlyphName.Fermata, above, italic: false, bold: true));
            if (Mark.HasArticulation(ArticulationSymbol.Staccato))
                AnnotationFrames.Add(new MarkAnnotationFrame(this, GlyphName.NoteDot, above, italic: false, bold: false));
            if (Mark.HasArticulation(ArticulationSymbol.Accent))
                AnnotationFrames.Add(new MarkAnnotationFrame(this, GlyphName.Accent, above, italic: false, bold: false));
            if (Mark.HasArticulation(ArticulationSymbol.Stress))
                AnnotationFrames.Add(new MarkAnnotationFrame(this, GlyphName.Accent, above, italic: false, bold: false));
            if (Mark.HasArticulation(ArticulationSymbol.UnStress))
                AnnotationFrames.Add(new MarkAnnotationFrame(this, GlyphName.Accent, above, italic: true, bold: false));
            if (Mark.HasArticulation(ArticulationSymbol.SoftAccent))
                AnnotationFrames.Add(new MarkAnnotationFrame(this, GlyphName.Accent, above, italic: false, bold: false));
            if (Mark.HasArticulation(ArticulationSymbol.Staccatissimo))
                AnnotationFrames.Add(new MarkAnnotationFrame(this, GlyphName.Staccatissimo, above, italic: false, bold: false));
            if (Mark.HasArticulation(ArticulationSymbol.Spiccato))
                AnnotationFrames.Add(new MarkAnnotationFrame(this, GlyphName.Staccatissimo, above, italic: false, bold: false));
            if (Mark.HasArticulation(ArticulationSymbol.Tenuto))
                AnnotationFrames.Add(new MarkAnnotationFrame(this, GlyphName.Tenuto, above, italic: false, bold: false));
            if (Mark.HasArticulation(ArticulationSymbol.DetachedLegato))
            {
                // Detached legato adds two frames, the dot first and then the tenuto, so the dot
                // stacks nearer the notes.
                AnnotationFrames.Add(new MarkAnnotationFrame(this, GlyphName.NoteDot, above, italic: false, bold: false));
                AnnotationFrames.Add(new MarkAnnotationFrame(this, GlyphName.Tenuto, above, italic: false, bold: false));
            }
            if (Mark.HasArticulation(ArticulationSymbol.BreathMark))
                AnnotationFrames.Add(new MarkAnnotationFrame(this, GlyphName.Breath, above, italic: false, bold: false));
            if (Mark.HasArticulation(ArticulationSymbol.Caesura))
                AnnotationFrames.Add(new MarkAnnotationFrame(this, GlyphName.Caesura, above, italic: false, bold: false));

            var fingers = Mark.Notes.Where(n => n.Fingering > 0).ToList();
            // Fingerings are reversed before stacking, and each one is centered at the notehead
            // width and spaced by 8 * Scale.
            fingers.Reverse();

            var fingerNumbers = fingers.Select(n => n.Fingering).ToList();

            var noteCenter = Options.GlyphNoteSize.Width;
            foreach (var finger in fingerNumbers)
            {
                // A fingering that FingerNumbers.ToFingerInt cannot convert is shown as "?".
                AnnotationFrames.Add(new MarkAnnotationFrame(this, FingerNumbers.ToFingerInt(finger)?.ToString() ?? "?", 100f * Options.Scale, above, EngravingFontFace.Bold | EngravingFontFace.Italic)
                    .WithPadding(8f * Options.Scale)
                    .Center(noteCenter));
            }

            if (fingerNumbers.Any())
            {
                // The last fingering's padding is widened to AnnotationPad, which separates the
                // fingering stack from anything stacked after it.
                AnnotationFrames.Last().WithPadding(Options.AnnotationPad);
            }

            if (Mark.IsPrimaryMelody)
            {
                // Only the primary melody mark shows a harmony name, and only the first harmony
                // span on its beat, written with "/" as the separator.
                var harmonies = mark.MeasureStaffScorePart.GetSpansOnBeat<HarmonySpan>(mark.BeatNumber);
                if (harmonies.Any())
                {
                    AnnotationFrames.Add(new MarkAnnotationFrame(this, Harmonies.GetHarmonyChordName(harmonies.First(), "/"), 120f * Options.Scale, above, EngravingFontFace.Music)
                        .Center(noteCenter));
                }

                if (StartChunk != null && Options.Debug)
                {
                    AnnotationFrames.Add(new MarkAnnotationFrame(this, "<<", 100f * Options.Scale, above, EngravingFontFace.Bold | EngravingFontFace.Italic)
                            .Center(noteCenter));
                }
            }

            // Both stem values start at the outline's computed end; ComputeAnnotationPositions
            // reads StemActualY, so it has to run after this assignment.
            StemTargetY = StemActualY = outline.GetStemEndY(Mark);
            ComputeAnnotationPositions();

            var stemDown = IsStemDown;
            // Grace notes are left out of the collision pass; only regular notes can be offset
            // sideways.
            var positionedNotes = NoteFrames.Where(n => !n.Note.Flags.IsGraceNote()).ToList();

            if (positionedNotes.Count > 1)
            {
                // When stem down reverse (from greatest to least) else all are (from least to greatest)
                if (stemDown)
                    positionedNotes.Sort((a, b) => b.Steps.CompareTo(a.Steps));
                else
                    positionedNotes.Sort((a, b) => a.Steps.CompareTo(b.Steps));

                var localOffsetRight = false;
                for (var step = 1; step < positionedNotes.Count; step++)
                {
                    // Neighbors at most one step apart, a second or a unison, collide. The first
                    // colliding pair moves the later note, left for stem down and right for stem
                    // up. The next consecutive colliding pair moves nothing, and the pattern
                    // alternates after that. For example, stem-up steps 0, 1 and 2 offset only the
                    // note at step 1.
                    if (Math.Abs(positionedNotes[step].Steps - positionedNotes[step - 1].Steps) <= 1)
                    {
                        NotesOverlap = true;
                        // Any collision marks the whole mark as offset left when its stem is down,
                        // even before a note is moved.
                        NotesOffsetLeft = stemDown;
                        // Rules:
                        // stem down first to offset is left,
                        // stem up first to offset is right.
                        // when both will offset (above and below) just like music notation
                        // (meaning a chord...) do alternate...
                        if (!localOffsetRight)
                        {
                            if (stemDown)
                            {
                                positionedNotes[step].OffsetLeft = true;
                                NotesOffsetLeft = true;
                            }
                            else
                            {
                                positionedNotes[step].OffsetRight = true;
                                NotesOffsetRight = true;
                            }

                            localOffsetRight = true;
                        }
                        else
                            localOffsetRight = false;

                        // Put the accidental on the offset notes...
                        if (positionedNotes[step].Note.Accidental != AccidentalSymbol.None
                            && positionedNotes[step - 1].Note.Accidental != AccidentalSymbol.None)
                        {
                            OverlappingAccidental = true;
                            // When both colliding notes carry accidentals, the later note in the
                            // sorted list is flagged for stem down and the earlier one for stem
                            // up.
                            positionedNotes[step + (stemDown ? 0 : -1)].OverlappingAccidental = true;
                        }
                    }
                    else
                    {
                        localOffsetRight = false;
                    }
                }
            }

            foreach (var frame in NoteFrames)
            {
                // Each note frame lays itself out, and its staff line steps are merged into the
                // mark's ledger set.
                frame.ComputePosition();
                foreach (var step in frame.StaffLineSteps)
                    LedgerLines.Add(step);
            }

            // Only grace notes without the Chord flag take horizontal room, matching the step
            // numbering above.
            var graceCount = graceNotes.Count(n => !n.Flags.HasFlag(NoteFlag.Chord));

            Width = Options.GlyphNoteSize.Width;
            // Dots are sized from the most-dotted note; a mark with no notes has 0 dots.
            DotCount = Mark.Notes.Any() ? Mark.Notes.Max(n => new EngravedNoteLength(n.BeatDuration, tempo.Divisions).DotCount) : 0;
            HasAccidental = Mark.Notes.Any(n => n.Accidental != AccidentalSymbol.None);
            // A null Beams value means no beam continues to the right.
            HasBeamToRight = Mark.Beams?.HasFlag(BeamFlag.Begin, BeamFlag.Continue) ?? false;
            StartsWithRest = !Mark.HasNote;
            NoteCount = Mark.NoteCount;

            // The left offsets build on each other, from the notehead out through accidentals,
            // arpeggio room and grace notes to a clef change. For example, with a notehead width
            // of 10 and an accidental width of 6, an offset-left note with an accidental gives
            // LeftNote 16; the overlapping-accidental case adds another 6.
            LeftNote = (NotesOffsetLeft ? Options.GlyphNoteSize.Width : 0.0f) + (HasAccidental ? Options.GlyphAccidentalSize.Width : 0.0f) + (OverlappingAccidental ? Options.GlyphAccidentalSize.Width : 0.0f);
            LeftAnnotations = LeftNote + GlyphNames.GetZSize(GlyphName.Arpeggio, Options.Scale).Width;
            // Each counted grace note reserves 1.5 times the acciaccatura glyph width.
            LeftGrace = LeftAnnotations + graceCount * GlyphNames.GetZSize(GlyphName.Acciacatura, Options.Scale).Width * 1.5f;
            // A clef that changes mid-measure reserves its glyph width plus KeyClefPad; a mark at
            // the start of the measure, or one with no clef, reserves nothing.
            LeftClef = LeftGrace + (IsFirstInMeasure || Mark.Clef == null ? 0.0f : GlyphNames.GetZSize(ClefSigns.ToGlyphName(Mark.Clef.Sign), Options.Scale).Width + Options.KeyClefPad);

            LeftBearing = LeftClef;
            // Room for all the dots plus one notehead width when a colliding note was pushed
            // right.
            RightBearing = DotCount * GlyphNames.GetZSize(GlyphName.NoteDot, Options.Scale).Width + (NotesOffsetRight ? Options.GlyphNoteSize.Width : 0.0f);
            var space = Options.NoteSpacing * Options.Scale;
            // Both bearings are floored at the scaled note spacing; with a spacing of 12, a right
            // bearing of 0 becomes 12.
            LeftBearing = Math.Max(LeftBearing, space);
            RightBearing = Math.Max(RightBearing, space);
        }
    }
}
