using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Text.Json.Serialization;
using IZ.Core;
using IZ.Core.Data;
using IZ.Core.Data.Attributes;
using Veldetro.Core.Grading.DrillDowns;
using Veldetro.Core.Grading.Gradings;
using Veldetro.Core.Grading.PracticePlanning;
using Veldetro.Core.Recording;
using Veldetro.Core.Skills.Levels;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Time;

namespace Veldetro.Core.Grading.Graded;

/// <summary>
/// One attempt at playing the beats of a score part: the tree of grades (staves, measures, marks, notes) and the live
/// grading that fills it, key by key (<see cref="AddPlayedNote"/>) and as time goes by (<see cref="UpdateCurrentBeatTime"/>),
/// or all at once from the notes played (<see cref="Grade"/>): the two give the same grade.
/// </summary>
[ApiDocs("One attempt at playing part of a score, graded")]
public class GradedAttempt : GradedObject, ICreatedAt
{
    private List<GradedMark> _marks;
    private List<GradedNote> _notes;
    private readonly HashSet<long> _checkedMeasures = new();
    private GradeTimer _timer;
    private GradeHint _hint;

    public GradedAttempt() : base(null, null, null)
    {
    }

    [OutputIgnore]
    public ScorePart ExpectedScorePart { get; set; }

    [MaxLength(16)]
    public string ExpectedScorePartId { get; set; }

    [OutputIgnore]
    public Score ExpectedScorePartScore { get; set; }

    [MaxLength(128)]
    public string ExpectedScorePartScoreId { get; set; }

    [ApiDocs("Minutes spent playing")]
    public double Minutes { get; set; }

    public List<GradedStaff> Staves { get; set; } = new();

    public List<UserScoreHistory> ScoreHistories { get; set; } = new();

    public DateTime CreatedAt { get; set; }

    [NotMapped, JsonIgnore]
    public BeatRange BeatRange => Options.BeatRange;

    [NotMapped, JsonIgnore]
    public MeasureRange MeasureRange => Options.MeasureRange;

    [NotMapped, JsonIgnore]
    public List<GradedMark> AllMarks => Staves.SelectMany(s => s.GradedMeasures).SelectMany(m => m.GradedMarks).ToList();

    [NotMapped]
    public override List<IGradedObject> GradedChildren => Staves.Cast<IGradedObject>().ToList();

    internal override IScoreComponent ScoreComponent => ExpectedScorePart;

    [NotMapped, JsonIgnore, Observable]
    public string Skill => SkillLevels.GetDescription(Options.Skill);

    [NotMapped, JsonIgnore, Observable]
    public GradingGroup Focus => Options.Focus;

    [NotMapped, JsonIgnore, Observable]
    public string Difficulty => ExpectedScorePart?.Difficulty.ToString();

    [NotMapped, JsonIgnore]
    public double DifficultyMult => Grading.GetDifficultyMult(Options);

    [NotMapped, JsonIgnore, Observable]
    public string KeyName => Staves.FirstOrDefault()?.GradedMeasures.FirstOrDefault()?.ExpectedMeasure?.KeySignature?.ToString();

    [NotMapped, JsonIgnore, Observable]
    public string SongGenre => ExpectedScorePartScore?.Genres.ToString();

    //- Live state -------------------

    [NotMapped, JsonIgnore]
    public GradeTimer Timer => _timer ??= new GradeTimer(this);

    [NotMapped, JsonIgnore]
    public GradeHint Hint => _hint ??= new GradeHint(this);

    /// <summary>
    /// Why the attempt was started (shown in logs).
    /// </summary>
    [NotMapped, JsonIgnore]
    public string Reason { get; set; }

    /// <summary>
    /// The drill-down this attempt plays (none for a normal attempt).
    /// </summary>
    [NotMapped, JsonIgnore]
    public DrillDown DrillDown { get; private set; }

    [NotMapped, JsonIgnore]
    public bool WaitForMe => Options.WaitForMe;

    /// <summary>
    /// Beats played before the attempt's first beat, to count the player in.
    /// </summary>
    [NotMapped, JsonIgnore]
    public long CountInBeats { get; private set; }

    /// <summary>
    /// Beats to draw ahead of the current one.
    /// </summary>
    [NotMapped, JsonIgnore]
    public long DrawBeatsAhead { get; private set; }

