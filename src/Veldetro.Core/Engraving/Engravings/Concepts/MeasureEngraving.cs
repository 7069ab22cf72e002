/*
 * Builds the drawable content of one measure of one staff. The constructor places the measure at
 * its slice's x and sizes it from the slice width and the configured measure height. It then
 * engraves the staff lines, both bar frames, and any clef, key or time change that the frame
 * carries, and wraps each mark of the measure in a MarkEngraving. Stems, flags, beams and
 * annotations wait for FinalizeEngravings. PrepareToGrade links the graded measure by uuid and
 * passes it on to each mark. ToShapeGroup hands the lines, glyphs and mark concepts to the
 * renderer as one group.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IZ.Core.Utils.Drawing;
using Veldetro.Core.Engraving.Engravings.Outline;
using Veldetro.Core.Engraving.Engravings.Shapes;
using Veldetro.Core.Grading.Graded;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Songs.Scores.Notations;
using Veldetro.Core.Songs.Scores.Signatures;
using Veldetro.Core.Sounds.Notes;
using Veldetro.Core.Time;

namespace Veldetro.Core.Engraving.Engravings.Concepts;

/// <summary>
/// One measure of one staff in a row: its staff lines, bar lines, clef, key and time signature, and its marks
/// (with their stems, flags, beams and annotations once <see cref="FinalizeEngravings"/> ran).
/// </summary>
internal class MeasureEngraving : ConceptEngraving, IBeatSpan
{
    private const int StaffLineCount = 5;

    public ScoreEngraver Engraver { get; }

    public StaffEngraving StaffEngraving { get; }

    public Measure Measure { get; }

    public int Index { get; }

    public MeasureFrame MeasureFrame { get; }

    public GradedMeasure? GradedMeasure { get; private set; }

    public List<MarkEngraving> MarkEngravings { get; } = [];

    /// <summary>Clef, key and time signature glyphs and repeat dots</summary>
    public List<GlyphEngraving> Glyphs { get; } = [];

    /// <summary>Staff and bar lines</summary>
    public List<LineEngraving> Lines { get; } = [];

    public MusicClef Clef => MeasureFrame.Clef;

    public ZSize MeasureSize { get; }

    public override ZSize Size => MeasureSize;

    public override EngravingStyle Style => EngravingStyle.Staff;

    public override uint? StaffIdx => StaffEngraving.StaffIdx;

    public override float TimeScale => MeasureFrame.MeasureSlice.TimeScale;

    protected override string ChildId => Index.ToString();

    public override GradedObject? Graded => GradedMeasure;

    internal EngravingOptions Options => Engraver.Options;

    private ScoreOutline Outline => Engraver.Outline;

    public MeasureEngraving(ScoreEngraver engraver, StaffEngraving staff, Measure measure, int index)
    {
        Engraver = engraver;
        Context = engraver.Context;
        StaffEngraving = staff;
        Measure = measure;
        Index = index;
        // First throws if the staff frame holds no frame for this measure, so the staff frame must
        // be laid out before any measure engraving is built.
        MeasureFrame = staff.StaffFrame.MeasureFrames.First(mf => mf.Measure == measure);
        BeatNumber = measure.BeatNumber;
        // The span in beats from the measure's start to its end; for example, a measure starting
        // at beat 8 and ending at beat 12 spans 4.
        BeatDuration = measure.GetBeatEndNumber() - measure.BeatNumber;
        ConstrainOnset = false;

        var slice = MeasureFrame.MeasureSlice;
        // Only x comes from the slice; y stays 0 here.
        Position = new ZPoint(slice.Position.X, 0);
        MeasureSize = new ZSize(slice.Size.Width, Options.MeasureHeight);

        EngraveStaffLines();
        EngraveBar(MeasureFrame.LeftBarFrame, "left");
        EngraveBar(MeasureFrame.RightBarFrame, "right");
        if (MeasureFrame.ClefChange != null)
        {
            Glyphs.AddRange(GlyphEngraving.Clef(engraver, MeasureFrame.ClefChange, MeasureFrame.ClefX, BeatNumber));
        }

        if (MeasureFrame.KeyChange != null)
        {
            EngraveKeySignature(MeasureFrame.KeyChange);
        }

        if (MeasureFrame.TimeChange != null)
        {
            // The numerator is drawn at step 5 and the denominator at step 1, both at TimeX, each
            // shifted by half a staff line thickness.
            var timeY = Outline.GetStepY(5) + Options.StaffLineThickness / 2f;
            GlyphEngraving.TimeSignature(engraver, this, (int)MeasureFrame.TimeChange.Numerator, MeasureFrame.TimeX, timeY);
            timeY = Outline.GetStepY(1) + Options.StaffLineThickness / 2f;
            GlyphEngraving.TimeSignature(engraver, this, (int)MeasureFrame.TimeChange.Denominator, MeasureFrame.TimeX, timeY);
        }

        // Marks are numbered from 0 in the order of measure.Marks.
        var markNum = 0;
        foreach (var mark in measure.Marks)
        {
            MarkEngravings.Add(new MarkEngraving(engraver, staff.ScorePart, markNum++, mark, this));
        }
    }

    internal override ShapeGroup ToShapeGroup(ShapeGroup? parent) =>
        base.ToShapeGroup(parent)
            .WithShapes(Lines)
            .WithShapes(Glyphs)
            .WithConcepts(MarkEngravings);

    /// <summary>
    /// Stems, flags, beams and annotations, which need every mark of the measure in place.
    /// </summary>
    internal void FinalizeEngravings()
    {
        foreach (var mark in MarkEngravings)
        {
            mark.EngraveAnnotations(StaffEngraving);
            EngraveStem(mark);
        }

        // Solo beam frames are skipped here, because EngraveStem gives a solo-beamed mark a flag
        // instead of a beam.
        foreach (var beam in MeasureFrame.BeamFrames.Where(b => !b.IsSolo))
        {
            EngraveBeams(beam);
        }
    }

    internal void PrepareToGrade(List<GradedMeasure> gradedMeasures)
    {
        // This is null when no graded measure expects this measure's uuid; each mark still
        // receives the null.
        GradedMeasure = gradedMeasures.FirstOrDefault(gm => gm.ExpectedMeasure?.Uuid == Measure.Uuid);
        foreach (var mark in MarkEngravings)
        {
            mark.PrepareToGrade(GradedMeasure);
        }
    }

    private void EngraveStaffLines()
    {
        for (var line = 0; line < StaffLineCount; line++)
        {
            // The five lines sit at steps 1, 1 + StepsPerLine, and so on up to 1 + 4 ×
            // StepsPerLine, and each spans the full measure width and the measure's beats.
            var y = Outline.GetStepY(ClefSigns.StepsPerLine * line + 1);
            Lines.Add(new LineEngraving(Context, $"staff{line}", new ZPoint(0, y), new ZPoint(MeasureSize.Width, y),
                EngravingStyle.Staff, BeatNumber, BeatDuration));
        }
    }

    private void EngraveBar(MeasureBarFrame bar, string side)
    {
        // A bar frame can carry up to two lines. Each line needs its style set, because .Value
        // throws when the style is null. Bar lines take zero beat duration.
        if (bar.LeftLine != null)
        {
            Lines.Add(new LineEngraving(Context, $"{side}Bar1", bar.LeftLine.Item1, bar.LeftLine.Item2,
                bar.LeftLineStyle!.Value, bar.BeatNumber, 0));
        }

        if (bar.RightLine != null)
        {
            Lines.Add(new LineEngraving(Context, $"{side}Bar2", bar.RightLine.Item1, bar.RightLine.Item2,
                bar.RightLineStyle!.Value, bar.BeatNumber, 0));
        }

        if (bar.RepeatX != null)
        {
            // the dots sit in the two middle spaces
            var dot = GlyphNames.GetZSize(GlyphName.NoteDot, Options.Scale);
            // Each dot is centred on its step by lifting it half its height.
            foreach (var step in new[] { 4, 6 })
            {
                Glyphs.Add(new GlyphEngraving(Engraver, GlyphName.NoteDot,
                    new ZPoint(bar.RepeatX.Value, Outline.GetStepY(step) - dot.Height / 2f), EngravingStyle.MeasureLight,
                    bar.BeatNumber, 0));
            }
        }
    }

    /// <summary>
    /// Sharps and flats of the key in their usual pattern: the same shape on every clef, sharps two steps above flats.
    /// </summary>
    private void EngraveKeySignature(KeySignature key)
    {
        var sign = MeasureFrame.Clef.Sign;
        // The step of A4 above the bottom line, folded into 0..6, is the lowest step a sharp may
        // take. Flats may go two steps lower. For example, a raw value of 9 gives 2.
        var sharpsLowest = Mod7(ClefSigns.GetStepsAboveBottomLine(sign, NoteLetter.A, 4));
        var x = MeasureFrame.KeyX;
        foreach (var properName in key.GetAccidentals())
        {
            var semitones = AccidentalSymbols.ToSemitones(properName.ToAccidental());
            // An accidental with no glyph is skipped without advancing x.
            var glyph = GlyphNames.GetAccidentalGlyphNames(semitones).Item1.FirstOrDefault();
            if (glyph == GlyphName.None)
            {
                continue;
            }

            var lowest = semitones > 0 ? sharpsLowest : sharpsLowest - 2;
            // Each accidental is folded into the seven steps starting at lowest. With lowest 2 and
            // a note at step 10, Mod7(8) = 1, which places it at step 3.
            var steps = lowest + Mod7(ClefSigns.GetStepsAboveBottomLine(sign, properName.ToNoteLetter(), 4) - lowest);
            // Subtracting the glyph's accidental centre puts the middle of the sign on the step.
            var y = Outline.GetStepY(steps) + Options.StaffLineThickness / 2f - Options.GetGlyphAccidentalCenter(glyph);
            Glyphs.Add(new GlyphEngraving(Engraver, glyph, new ZPoint(x, y), EngravingStyle.Accidental, BeatNumber, 0));
            // Accidentals are laid out left to right, one accidental width apart.
            x += Options.GlyphAccidentalSize.Width;
        }
    }

    /// <summary>
    /// The result stays in 0..6 for negative input too: -3 gives ((-3 % 7) + 7) % 7 = 4.
    /// </summary>
    private static int Mod7(int steps) => ((steps % 7) + 7) % 7;

    /// <summary>
    /// When a beam is present its direction overrides the mark's own, so every stem under one beam
    /// points the same way.
    /// </summary>
    private static bool IsStemDown(MarkFrame frame) => frame.Beams?.IsStemDown ?? frame.IsStemDown;

    /// <summary>
    /// A down stem runs on the left edge of the note head and an up stem on the right edge. Each is
    /// inset by half the stem thickness, so the line stays within the head width.
    /// </summary>
    private float GetStemX(bool stemDown) =>
        stemDown ? Options.StemLineThickness / 2f : Options.GlyphNoteSize.Width - Options.StemLineThickness / 2f;

    private void EngraveStem(MarkEngraving mark)
    {
        var frame = mark.MarkFrame;
        var notes = mark.NonGraceNotes;
        // Marks without a stem, or with only grace notes, get no stem here; grace glyphs already
        // include their stem and flag.
        if (!frame.HasStem || !notes.Any())
        {
            return;
        }

        var stemDown = IsStemDown(frame);
        var x = GetStemX(stemDown);
        LineEngraving.Stem(Context, Options, mark, x, stemDown, frame.StemActualY);

        // The flag count is the largest among the mark's notes. No flag is drawn when that count
        // is zero or when the mark belongs to a beam joining several marks.
        var flags = notes.Max(n => n.NoteFrame.NumFlags);
        if (flags <= 0 || (frame.Beams != null && !frame.Beams.IsSolo))
        {
            return;
        }

        var glyph = GetFlagGlyph(flags, stemDown);
        var size = GlyphNames.GetZSize(glyph, Options.Scale);
        // On a down stem the flag starts at the stem end; on an up stem it ends there. The x
        // shifts back by half the thickness to the stem's left edge.
        var y = stemDown ? frame.StemActualY : frame.StemActualY - size.Height;
        mark.Flags.Add(new GlyphEngraving(Engraver, glyph, new ZPoint(x - Options.StemLineThickness / 2f, y),
            EngravingStyle.Stem, mark.BeatNumber, mark.BeatDuration));
    }

    /// <summary>
    /// Any count above 3 uses the 64th flag.
    /// </summary>
    private static GlyphName GetFlagGlyph(int flags, bool stemDown) =>
        flags switch
        {
            1 => stemDown ? GlyphName.Flag8thDown : GlyphName.Flag8thUp,
            2 => stemDown ? GlyphName.Flag16thDown : GlyphName.Flag16thUp,
            3 => stemDown ? GlyphName.Flag32ndDown : GlyphName.Flag32ndUp,
            _ => stemDown ? GlyphName.Flag64thDown : GlyphName.Flag64thUp,
        };

    /// <summary>
    /// Beam lines, held by the first mark they join: level 1 at the stem ends, each further level one gap inwards.
    /// </summary>
    private void EngraveBeams(BeamFrame beam)
    {
        // Each mark frame of the beam is matched to this measure's engravings. If any frame has no
        // match, the whole beam is skipped.
        var marks = beam.MarkFrames
            .Select(f => MarkEngravings.FirstOrDefault(m => m.MarkFrame == f))
            .ToList();
        if (marks.Any(m => m == null))
        {
            return;
        }

        var inward = beam.IsStemDown ? 1f : -1f;
        // The value half is half the beam thickness, 15 at scale 1. For level 2 with a LevelGap of
        // 20 on a down-stem beam, GetY returns StemActualY + 35.
        var half = EngravingStyle.Beam.ToLineThickness() * Options.Scale / 2f;
        float GetY(MarkFrame frame, int level) => frame.StemActualY + inward * (half + (level - 1) * beam.LevelGap);

        foreach (var span in beam.SpanFrames)
        {
            // Span start and end index into marks. The line is held by the first mark, so its end
            // x is the distance between the two marks plus XOffset. Its duration runs to the last
            // mark's end beat.
            var first = marks[span.Span.Start]!;
            var last = marks[span.Span.End]!;
            first.Beams.Add(new LineEngraving(Context, $"beam{span.Level}-{span.Span.Start}",
                new ZPoint(beam.XOffset, GetY(first.MarkFrame, span.Level)),
                new ZPoint(last.Position.X - first.Position.X + beam.XOffset, GetY(last.MarkFrame, span.Level)),
                EngravingStyle.Beam, first.BeatNumber, last.Mark.GetBeatEndNumber() - first.BeatNumber));
        }

        // Hooks are 0.6 note head widths long, pointing left or right. The end y follows the
        // slope: dx 30 with a slope of 0.1 moves the end by 3.
        var hookLength = Options.GlyphNoteSize.Width * 0.6f;
        foreach (var hook in beam.HookFrames)
        {
            var mark = marks[hook.Hook.Index]!;
            var dx = hook.Hook.Dir == HookDir.Right ? hookLength : -hookLength;
            var y = GetY(mark.MarkFrame, hook.Hook.Level);
            mark.Beams.Add(new LineEngraving(Context, $"hook{hook.Hook.Level}",
                new ZPoint(beam.XOffset, y), new ZPoint(beam.XOffset + dx, y + hook.Slope * dx),
                EngravingStyle.Beam, mark.BeatNumber, mark.BeatDuration));
        }
    }
}
