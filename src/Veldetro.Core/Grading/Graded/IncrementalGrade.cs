using System.Collections.Generic;
using System.Linq;
using Veldetro.Core.Grading.DrillDowns;
using Veldetro.Core.Recording;

namespace Veldetro.Core.Grading.Graded;

/// <summary>
/// What one step of live grading changed (a key pressed or released, or time going by): the beats to redraw,
/// the notes missed, the extra notes played, the streak and a drill-down waiting to start.
/// </summary>
public class IncrementalGrade
{
    internal IncrementalGrade(GradedAttempt attempt, IEnumerable<GradedMark> marks = null)
    {
        Attempt = attempt;
        Streak = attempt.Streak;
        DrillDown = attempt.PendingDrillDown;
        var list = marks?.Where(m => m?.ExpectedMark != null).ToList() ?? new List<GradedMark>();
        BeatNumber = list.Any() ? list.Min(m => m.ExpectedMark.BeatNumber) : -1;
        BeatEnd = list.Any() ? list.Max(m => m.ExpectedMark.BeatNumber + m.ExpectedMark.BeatDuration) : -1;
    }

    public GradedAttempt Attempt { get; }

    /// <summary>
    /// First beat the grade changed (-1 for none).
    /// </summary>
    public long BeatNumber { get; }

    /// <summary>
    /// Beat after the last one the grade changed (-1 for none).
    /// </summary>
    public long BeatEnd { get; }

    /// <summary>
    /// Notes played that no expected note wanted, with the mark each was put with.
    /// </summary>
    public Dictionary<PlayedNote, GradedMark> ExtraNotes { get; } = new();

    /// <summary>
    /// Expected notes that went unplayed (or, with an extra note, those it could have been meant for).
    /// </summary>
    public List<GradedNote> MissedNotes { get; } = new();

    public int Streak { get; }

    public DrillDown DrillDown { get; }

    public GradeHint Hint => Attempt.Hint;

    public override string ToString() =>
        $"<IncrementalGrade beats {BeatNumber}-{BeatEnd} streak={Streak} missed={MissedNotes.Count} extra={ExtraNotes.Count} dd={DrillDown} />";
}
