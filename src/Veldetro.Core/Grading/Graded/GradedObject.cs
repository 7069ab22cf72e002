using IZ.Core.Contexts;
using Veldetro.Core.Grading.Gradings;

namespace Veldetro.Core.Grading.Graded;

/// <summary>
/// A grade in the tree of an attempt (the attempt, a staff, a measure, a mark, a note), which engraving colours by.
/// </summary>
public abstract class GradedObject : GradedBase
{
    protected GradedObject(IZContext context, GradingOptions options, string id) : base(context, options, id)
    {
    }

    /// <summary>
    /// Whether nothing more is expected of it (every note hit or missed).
    /// </summary>
    public abstract bool IsComplete { get; }
}
