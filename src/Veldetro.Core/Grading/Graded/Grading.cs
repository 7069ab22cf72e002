using System;
using System.Collections.Generic;
using System.Linq;
using Veldetro.Core.Grading.Gradings;
using Veldetro.Core.Recording;
using Veldetro.Core.Skills.Levels;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Songs.Scores.Playables;
using Veldetro.Core.Time;

namespace Veldetro.Core.Grading.Graded;

/// <summary>
/// The rules that turn counts into scores (basis points), and comparisons of grades.
/// </summary>
public static class Grading
{
    public const short FullScore = 10000;

    /// <summary>
    /// Accuracy: the notes hit out of the notes expected plus the extra notes played.
    /// </summary>
    public static short GetAccuracy(uint notesHit, uint noteCount, uint notesExtra)
        => noteCount + notesExtra == 0 ? FullScore : (short)(notesHit * (long)FullScore / (noteCount + notesExtra));

    /// <summary>
    /// The overall score: accuracy alone when the player sets the pace; else accuracy and timing, and dynamics when the skill grades them.
    /// </summary>
    public static short GetScore(GradingOptions options, short accuracy, short timing, short dynamics)
    {
        if (options?.WaitForMe ?? false)
            return accuracy;
        if (options?.Skill.AreDynamicsEnabled() ?? false)
            return (short)((5 * accuracy + 3 * timing + 2 * dynamics) / 10);
        return (short)((6 * accuracy + 4 * timing) / 10);
    }

    /// <summary>
    /// How much a note is worth at these options: the share of the written tempo played, half when waiting for the player.
    /// </summary>
    public static double GetDifficultyMult(GradingOptions options)
        => options == null || options.WaitForMe ? 0.5 : options.Speed / 100.0;

    /// <summary>
    /// Sets the target's grade from its children: counts and points add up, timing and dynamics are means over the hit notes.
    /// </summary>
    public static void Rollup(IGradedObject target, IEnumerable<IGradedObject> children, uint extraNotes = 0)
    {
        var list = children.ToList();
        target.NoteCount = (uint)list.Sum(c => (long)c.NoteCount);
        target.NotesHit = (uint)list.Sum(c => (long)c.NotesHit);
        target.NotesExtra = (uint)list.Sum(c => (long)c.NotesExtra) + extraNotes;
        target.Points = list.Aggregate(0UL, (sum, c) => sum + c.Points);

        var hit = target.NotesHit;
        var none = target.NoteCount == 0 ? FullScore : (short)0;
        target.TimingAttack = hit == 0 ? 0 : list.Sum(c => c.TimingAttack * c.NotesHit) / hit;
        target.TimingRelease = hit == 0 ? 0 : list.Sum(c => c.TimingRelease * c.NotesHit) / hit;
        target.Timing = hit == 0 ? none : (short)(list.Sum(c => (long)c.Timing * c.NotesHit) / hit);
        target.Dynamics = hit == 0 ? none : (short)(list.Sum(c => (long)c.Dynamics * c.NotesHit) / hit);
        target.Accuracy = GetAccuracy(target.NotesHit, target.NoteCount, target.NotesExtra);
        target.Score = GetScore(target.Options, target.Accuracy, target.Timing, target.Dynamics);
    }

    /// <summary>
    /// The children whose part of the score overlaps the range (all of them without a range).
    /// </summary>
    internal static IEnumerable<IGradedObject> WithinRange(IEnumerable<IGradedObject> children, IScoreTimeRange timeRange)
        => timeRange == null
            ? children
            : children.Where(c => c is not GradedBase { ScoreComponent: { } sc } || sc.OverlapsWithBeatRange(timeRange));

    /// <summary>
    /// The playable of the part with the id: the part itself, one of its segments or one of their chunks.
    /// </summary>
    public static IAmPlayable FindPlayable(ScorePart part, string playableId)
    {
        if (playableId == null || part.PlayableId == playableId)
            return part;
        foreach (var segment in part.Segments)
        {
            if (segment.PlayableId == playableId)
                return segment;
            var chunk = segment.Chunks.FirstOrDefault(c => c.PlayableId == playableId);
            if (chunk != null)
                return chunk;
        }

        return null;
    }

    /// <summary>
    /// Seconds between the first press and the last release, at the real (not the score's) pace.
    /// </summary>
    public static decimal GetSecondsPlayed(IEnumerable<PlayedNote> notes, int speed)
    {
        var list = notes.ToList();
        if (!list.Any())
            return 0;
        var seconds = list.Max(n => n.TimeEnd ?? n.TimeStart) - list.Min(n => n.TimeStart);
        return speed > 0 ? seconds * 100 / speed : seconds;
    }

    public static decimal GetSecondsPlayed(this GradedAttempt attempt) => GetSecondsPlayed(attempt.PlayedNotes, attempt.Options.Speed);

    public static bool EqualGrade(IGradedObject a, IGradedObject b) => !Diff(a, b).Any();

    /// <summary>
    /// The grade fields that differ: name, then "a -> b".
    /// </summary>
    public static Dictionary<string, string> Diff(IGradedObject a, IGradedObject b)
    {
        var diff = new Dictionary<string, string>();

        void Compare<T>(string name, T x, T y)
        {
            if (!EqualityComparer<T>.Default.Equals(x, y))
                diff[name] = $"{x} -> {y}";
        }

        Compare(nameof(IGradedObject.Score), a.Score, b.Score);
        Compare(nameof(IGradedObject.Accuracy), a.Accuracy, b.Accuracy);
        Compare(nameof(IGradedObject.Timing), a.Timing, b.Timing);
        Compare(nameof(IGradedObject.Dynamics), a.Dynamics, b.Dynamics);
        Compare(nameof(IGradedObject.TimingAttack), a.TimingAttack, b.TimingAttack);
        Compare(nameof(IGradedObject.TimingRelease), a.TimingRelease, b.TimingRelease);
        Compare(nameof(IGradedObject.NotesHit), a.NotesHit, b.NotesHit);
        Compare(nameof(IGradedObject.NoteCount), a.NoteCount, b.NoteCount);
        Compare(nameof(IGradedObject.NotesExtra), a.NotesExtra, b.NotesExtra);
        Compare(nameof(IGradedObject.Points), a.Points, b.Points);
        return diff;
    }
}
