using IZ.Core.Contexts;
using Lib.Behaviours;
using UnityEngine.UIElements;

namespace Pages.Lessons
{
    /// <summary>The panel of a lesson's view shown while a step's challenge is played.</summary>
    public class LessonChallengeController : TuneUiController
    {
        public LessonChallengeController(IZContext context, VisualElement root) : base(context, root)
        {
        }
    }
}