    [NotMapped, JsonIgnore]
    public IncrementalGrade LastGrade { get; private set; }

    [NotMapped, JsonIgnore]
    public int Streak { get; private set; }

    /// <summary>
    /// A drill-down found on a weak measure, waiting for the grader to start it.
    /// </summary>
    [NotMapped, JsonIgnore]
    internal DrillDown PendingDrillDown { get; private set; }

    [NotMapped, JsonIgnore]
    public bool HasPendingDrillDown => DrillDown == null && LastGrade?.DrillDown != null;

    [NotMapped, JsonIgnore]
    public bool IsTimePreRoll => Timer.CurrentBeat < Options.BeatStart;

    [NotMapped, JsonIgnore]
    public bool IsTimeComplete => Timer.CurrentBeat >= Options.BeatStop;

    [NotMapped, JsonIgnore]
    public bool IsAttemptComplete => OrderedNotes.All(n => n.IsComplete) && (WaitForMe || IsTimeComplete);

    [NotMapped, JsonIgnore]
    public override bool IsComplete => IsAttemptComplete;

    [NotMapped, JsonIgnore]
    public bool IsLevelUp => NoteCount > 0 && SkillLevels.GetOutcome(Score) == ScoringOutcome.LevelUp;

    [NotMapped, JsonIgnore]
    public bool IsLevelDown => NoteCount > 0 && SkillLevels.GetOutcome(Score) == ScoringOutcome.LevelDown;

    [NotMapped, JsonIgnore]
    public bool IsRepeat => NoteCount > 0 && SkillLevels.GetOutcome(Score) == ScoringOutcome.Repeat;

    [NotMapped, JsonIgnore]
    public string AttemptText => (DrillDown != null ? "Drill-Down, " : "") + SkillLevels.GetDescription(Options.Skill) +
                                 (Options.Speed > 0 ? $" at {Options.Speed}% speed" : "");

    [NotMapped, JsonIgnore]
    public string SubHeadingText => Options.MeasureStop > Options.MeasureStart
        ? $"Measures {Options.MeasureStart + 1} to {Options.MeasureStop + 1}"
        : $"Measure {Options.MeasureStart + 1}";

    /// <summary>
    /// The marks of every staff, in the order they are played.
    /// </summary>
    internal List<GradedMark> OrderedMarks => _marks ??= AllMarks.OrderBy(m => m.ExpectedMark?.BeatNumber ?? 0).ToList();

    private List<GradedNote> OrderedNotes => _notes ??= OrderedMarks.SelectMany(m => m.GradedNotes).OrderBy(n => n.ExpectedAttackTime).ToList();

    //- Loading -------------------

    /// <summary>
    /// Sets up the grades of the part's beats that the options play (their voices only; for a single-staff skill, the
    /// melody, else the voices of the first staff).
    /// </summary>
    public void LoadScorePartGrading(ScorePart part, GradingOptions options, DrillDown drillDown = null)
    {
        ExpectedScorePart = part;
        ExpectedScorePartId = part.Id;
        ExpectedScorePartScore = part.Score;
        ExpectedScorePartScoreId = part.ScoreId;
        Options = options;
        options.ScorePart = part;
        DrillDown = drillDown;
        CreatedAt = ZEnv.Now;
        if (!options.Voices.Any() && options.Skill.IsSingleStaff())
            options.Voices = part.MelodyVoices.Any()
                ? part.MelodyVoices
                : part.PrimaryStaff?.Measures.SelectMany(m => m.Marks).Select(m => m.Voice).Distinct().ToList() ?? new List<ushort>();

        Staves = part.Staves.Select(s => new GradedStaff(this, s)).ToList();
        _marks = null;
        _notes = null;
        foreach (var measure in Staves.SelectMany(s => s.GradedMeasures).Where(m => m.IsComplete))
            _checkedMeasures.Add(measure.MeasureIndex);

        var tempo = BeatToTime.GetTempoAtBeatNumber(part, options.BeatStart);
        var firstMeasure = part.Staves.FirstOrDefault()?.Measures
            .FirstOrDefault(m => m.BeatNumber <= options.BeatStart && options.BeatStart < m.BeatNumber + m.BeatDuration);
        CountInBeats = WaitForMe ? 0 : firstMeasure?.BeatDuration ?? tempo.MeasureBeatDuration;
        DrawBeatsAhead = 8L * Math.Max(1L, tempo.SingleBeatDuration);
        _timer = new GradeTimer(this);
        RollupRange();
        LastGrade = new IncrementalGrade(this);
    }

