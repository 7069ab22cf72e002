/*
 * Grade of one mark: the constructor keeps only the mark's notes that need a key struck (pitched,
 * not rests, grace notes or continuations of a tie) as graded notes, and takes the attack time
 * from the mark's beat. Extra notes played near the mark are kept beside them and count in its
 * rollup. A grade loaded over the api gets its links from GradedAttempt.LoadExpectedParts, which
 * then calls LoadTimes.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Text.Json.Serialization;
using IZ.Core.Data.Attributes;
using Veldetro.Core.Recording;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Time;

namespace Veldetro.Core.Grading.Graded;

[ApiDocs("The grade of one mark (the notes struck together in a voice), with the extra notes played near it")]
public class GradedMark : GradedObject
{
    /// <summary>
    /// Leaves every link empty; LoadExpectedParts fills Measure and ExpectedMark, matching
    /// MarkIndex to the mark's Id.
    /// </summary>
    public GradedMark() : base(null, null, null)
    {
    }

    /// <summary>
    /// The id is built from the measure's id and the mark's id, so it is stable for the same mark
    /// of the same measure.
    /// </summary>
    internal GradedMark(GradedMeasure measure, Mark mark) : base(measure.Context, measure.Options, CreateChildId(measure.Id, mark.Id.ToString()))
    {
        Measure = measure;
        MeasureId = measure.Id;
        ExpectedMark = mark;
        MarkIndex = mark.Id;
        // Needs the measure's staff to be linked to an attempt that already has its score part
        // set.
        AttackTime = BeatToTime.GetTimeOfBeatNumber(measure.Staff.Attempt.ExpectedScorePart, mark.BeatNumber);
        GradedNotes = mark.Notes
            .Where(n => n.Pitch != null && !n.Flags.HasFlag(NoteFlag.Rest) && !n.Flags.IsGraceNote() && !NoteFlags.IsTiedToPriorNote(n.Flags))
            .Select(n => new GradedNote(this, n)).ToList();
    }

    [OutputIgnore]
    public Mark ExpectedMark { get; set; }

    [ApiDocs("Id of the expected mark")]
    public long MarkIndex { get; set; }

    [MaxLength(255), ForeignKey(nameof(Measure))]
    public string MeasureId { get; set; }

    public GradedMeasure Measure { get; set; }

    public List<GradedNote> GradedNotes { get; set; } = new();

    [ApiDocs("Notes played that no expected note wanted, put with the mark nearest in time")]
    public List<PlayedNote> ExtraNotes { get; set; } = new();

    /// <summary>
    /// A mark with no graded notes is complete from the start, since All over an empty list is
    /// true.
    /// </summary>
    [NotMapped, JsonIgnore]
    public override bool IsComplete => GradedNotes.All(n => n.IsComplete);

    internal override IScoreComponent ScoreComponent => ExpectedMark;

    [NotMapped]
    public override List<PlayedNote> PlayedNotes => GradedNotes.Where(n => n.IsHit).Select(n => n.PlayedNote).Concat(ExtraNotes).Distinct().ToList();

    [NotMapped]
    public override List<IGradedObject> GradedChildren => GradedNotes.Cast<IGradedObject>().ToList();

    /// <summary>
    /// Score seconds of the mark's beat.
    /// </summary>
    internal decimal AttackTime { get; set; }

    public override void RollupChildren(IScoreTimeRange timeRange = null)
    {
        // Passes the extra-note count so notes played near this mark that matched nothing count
        // against it.
        Grading.Rollup(this, Grading.WithinRange(GradedChildren, timeRange), (uint)ExtraNotes.Count);
    }

    /// <summary>
    /// Only valid once ExpectedMark and each note's ExpectedNote are linked; the attempt calls it
    /// only then.
    /// </summary>
    internal void LoadTimes(ScorePart part)
    {
        AttackTime = BeatToTime.GetTimeOfBeatNumber(part, ExpectedMark.BeatNumber);
        GradedNotes.ForEach(n => n.LoadTimes(part));
    }

    /// <summary>
    /// Links the note back to this mark and rolls up at once, so the mark's counts include the
    /// extra note right away.
    /// </summary>
    internal void AddExtraNote(PlayedNote note)
    {
        ExtraNotes.Add(note);
        note.ExtraMark = this;
        note.ExtraMarkId = Id;
        RollupChildren();
    }
}
