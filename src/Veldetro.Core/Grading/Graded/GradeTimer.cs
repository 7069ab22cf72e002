using System;
using System.Collections.Generic;
using System.Linq;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Songs.Scores.Changes;
using Veldetro.Core.Songs.Scores.Signatures;
using Veldetro.Core.Time;

namespace Veldetro.Core.Grading.Graded;

/// <summary>
/// Where an attempt is in the score: the time and beat the stream has reached (or, waiting for the player,
/// the beat of the next notes to play), and what is to be played there.
/// </summary>
public class GradeTimer
{
    private readonly GradedAttempt _attempt;

    internal GradeTimer(GradedAttempt attempt)
    {
        _attempt = attempt;
        CurrentBeat = attempt.Options.BeatStart - attempt.CountInBeats;
        CurrentTime = BeatToTime.GetTimeOfBeatNumber(Part, attempt.Options.BeatStart) - BeatToTime.GetTimeOfBeatNumber(Part, attempt.CountInBeats);
        if (attempt.WaitForMe)
            UpdateWaiting();
    }

    private ScorePart Part => _attempt.ExpectedScorePart;

    private long BeatStart => _attempt.Options.BeatStart;

    private long BeatStop => _attempt.Options.BeatStop;

    /// <summary>
    /// Score seconds.
    /// </summary>
    public decimal CurrentTime { get; private set; }

    public long CurrentBeat { get; private set; }

    /// <summary>
    /// The current beat, within the attempt's beats.
    /// </summary>
    public long CurrentBeatBounded => Math.Clamp(CurrentBeat, BeatStart, Math.Max(BeatStart, BeatStop - 1));

    public ScoreTempo CurrentTempo => BeatToTime.GetTempoAtBeatNumber(Part, CurrentBeatBounded);

    /// <summary>
    /// Which beat of its measure (or of the count-in) the current beat is, from 0.
    /// </summary>
    public int CurrentBeatIndex
    {
        get
        {
            var divisions = Math.Max(1L, CurrentTempo.SingleBeatDuration);
            if (CurrentBeat < BeatStart)
                return (int)(Math.Max(0L, CurrentBeat - (BeatStart - _attempt.CountInBeats)) / divisions);
            var measure = CurrentMeasures.FirstOrDefault();
            return measure == null ? 0 : (int)((CurrentBeatBounded - measure.ExpectedMeasure.BeatNumber) / divisions);
        }
    }

    /// <summary>
    /// The graded measure of each staff at the current beat.
    /// </summary>
    public List<GradedMeasure> CurrentMeasures => _attempt.Staves
        .Select(s => s.GradedMeasures.FirstOrDefault(m => m.ExpectedMeasure != null && m.ExpectedMeasure.ContainsBeatNumber(CurrentBeatBounded)))
        .Where(m => m != null).ToList();

    public KeySignature CurrentKeySignature => CurrentMeasures.FirstOrDefault()?.ExpectedMeasure.KeySignature
                                               ?? Part.GetKeySignature(CurrentBeatBounded);

    /// <summary>
    /// The marks to be played now, each with its notes not played yet: waiting for the player, the marks of the
    /// next beat with notes left; else the marks with a note whose time window holds the current time.
    /// </summary>
    public Dictionary<GradedMark, List<GradedNote>> PendingMarks
    {
        get
        {
            var open = _attempt.OrderedMarks.Where(m => !m.IsComplete);
            if (_attempt.WaitForMe)
            {
                var first = open.FirstOrDefault();
                open = first == null ? Enumerable.Empty<GradedMark>() : open.Where(m => m.ExpectedMark.BeatNumber == first.ExpectedMark.BeatNumber);
                return open.ToDictionary(m => m, m => m.GradedNotes.Where(n => !n.IsComplete).ToList());
            }

            return open
                .Select(m => (m, notes: m.GradedNotes.Where(n => !n.IsComplete && n.IsInWindow(CurrentTime)).ToList()))
                .Where(p => p.notes.Any())
                .ToDictionary(p => p.m, p => p.notes);
        }
    }

    /// <summary>
    /// The notes that may be played now.
    /// </summary>
    public List<GradedNote> PossibleNotes => PendingMarks.Values.SelectMany(n => n).ToList();

    /// <summary>
    /// Moves to the stream's time (score seconds).
    /// </summary>
    internal void Update(decimal time)
    {
        CurrentTime = time;
        CurrentBeat = BeatToTime.GetBeatNumberAtTime(Part, time);
    }

    /// <summary>
    /// Moves to the beat of the next notes to play (the end when none are left).
    /// </summary>
    internal void UpdateWaiting()
    {
        var next = _attempt.OrderedMarks.FirstOrDefault(m => !m.IsComplete);
        CurrentBeat = next?.ExpectedMark.BeatNumber ?? BeatStop;
        CurrentTime = BeatToTime.GetTimeOfBeatNumber(Part, CurrentBeat);
    }

    public override string ToString() => $"<GradeTimer beat={CurrentBeat} time={CurrentTime} />";
}