    /// <summary>
    /// Links a grade that came over the api to the part: the expected staves, measures, marks and notes by their ids.
    /// </summary>
    public void LoadExpectedParts(ScorePart part)
    {
        ExpectedScorePart = part;
        ExpectedScorePartScore = part.Score;
        if (Options != null)
            Options.ScorePart = part;
        foreach (var staff in Staves)
        {
            staff.Attempt = this;
            staff.ExpectedStaff = part.Staves.FirstOrDefault(s => s.Id == staff.StaffIndex);
            foreach (var measure in staff.GradedMeasures)
            {
                measure.Staff = staff;
                measure.ExpectedMeasure = staff.ExpectedStaff?.Measures.FirstOrDefault(m => m.Id == measure.MeasureIndex);
                foreach (var mark in measure.GradedMarks)
                {
                    mark.Measure = measure;
                    mark.ExpectedMark = measure.ExpectedMeasure?.Marks.FirstOrDefault(m => m.Id == mark.MarkIndex);
                    foreach (var note in mark.GradedNotes)
                    {
                        note.Mark = mark;
                        note.ExpectedNote = mark.ExpectedMark?.Notes.FirstOrDefault(n => n.Id == note.NoteIndex);
                    }

                    if (mark.ExpectedMark != null && mark.GradedNotes.All(n => n.ExpectedNote != null))
                        mark.LoadTimes(part);
                }
            }
        }

        _marks = null;
        _notes = null;
    }

    //- Grading -------------------

    /// <summary>
    /// Grades the notes played, all at once (as the server does with the notes a client sends).
    /// </summary>
    public void Grade(params PlayedNote[] notes)
    {
        foreach (var note in notes.OrderBy(n => n.TimeStart))
            AddPlayedNote(note, true);

        if (!WaitForMe)
        {
            var end = BeatToTime.GetTimeOfBeatNumber(ExpectedScorePart, Options.BeatStop);
            var lastWindow = OrderedNotes.Any() ? OrderedNotes.Max(n => n.WindowEnd) : end;
            var lastNote = notes.Any() ? notes.Max(n => n.TimeEnd ?? n.TimeStart) : end;
            UpdateCurrentBeatTime(Math.Max(Math.Max(end, lastWindow), lastNote) + 1);
        }

        OnEnding();
    }

    /// <summary>
    /// Grades a key going down (the note of an expected note of its pitch, else an extra note) or up (the release of the note it hit).
    /// </summary>
    public IncrementalGrade AddPlayedNote(PlayedNote note, bool pressed, params PlayedNote[] pressedNotes)
    {
        if (!pressed)
        {
            var released = note.GradedNote ?? OrderedNotes.FirstOrDefault(n => n.PlayedNote == note);
            if (released == null)
                return null;
            released.RollupChildren();
            RollupRange();
            return LastGrade = new IncrementalGrade(this, new[] { released.Mark });
        }

        GradedNote match;
        var missed = new List<GradedNote>();
        if (WaitForMe)
        {
            match = Timer.PossibleNotes.FirstOrDefault(n => n.Semitone == note.Semitone);
        }
        else
        {
            missed = MissNotesBefore(note.TimeStart);
            match = OrderedNotes
                .Where(n => !n.IsComplete && n.Semitone == note.Semitone && n.IsInWindow(note.TimeStart))
                .OrderBy(n => Math.Abs(n.ExpectedAttackTime - note.TimeStart))
                .FirstOrDefault();
        }

        IncrementalGrade grade;
        if (match != null)
        {
            Streak++;
            match.Hit(note, Streak);
            CheckDrillDown(match.Mark);
            grade = new IncrementalGrade(this, missed.Select(n => n.Mark).Append(match.Mark));
        }
        else
        {
            Streak = 0;
            var mark = GetMarkForExtraNote(note.TimeStart);
            grade = new IncrementalGrade(this, missed.Select(n => n.Mark).Append(mark));
            if (mark != null)
            {
                mark.AddExtraNote(note);
                grade.ExtraNotes[note] = mark;
                grade.MissedNotes.AddRange(mark.GradedNotes.Where(n => !n.IsHit));
            }

            Hint.AddExtraNote();
        }

        grade.MissedNotes.AddRange(missed);
        if (WaitForMe)
            Timer.UpdateWaiting();
        RollupRange();
        return LastGrade = grade;
    }

