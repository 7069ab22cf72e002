/*
 * Base of every stored grade: each level of the tree holds the same counts and basis-point scores,
 * and its values are refreshed from its children. RollupRange walks depth-first to the leaves,
 * then each level calls RollupChildren, which hands its children (filtered by Grading.WithinRange
 * when a time range is given) to Grading.Rollup. PlayedNotes is gathered the same way, as the
 * distinct notes of all children.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Text.Json.Serialization;
using IZ.Core.Contexts;
using IZ.Core.Data;
using IZ.Core.Data.Attributes;
using Veldetro.Core.Grading.Gradings;
using Veldetro.Core.Recording;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Time;

namespace Veldetro.Core.Grading.Graded;

/// <summary>
/// A stored grade: the counts and scores of <see cref="IGradedObject"/>, rolled up from its children.
/// </summary>
public abstract class GradedBase : ModelId, IGradedObject
{
    /// <summary>
    /// Context and id go to ModelId; the options are not mapped, so a loaded grade has none until
    /// they are set again.
    /// </summary>
    protected GradedBase(IZContext context, GradingOptions options, string id) : base(context, id)
    {
        Options = options;
    }

    [NotMapped]
    public GradingOptions Options { get; set; }

    [ApiDocs("Points earned (hit notes, more on a streak)")]
    public ulong Points { get; set; }

    [ApiDocs("Basis points (0..10000)")]
    public short Score { get; set; }

    [ApiDocs("Basis points (0..10000) of the notes hit, less the extra notes")]
    public short Accuracy { get; set; }

    [ApiDocs("Basis points (0..10000) of how close to their time the notes were hit")]
    public short Timing { get; set; }

    [ApiDocs("Basis points (0..10000) of how close to the marked dynamics the notes were played")]
    public short Dynamics { get; set; }

    [ApiDocs("Mean seconds late (positive) or early (negative) the notes were pressed")]
    public decimal TimingAttack { get; set; }

    [ApiDocs("Mean seconds late (positive) or early (negative) the notes were released")]
    public decimal TimingRelease { get; set; }

    public uint NotesHit { get; set; }

    public uint NoteCount { get; set; }

    public uint NotesExtra { get; set; }

    /// <summary>
    /// Clamped at 0 because the counts are unsigned: with NotesHit 5 and NoteCount 3, plain
    /// subtraction would wrap to a huge number instead of giving 0.
    /// </summary>
    [NotMapped, JsonIgnore]
    public uint NotesMissed => NoteCount > NotesHit ? NoteCount - NotesHit : 0;

    /// <summary>
    /// Distinct keeps one copy of a played note that more than one child reports.
    /// </summary>
    [NotMapped]
    public virtual List<PlayedNote> PlayedNotes => GradedChildren.SelectMany(c => c.PlayedNotes).Distinct().ToList();

    [NotMapped]
    public abstract List<IGradedObject> GradedChildren { get; }

    /// <summary>
    /// The part of the score this grade is about.
    /// </summary>
    internal abstract IScoreComponent ScoreComponent { get; }

    /// <summary>
    /// Rolls up only this level from the children's current values, so stale children give a stale
    /// result; use RollupRange to refresh the whole tree.
    /// </summary>
    public virtual void RollupChildren(IScoreTimeRange timeRange = null)
    {
        Grading.Rollup(this, Grading.WithinRange(GradedChildren, timeRange));
    }

    /// <summary>
    /// Rolls up the whole tree below this grade, then this grade.
    /// </summary>
    public virtual void RollupRange(IScoreTimeRange timeRange = null)
    {
        // Children are rolled up first, so this level sums fresh values; only children that are
        // GradedBase are recursed into.
        foreach (var child in GradedChildren.OfType<GradedBase>())
        {
            child.RollupRange(timeRange);
        }

        RollupChildren(timeRange);
    }

    public override string ToString() =>
        $"<{GetType().Name}#{Id} score={Score} acc={Accuracy} time={Timing} hit={NotesHit}/{NoteCount} extra={NotesExtra} pts={Points} />";
}
