/*
 * Builds the engraved form of one score mark inside a measure, taking its layout from a
 * precomputed MarkFrame. The constructor does most of the work. It finds the frame and places the
 * mark relative to the measure, then creates a NoteEngraving per note, stacks accidentals, adds
 * ledger lines when any note is not a rest, and adds dots. EngraveAnnotations runs later and reads
 * note positions for the arpeggio. PrepareToGrade attaches the matching graded mark to the mark
 * and its notes. ToShapeGroup gathers every list into one shape tree.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IZ.Core.Contexts;
using IZ.Core.Utils.Drawing;
using Serilog;
using Veldetro.Core.Engraving.Engravings.Outline;
using Veldetro.Core.Engraving.Engravings.Shapes;
using Veldetro.Core.Engraving.Engravings.Utils;
using Veldetro.Core.Grading.Graded;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Songs.Scores.Notations;
using Veldetro.Core.Sounds.Notes;
using Veldetro.Core.Time;

namespace Veldetro.Core.Engraving.Engravings.Concepts;

internal class MarkEngraving : ConceptEngraving, IBeatSpan
{
    public int Index { get; set; }

    /// <summary>
    /// The measure staff id is cast straight to uint, so callers must not rely on a negative id
    /// surviving.
    /// </summary>
    public override uint? StaffIdx => (uint)Mark.MeasureStaffId;

    public override ushort? Voice => Mark.Voice;

    protected override string ChildId => Mark.GetChildId();

    public GradedMarkContainer Grade { get; } = new();

    /// <summary>
    /// All the notes in this mark
    /// </summary>
    public List<NoteEngraving> Notes { get; set; } = [];

    /// <summary>
    /// Just the notes in this mark that aren't grace notes
    /// </summary>
    internal List<NoteEngraving> NonGraceNotes => Notes.Where(n => !n.Note.Flags.IsGraceNote()).ToList();

    public MarkFrame MarkFrame { get; }
    public override float TimeScale => MeasureEngraving.TimeScale;

    public MeasureEngraving MeasureEngraving { get; set; }
    public override GradedObject Graded => GradedMark;

    public List<TextEngraving> TextAnnotations { get; set; } = [];

    /// <summary>
    /// Dots are for dotted notes
    /// </summary>
    public List<GlyphEngraving> Dots { get; } = [];


    /// <summary>
    /// Flags are for eighth notes and higher
    /// </summary>
    public List<GlyphEngraving> Flags { get; set; } = [];



    public List<GlyphEngraving> GlyphAnnotations { get; set; } = [];

    /// <summary>
    /// Beams for eighth notes and higher
    /// </summary>
    public List<LineEngraving> Beams { get; set; } = [];

    public Mark Mark { get; set; }
    public GradedMark GradedMark { get; set; }

    /// <summary>
    /// Stems are the connectors between a note and its flag or beam
    /// </summary>
    public LineEngraving Stem { get; set; }
    public PedalEngraving Pedal { get; set; }

    public List<GlyphEngraving> Clefs { get; set; } = [];
    public List<LineEngraving> OctaveChevronLines { get; } = [];

    public List<LineEngraving> DebugLines { get; } = [];

    /// <summary>
    /// With several notes only the last one in Notes takes decorations above. With one note, a
    /// stemmed note puts them above only when its stem points down, and a stemless note always puts
    /// them above. An empty Notes list throws at First().
    /// </summary>
    public bool IsDecorationAbove(NoteEngraving noteEngraving)
    {
        if (Notes.Count > 1)
        {
            return Notes.Last() == noteEngraving;
        }

        return Notes.First().NoteFrame.HasStem ? MarkFrame.IsStemDown : true;
    }

    internal ScoreEngraver Engraver { get; private set; }

    internal EngravingOptions Options => Engraver.Options;

    public List<LineEngraving> StaffLines { get; } = [];

    public override EngravingStyle Style => EngravingStyle.Mark;

    /// <summary>
    /// The size spans the staff lines, flags, beams, dots, stem and notes. Union drops duplicate
    /// references before the size is measured.
    /// </summary>
    public override ZSize Size => EngravingSizes.GetSize(GetShapes(
            StaffLines.Cast<ShapeEngraving>().Union(Flags).Union(Beams).Union(Dots), Stem)
        .Cast<IEngravedObject>()
        .Union(Notes));

    internal void PrepareToGrade(GradedMeasure gradedMeasure)
    {
        // A null measure, or no graded mark with this mark's Uuid, leaves GradedMark null. That
        // null is still passed on to every note.
        GradedMark = gradedMeasure?.GradedMarks
            .FirstOrDefault(m => m.ExpectedMark.Uuid.Equals(Mark.Uuid));
        foreach (var noteEngraving in Notes)
        {
            noteEngraving.PrepareToGrade(GradedMark);
        }
    }

    internal override ShapeGroup ToShapeGroup(ShapeGroup parent)
    {
        return base.ToShapeGroup(parent)
            .WithConcepts(Notes)
            .WithConcepts(Pedal)
            .WithShapes(TextAnnotations)
            .WithShapes(GlyphAnnotations)
            .WithShapes(Clefs)
            .WithShapes(Stem)
            .WithShapes(OctaveChevronLines)
            .WithShapes(DebugLines)
            .WithShapes(StaffLines)
            .WithShapes(Flags)
            .WithShapes(Beams)
            .WithShapes(Dots);
    }

    internal List<GlyphEngraving> EngraveDots()
    {
        // Each note draws its own dots, shifted by the voice's right offset so that dots clear the
        // voice's notes.
        return Notes.SelectMany(n => n.EngraveDots(MarkFrame.VoiceRightOffset)).ToList();
    }

    /// <summary>
    /// Text annotations become TextEngravings anchored bottom-left; otherwise the annotation is
    /// drawn as a glyph. Returns the rect's Y for annotations below and its Top otherwise.
    /// EngraveAnnotations ignores this value.
    /// </summary>
    internal float EngraveAnnotation(MarkAnnotationFrame ann)
    {
        if (ann.Text != null)
        {
            var textAnnotation = new TextEngraving(Engraver,
                ann.Text,
                ann.Rect.Position,
                ann.Rect.Size,
                EngravingStyle.OtherAnnotation,
                ann.FontFace,
                ann.FontSize,
                Anchor.Bottom | Anchor.Left,
                BeatNumber,
                BeatDuration
            );
            TextAnnotations.Add(textAnnotation);
        }
        else
        {

            var glyphAnnotation = new GlyphEngraving(Engraver,
                ann.GlyphName,
                ann.Rect.Position,
                EngravingStyle.OtherAnnotation,
                BeatNumber,
                BeatDuration);
            if (ann.RightJustify)
            {
                // Right-justifying aligns the glyph's right edge with the mark's end beat,
                // measured from the mark's origin. For example, a start beat at x 100, an end beat
                // at x 160 and a glyph width of 12 give X = 48.
                glyphAnnotation.Position.X = Engraver.GetPositionOfBeat(Mark.GetBeatEndNumber(), false) - Engraver.GetPositionOfBeat(Mark.BeatNumber, false) - glyphAnnotation.Size.Width;
            }

            glyphAnnotation.FlipX = ann.FlipX;
            glyphAnnotation.FlipY = ann.FlipY;
            GlyphAnnotations.Add(glyphAnnotation);
        }

        return ann.Below
            ? ann.Rect.Y
            : ann.Rect.Top;
    }

    internal List<LineEngraving> EngraveStaffLineSteps()
    {
        return MarkFrame.LedgerLines
            .Select(step =>
            {
                // Each ledger line reaches 20 * Scale past half a note width on both sides and is
                // centred on the note glyph. For example, a note width of 30 at scale 1 gives
                // halfWholeNote 35, so the line runs from x -20 to 50.
                var halfWholeNote = Options.GlyphNoteSize.Width / 2 + 20 * Options.Scale;
                // The outline's step numbering is offset by one from the frame's ledger-line
                // steps.
                var y = Engraver.Outline.GetStepY(step + 1);
                return new LineEngraving(
                    Context,
                    $"staff{step}",
                    new ZPoint(-halfWholeNote + Options.GlyphNoteSize.Width / 2, y),
                    new ZPoint(halfWholeNote + Options.GlyphNoteSize.Width / 2, y),
                    EngravingStyle.Staff,
                    BeatNumber,
                    BeatDuration);
            })
            .ToList();
    }


    public void EngraveAnnotations(StaffEngraving staff)
    {
        if (Options.Debug)
        {
            // Debug guides for the note and annotation edges go into OctaveChevronLines with zero
            // duration, so they are drawn with the mark's other shapes.
            OctaveChevronLines.Add(new LineEngraving(Context, "debug1", new ZPoint(0, MarkFrame.NoteTopEdge), new ZPoint(Options.GlyphNoteSize.Width, MarkFrame.NoteTopEdge),
                EngravingStyle.Debug2, BeatNumber, 0L));
            OctaveChevronLines.Add(new LineEngraving(Context, "debug2", new ZPoint(0, MarkFrame.NoteBottomEdge), new ZPoint(Options.GlyphNoteSize.Width, MarkFrame.NoteBottomEdge),
                EngravingStyle.Debug2, BeatNumber, 0L));
            OctaveChevronLines.Add(new LineEngraving(Context, "debug3", new ZPoint(0, MarkFrame.AnnotationTopEdge), new ZPoint(Options.GlyphNoteSize.Width, MarkFrame.AnnotationTopEdge),
                EngravingStyle.Debug, BeatNumber, 0L));
            OctaveChevronLines.Add(new LineEngraving(Context, "debug4", new ZPoint(0, MarkFrame.AnnotationBottomEdge), new ZPoint(Options.GlyphNoteSize.Width, MarkFrame.AnnotationBottomEdge),
                EngravingStyle.Debug, BeatNumber, 0L));
        }



        float leftAnnotations = MarkFrame.LeftAnnotations;

        if (Mark.Flags.HasFlag(MarkFlag.Arpeggiate))
        {
            // Notes.Min and Notes.Max throw if the mark has no notes, so arpeggiated marks must
            // hold at least one note.
            var top = Notes.Min(n => n.Position.Y);
            var bottom = Notes.Max(n => n.Position.Y + n.Size.Height);
            var arpeggio = new GlyphEngraving(Engraver, GlyphName.Arpeggio, new ZPoint(-leftAnnotations, 0), EngravingStyle.OtherAnnotation, BeatNumber, BeatDuration);
            // Centres the arpeggio vertically between the top of the highest note and the bottom
            // of the lowest one.
            arpeggio.Position.Y = (top + (bottom - top) / 2) - arpeggio.Size.Height / 2;
            GlyphAnnotations.Add(arpeggio);
            leftAnnotations -= arpeggio.Size.Width;
        }

        foreach (var ann in MarkFrame.AnnotationFrames)
        {
            EngraveAnnotation(ann);
        }
    }

    public MarkEngraving(ScoreEngraver engraver, ScorePart part, int markNum, Mark mark, MeasureEngraving measureEngraving)
    {
        Engraver = engraver;
        Context = engraver.Context;
        // The frame is matched by the mark's score Uuid. A miss throws, and the message lists
        // every frame Uuid in the measure.
        var markFrame = measureEngraving.MeasureFrame.FindMarkFrame(mark.GetScoreUuid());
        if (markFrame == null)
        {
            throw new SystemException($"Missing mark frame {mark.GetScoreUuid()} using {measureEngraving.MeasureFrame.Uuid} in {string.Join(", ", measureEngraving.MeasureFrame.MarkFrames.Select(e => e.Uuid))}");
        }

        MarkFrame = markFrame;
        Mark = mark;
        Index = markNum;
        // The x position is the beat's outline position made relative to the measure, then shifted
        // by the voice's left offset; y starts at 0.
        Position = new ZPoint(Engraver.Outline.GetPositionOfBeat(mark.BeatNumber, false) - measureEngraving.Position.X + MarkFrame.VoiceLeftOffset, 0);
        BeatNumber = Mark.BeatNumber;
        BeatDuration = Mark.BeatDuration;
        MeasureEngraving = measureEngraving;

        // A clef is engraved on the mark only when the mark starts after the measure's first beat.
        // It is placed left by the frame's clef space.
        if (Mark.BeatNumber > measureEngraving.BeatNumber && Mark.Clef != null)
        {
            Clefs.AddRange(GlyphEngraving.Clef(engraver, Mark.Clef, -MarkFrame.LeftClef, Mark.BeatNumber));
        }

        // Ledger lines are drawn only if at least one note is not a rest.
        var showSteps = false;

        foreach (var note in Mark.Notes)
        {
            if (!note.Flags.HasFlag(NoteFlag.Rest))
            {
                showSteps = true;
            }

            Notes.Add(new NoteEngraving(note, this));
        }

        // Notes with a written accidental are sorted from lowest to highest semitone, and each
        // note's index in that order feeds CompileAccidentals.
        var sharp = Notes.Where(n => n.Note.Accidental != AccidentalSymbol.None).ToList();

        sharp.Sort((a, b) => a.NoteSemitone.CompareTo(b.NoteSemitone));
        for (var i = 0; i < sharp.Count; i++) sharp[i].Accidentals.AddRange(CompileAccidentals(i, sharp));

        if (showSteps)
        {
            StaffLines.AddRange(EngraveStaffLineSteps());
        }


        Dots.AddRange(EngraveDots());
    }

    private List<GlyphEngraving> CompileAccidentals(int idx, List<NoteEngraving> all)
    {
        var thisNote = all[idx];
        var note = thisNote.Note;
        var noteLetter = note.NoteLetter;
        var beatNumber = note.BeatNumber;
        var beatDuration = note.BeatDuration;

        // The glyph comes from the frame's RenderAccidental, not the written one, so a note with a
        // written accidental can still draw none.
        var sharp = thisNote.NoteFrame.RenderAccidental;
        var accidentals = new List<GlyphEngraving>();

        if (sharp == AccidentalSymbol.None)
        {
            return accidentals;
        }

        var width = Options.GlyphAccidentalSize.Width;

        var xMod = 0f;

        // Spread the accidental sequence left if there are 6 or more letter steps between top and bottom notes [ACCIDENTAL-FLIP]
        if ((idx < all.Count - 1) && all.Count > 1)
        {
            var top = all.Last().Letter;
            var bottom = all.First().Letter;
            if (NoteLetters.Subtract(top, bottom) >= 6) // [OPT:FLIP-AT]
            {
                xMod += width;
            }
        }

        // [SPUTNIK] adjust for side sputniks
        if (thisNote.NoteFrame.OffsetRight)
        {
            // A note pushed to the right of its stem moves its accidentals left by one note width.
            xMod -= Options.GlyphNoteSize.Width;
        }

        // [SPUTNIK] adjust for overlapping sputniks
        if (thisNote.NoteFrame.OverlappingAccidental)
        {
            // An accidental that would overlap another moves left by one accidental width plus
            // padding.
            xMod -= Options.GlyphAccidentalSize.Width + Options.AccidentalPadding;
        }

        var position = new ZPoint(xMod - Options.AccidentalPadding, 0);
        var considered = new List<GlyphName>();

        if (note.Accidental == AccidentalSymbol.Natural)
        {
            considered.Add(GlyphName.AccidentalNatural);
        }
        else
        {
            // The accidental's semitone amount is split into a sequence of glyphs. Item2 holds
            // what the glyphs could not express; above 0.1 it is logged but still drawn.
            var base12 = GlyphNames.GetAccidentalGlyphNames(AccidentalSymbols.ToSemitones(note.Accidental));
            {
                considered.AddRange(base12.Item1);

                if (Math.Abs(base12.Item2) > 0.1)
                {
                    ZContexts.Warning(Log, "[ACCIDENTAL] not perfectly divided {letter} +{accidental} %= {remainder}", noteLetter, note.Accidental, base12.Item2);
                }
            }
        }

        // Glyphs are laid out right to left, each one centred on its own vertical centre. For
        // example, with padding 2, width 10 and no shift, two glyphs land at X -2 and -12.
        foreach (var pick in considered)
        {
            position.Y = -Options.GetGlyphAccidentalCenter(pick);
            accidentals.Add(new GlyphEngraving(Engraver, pick, position, EngravingStyle.Accidental, beatNumber, beatDuration));
            position.X -= width;
        }

        return accidentals;
    }
}
