namespace Veldetro.Core.Grading.Graded;

/// <summary>
/// Holds the grade an engraved concept shows (it may change while the concept is drawn).
/// </summary>
public abstract class GradedObjectContainer
{
    public abstract GradedObject GradedObject { get; }
}
