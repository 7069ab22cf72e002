/*
 * Engraved note built from a mark: it takes its placement from the mark's NoteFrame for this note,
 * draws the head glyph at its own origin plus any accidentals, and takes staff, voice, time scale
 * and options from the mark. PrepareToGrade attaches the matching graded note, which Graded
 * exposes.
 */
using System.Collections.Generic;
using System.Linq;
using IZ.Core.Utils.Drawing;
using Veldetro.Core.Engraving.Engravings.Outline;
using Veldetro.Core.Engraving.Engravings.Shapes;
using Veldetro.Core.Grading.Graded;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Sounds.Notes;

namespace Veldetro.Core.Engraving.Engravings.Concepts;

/// <summary>
/// One note (or rest) of a mark: its head and its accidentals, placed where its <see cref="NoteFrame"/> says.
/// </summary>
internal class NoteEngraving : ConceptEngraving
{
    public Note Note { get; }

    public MarkEngraving MarkEngraving { get; }

    public NoteFrame NoteFrame { get; }

    public GradedNote? GradedNote { get; private set; }

    public GlyphEngraving Glyph { get; }

    /// <summary>Placed relative to the note head</summary>
    public List<GlyphEngraving> Accidentals { get; } = [];

    public NoteLetter Letter => Note.NoteLetter;

    /// <summary>
    /// A note without a pitch, such as a rest, counts as semitone 0.
    /// </summary>
    public short NoteSemitone => Note.Pitch?.ToSemitoneNumber() ?? 0;

    public override EngravingStyle Style => EngravingStyle.Note;

    public override ZSize Size => NoteFrame.GlyphRect.Size;

    public override uint? StaffIdx => MarkEngraving.StaffIdx;

    public override ushort? Voice => MarkEngraving.Voice;

    public override float TimeScale => MarkEngraving.TimeScale;

    protected override string ChildId => Note.Id.ToString();

    public override GradedObject? Graded => GradedNote;

    private EngravingOptions Options => MarkEngraving.Options;

    public NoteEngraving(Note note, MarkEngraving mark)
    {
        Context = mark.Context;
        Note = note;
        MarkEngraving = mark;
        // First throws if the mark frame holds no frame for this note, so the frame must be laid
        // out before this engraving is made.
        NoteFrame = mark.MarkFrame.NoteFrames.First(nf => nf.Note == note);
        Position = new ZPoint(NoteFrame.GlyphRect.Position.X, NoteFrame.GlyphRect.Position.Y);
        BeatNumber = note.BeatNumber;
        BeatDuration = note.BeatDuration;
        // The glyph sits at (0, 0), relative to this engraving's Position.
        Glyph = new GlyphEngraving(mark.Engraver, NoteFrame.GlyphName, new ZPoint(0, 0), EngravingStyle.Note, BeatNumber, BeatDuration);
    }

    internal override ShapeGroup ToShapeGroup(ShapeGroup? parent) =>
        base.ToShapeGroup(parent)
            .WithShapes(Glyph)
            .WithShapes(Accidentals);

    /// <summary>
    /// The dots of a dotted note, in the mark's space: right of the note column, in a space (moved up off a line).
    /// </summary>
    internal IEnumerable<GlyphEngraving> EngraveDots(float xOffset)
    {
        var dot = GlyphNames.GetZSize(GlyphName.NoteDot, Options.Scale);
        // Centres the dot on the head's height, e.g. a head 75 high and a dot 30 high add 22.5 to
        // Position.Y.
        var y = Position.Y + (Options.GlyphNoteSize.Height - dot.Height) / 2f;
        // An even Steps value puts the note on a line, so the dot shifts by half a head height
        // plus half a line thickness into the neighbouring space.
        if (NoteFrame.Steps % 2 == 0)
        {
            y += (Options.GlyphNoteSize.Height + Options.StaffLineThickness) / 2f;
        }

        // When the mark's notes are offset right, the dots start one head width further right.
        var x = (MarkEngraving.MarkFrame.NotesOffsetRight ? Options.GlyphNoteSize.Width : 0f) + xOffset;
        return GlyphEngraving.Dots(MarkEngraving.Engraver, NoteFrame.DotCount, new ZPoint(x, y), BeatNumber, BeatDuration);
    }

    internal void PrepareToGrade(GradedMark? gradedMark)
    {
        // A null mark or no Uuid match leaves GradedNote null.
        GradedNote = gradedMark?.GradedNotes.FirstOrDefault(n => n.ExpectedNote?.Uuid == Note.Uuid);
    }
}