    /// <summary>
    /// Moves the attempt to the stream's time (score seconds): the notes whose window went by are missed.
    /// </summary>
    public IncrementalGrade UpdateCurrentBeatTime(decimal time)
    {
        var missed = MissNotesBefore(time);
        Timer.Update(time);
        if (!missed.Any())
            return null;
        RollupRange();
        var grade = new IncrementalGrade(this, missed.Select(n => n.Mark));
        grade.MissedNotes.AddRange(missed);
        return LastGrade = grade;
    }

    /// <summary>
    /// Marks missed the notes not hit whose window ended before the time.
    /// </summary>
    private List<GradedNote> MissNotesBefore(decimal time)
    {
        var missed = OrderedNotes.Where(n => !n.IsComplete && n.WindowEnd < time).ToList();
        if (!missed.Any())
            return missed;
        Streak = 0;
        foreach (var note in missed)
            note.Miss();
        foreach (var mark in missed.Select(n => n.Mark).Distinct())
            CheckDrillDown(mark);
        return missed;
    }

    /// <summary>
    /// The mark an extra note goes with: the next to play when waiting for the player, else the nearest in time.
    /// </summary>
    private GradedMark GetMarkForExtraNote(decimal time)
    {
        if (WaitForMe)
            return Timer.PendingMarks.Keys.FirstOrDefault() ?? OrderedMarks.LastOrDefault();
        return OrderedMarks.OrderBy(m => Math.Abs(m.AttackTime - time)).FirstOrDefault();
    }

    /// <summary>
    /// Once every staff's measure of the mark is done, a weak one (below the level-down score) gets a drill-down,
    /// unless this attempt is a drill-down, waits for the player, or already has one waiting.
    /// </summary>
    private void CheckDrillDown(GradedMark mark)
    {
        var index = mark.Measure.MeasureIndex;
        var measures = Staves.SelectMany(s => s.GradedMeasures).Where(m => m.MeasureIndex == index).ToList();
        if (_checkedMeasures.Contains(index) || !measures.All(m => m.IsComplete))
            return;
        _checkedMeasures.Add(index);
        measures.ForEach(m => m.RollupRange());
        var weak = measures.FirstOrDefault(m => m.NoteCount > 0 && m.Score < SkillLevels.LevelDownScore);
        if (weak == null || DrillDown != null || WaitForMe || PendingDrillDown != null)
            return;
        PendingDrillDown = DrillDown.ForMeasure(this, weak);
        Log.Information("[GRADE] drill-down on measure {measure} (score {score}): {dd}", index, weak.Score, PendingDrillDown);
    }

    /// <summary>
    /// The attempt ends (complete, or stopped for a drill-down): its grades are rolled up.
    /// </summary>
    public void OnEnding()
    {
        RollupRange();
    }

    /// <summary>
    /// Drops the grades of the measures an attempt stopped early never reached (from the first measure not done),
    /// and ends the options there, so that the grade (and the server's) is about what was played.
    /// </summary>
    public void RemoveExtraGrades()
    {
        var open = Staves.SelectMany(s => s.GradedMeasures)
            .Where(m => !m.IsComplete && m.ExpectedMeasure != null)
            .OrderBy(m => m.ExpectedMeasure.BeatNumber)
            .FirstOrDefault();
        if (open == null || open.ExpectedMeasure.BeatNumber <= Options.BeatStart)
            return;

        var cut = open.ExpectedMeasure.BeatNumber;
        foreach (var staff in Staves)
            staff.GradedMeasures.RemoveAll(m => m.ExpectedMeasure != null && m.ExpectedMeasure.BeatNumber >= cut);
        Options.BeatStop = cut;
        Options.MeasureStop = open.MeasureIndex - 1;
        _marks = null;
        _notes = null;
        RollupRange();
    }

    public override string ToString() =>
        $"<GradedAttempt#{Id} {Options} score={Score} acc={Accuracy} time={Timing} hit={NotesHit}/{NoteCount} extra={NotesExtra} pts={Points} />";
}
