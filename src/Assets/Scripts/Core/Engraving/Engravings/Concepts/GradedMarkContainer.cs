/*
 * Holds a GradedMark and hands it to the base container through the GradedObject override.
 */
using Veldetro.Core.Grading.Graded;

namespace Veldetro.Core.Engraving.Engravings.Concepts
{
    class GradedMarkContainer : GradedObjectContainer
    {
        public GradedMark Grade { get; set; }
        public override GradedObject GradedObject => Grade;
    }
}
