/*
 * Grades one expected note. On construction it takes context and options from its mark and,
 * through the part's tempo map, computes the note's attack and release times and a hit window of
 * half a beat either side of its beat. Hit records the played note and links it back, while Miss
 * only marks the note as judged. Both then set NoteCount to 1, which IsComplete and IsMissed read,
 * and call RollupChildren to derive accuracy, timing, dynamics, score and points from this single
 * note.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Text.Json.Serialization;
using IZ.Core.Data;
using IZ.Core.Data.Attributes;
using Veldetro.Core.Recording;
using Veldetro.Core.Skills.Levels;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Songs.Scores.Notations;
using Veldetro.Core.Time;

namespace Veldetro.Core.Grading.Graded;

[ApiDocs("The grade of one expected note: the note played for it, if any, and how well")]
public class GradedNote : GradedObject
{
    public GradedNote() : base(null, null, null)
    {
    }

    internal GradedNote(GradedMark mark, Note note) : base(mark.Context, mark.Options, CreateChildId(mark.Id, note.Id.ToString()))
    {
        Mark = mark;
        MarkId = mark.Id;
        ExpectedNote = note;
        NoteIndex = note.Id;
        // The part is reached through mark.Measure.Staff.Attempt, so the mark must already hang
        // under a measure, a staff and an attempt.
        LoadTimes(mark.Measure.Staff.Attempt.ExpectedScorePart);
    }

    [OutputIgnore]
    public Note ExpectedNote { get; set; }

    [ApiDocs("Id of the expected note")]
    public long NoteIndex { get; set; }

    [MaxLength(255), ForeignKey(nameof(Mark))]
    public string MarkId { get; set; }

    public GradedMark Mark { get; set; }

    [ApiDocs("The note played for it (none while not hit)")]
    public PlayedNote PlayedNote { get; set; }

    [ApiDocs("Notes hit in a row, this one included")]
    public int Streak { get; set; }

    [NotMapped, JsonIgnore, Observable]
    public string NoteId => ExpectedNote?.GetScoreUuid();

    [NotMapped, JsonIgnore]
    public bool IsHit => PlayedNote != null;

    [NotMapped, JsonIgnore]
    public bool IsMissed => NoteCount > 0 && PlayedNote == null;

    /// <summary>
    /// Judged: hit, or missed once its time went by.
    /// </summary>
    [NotMapped, JsonIgnore]
    public override bool IsComplete => NoteCount > 0;

    [NotMapped, JsonIgnore, ApiDocs("Score seconds at which the note should be pressed")]
    public decimal ExpectedAttackTime { get; private set; }

    [NotMapped, JsonIgnore, ApiDocs("Score seconds at which the note (with its tied notes) should be released")]
    public decimal ExpectedReleaseTime { get; private set; }

    /// <summary>
    /// Score seconds in which a press of the pitch hits the note: half a beat either side of its time.
    /// </summary>
    internal decimal WindowStart { get; private set; }

    internal decimal WindowEnd { get; private set; }

    internal int Semitone => ExpectedNote.Pitch.ToSemitoneNumber();

    internal override IScoreComponent ScoreComponent => ExpectedNote;

    [NotMapped]
    public override List<PlayedNote> PlayedNotes => PlayedNote == null ? new List<PlayedNote>() : new List<PlayedNote> { PlayedNote };

    [NotMapped]
    public override List<IGradedObject> GradedChildren => new();

    internal void LoadTimes(ScorePart part)
    {
        var note = ExpectedNote;
        // When the note has a TieEndNote, the release time is taken at the end of that note, so a
        // tied chain is held until its last note ends.
        var last = note.TieEndNote ?? note;
        // Integer halving, raised to at least 1: a SingleBeatDuration of 480 gives 240, and one of
        // 1 (which halves to 0) gives 1, so the window never has zero width in beats.
        var halfBeat = Math.Max(1L, BeatToTime.GetTempoAtBeatNumber(part, note.BeatNumber).SingleBeatDuration / 2);
        ExpectedAttackTime = BeatToTime.GetTimeOfBeatNumber(part, note.BeatNumber);
        ExpectedReleaseTime = BeatToTime.GetTimeOfBeatNumber(part, last.BeatNumber + last.BeatDuration);
        // Each edge is converted from beats to seconds on its own, so across a tempo change the
        // two sides can differ in seconds; GetTimingScore scales each side by its own width.
        WindowStart = BeatToTime.GetTimeOfBeatNumber(part, note.BeatNumber - halfBeat);
        WindowEnd = BeatToTime.GetTimeOfBeatNumber(part, note.BeatNumber + halfBeat);
    }

    /// <summary>
    /// Both ends are inclusive.
    /// </summary>
    internal bool IsInWindow(decimal time) => WindowStart <= time && time <= WindowEnd;

    /// <summary>
    /// Clears the played note's extra-mark link so that it points only to this note. Streak is
    /// stored before the rollup because Points reads it.
    /// </summary>
    internal void Hit(PlayedNote played, int streak)
    {
        PlayedNote = played;
        played.GradedNote = this;
        played.GradedNoteId = Id;
        played.ExtraMark = null;
        played.ExtraMarkId = null;
        Streak = streak;
        // Must be set before RollupChildren, which grades nothing while NoteCount is 0.
        NoteCount = 1;
        RollupChildren();
    }

    internal void Miss()
    {
        NoteCount = 1;
        RollupChildren();
    }

    /// <summary>
    /// A note has no children: its grade comes from the note played for it.
    /// </summary>
    public override void RollupChildren(IScoreTimeRange timeRange = null)
    {
        var hit = NoteCount > 0 && PlayedNote != null;
        var waitForMe = Options?.WaitForMe ?? false;
        var tempo = Options?.TempoMultiplier ?? 1m;
        NotesHit = hit ? 1u : 0u;
        NotesExtra = 0;
        Accuracy = hit ? Grading.FullScore : (short)0;
        // Offsets are divided by TempoMultiplier: at Speed 50 the multiplier is 0.5, so a press
        // 0.2 score seconds late is stored as 0.4. In wait-for-me mode there is no clock to
        // compare against, so the offsets stay 0.
        TimingAttack = hit && !waitForMe ? (PlayedNote.TimeStart - ExpectedAttackTime) / tempo : 0;
        // Stays 0 while the key is still held (TimeEnd null).
        TimingRelease = hit && !waitForMe && PlayedNote.TimeEnd != null ? (PlayedNote.TimeEnd.Value - ExpectedReleaseTime) / tempo : 0;
        Timing = !hit ? (short)0 : waitForMe ? Grading.FullScore : GetTimingScore(PlayedNote.TimeStart);
        Dynamics = hit && (Options?.Skill.AreDynamicsEnabled() ?? false) ? GetDynamicsScore(PlayedNote.Velocity) : (short)0;
        Score = hit ? Grading.GetScore(Options, Accuracy, Timing, Dynamics) : (short)0;
        // Math.Min(Streak, 40) / 10 is integer division, so the streak multiplier steps from 1 to
        // 5. Example: Score 8000, Streak 25 and Speed 100 give 80 × (1 + 2) × 1.0 = 240 points.
        Points = hit ? (ulong)Math.Round(Score / 100m * (1 + Math.Min(Streak, 40) / 10) * (decimal)Grading.GetDifficultyMult(Options)) : 0;
    }

    /// <summary>
    /// Full marks on time, falling to none at the edge of the window.
    /// </summary>
    private short GetTimingScore(decimal pressedAt)
    {
        var off = pressedAt - ExpectedAttackTime;
        // Lateness is measured against the window's late side and earliness against its early
        // side.
        var edge = off < 0 ? ExpectedAttackTime - WindowStart : WindowEnd - ExpectedAttackTime;
        // A side of zero width gives full marks.
        if (edge <= 0)
            return Grading.FullScore;
        // Example: attack 10.0, window end 10.25, pressed at 10.1 gives off 0.1 and edge 0.25, so
        // 10000 × (1 − 0.4) = 6000. Presses beyond the edge clamp to 0.
        return (short)Math.Clamp(Grading.FullScore * (1 - Math.Abs(off) / edge), 0, Grading.FullScore);
    }

    private short GetDynamicsScore(ushort velocity)
    {
        var expected = GetExpectedVelocity(Mark?.ExpectedMark?.Dynamics ?? DynamicSymbol.None);
        // Without a dynamic marking on the mark, any velocity gets full marks.
        if (expected == null)
            return Grading.FullScore;
        // Each velocity step away from the expected value costs FullScore/64: expected 96 and
        // played 80 loses 16 × 10000 / 64 = 2500, giving 7500. A gap of 64 or more scores 0.
        return (short)Math.Clamp(Grading.FullScore - Math.Abs(velocity - expected.Value) * Grading.FullScore / 64, 0, Grading.FullScore);
    }

    /// <summary>
    /// The MIDI velocity a dynamic marking asks for: more f louder, more p softer, m (mezzo) half a step from the middle.
    /// </summary>
    internal static int? GetExpectedVelocity(DynamicSymbol dynamics)
    {
        if (dynamics == DynamicSymbol.None)
            return null;
        // When the value prints as several comma-separated names, only the first is used.
        var name = dynamics.ToString().Split(',')[0].Trim().ToLowerInvariant();
        var p = name.Count(c => c == 'p');
        var f = name.Count(c => c == 'f');
        // The result is 80 + level × 16, clamped to 16..127: a name like "ff" gives level 2 and
        // 112, "mp" gives −0.5 and 72, and a name with four f's would give 144, clamped to 127.
        var level = name.StartsWith("m") ? (p > 0 ? -0.5 : 0.5) : f - p;
        return Math.Clamp((int)(80 + level * 16), 16, 127);
    }

    public override string ToString() =>
        $"<GradedNote#{Id} {ExpectedNote?.Pitch} hit={IsHit} missed={IsMissed} attack={TimingAttack} score={Score} />";
}
