using IZ.Core.Contexts;
using Lib.Behaviours;
using UnityEngine.UIElements;

namespace Pages.Lessons
{
    /// <summary>The panel of a lesson's view shown once the lesson is complete.</summary>
    public class LessonCompleteController : TuneUiController
    {
        public LessonCompleteController(IZContext context, VisualElement root) : base(context, root)
        {
        }
    }
}
