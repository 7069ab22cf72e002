using System.Collections.Generic;
using Veldetro.Core.Grading.Gradings;
using Veldetro.Core.Recording;
using Veldetro.Core.Time;

namespace Veldetro.Core.Grading.Graded;

/// <summary>
/// Something graded: counts of notes, and scores in basis points (0..10000) rolled up from its children.
/// </summary>
public interface IGradedObject
{
    GradingOptions Options { get; }

    ulong Points { get; set; }

    /// <summary>
    /// Overall score (basis points) from accuracy, timing and (when the skill grades them) dynamics.
    /// </summary>
    short Score { get; set; }

    short Accuracy { get; set; }

    short Timing { get; set; }

    short Dynamics { get; set; }

    /// <summary>
    /// Mean seconds the hit notes were pressed after (positive, late) or before (negative, early) their time.
    /// </summary>
    decimal TimingAttack { get; set; }

    /// <summary>
    /// Mean seconds the hit notes were released after (positive) or before (negative) their end.
    /// </summary>
    decimal TimingRelease { get; set; }

    uint NotesHit { get; set; }

    uint NoteCount { get; set; }

    uint NotesExtra { get; set; }

    List<PlayedNote> PlayedNotes { get; }

    List<IGradedObject> GradedChildren { get; }

    /// <summary>
    /// Sets this object's grade from its children's (those within the range, when one is given).
    /// </summary>
    void RollupChildren(IScoreTimeRange timeRange = null);
}
