/*
 * Shows a lesson's progress as a fixed row of seven step markers, one controller per
 * `step1`..`step7` element. The owning lesson controller sets `Lesson` and the user's progress as
 * `ItemData`. Clicks on markers are forwarded through `OnClickedLessonStep`. The bar is hidden
 * whenever either value is missing.
 */
using System.Collections.Generic;
using IZ.Core.Contexts;
using Lib.Behaviours;
using Lib.UI;
using Veldetro.Core.Lessons;
using UnityEngine.Events;
using UnityEngine.UIElements;

namespace Pages.Lessons
{
    public class LessonProgressBarController : TuneUiItemController<LessonProgress>
    {
        public Lesson Lesson { get; set; }

        private readonly VisualElement _bar;

        /// <summary>
        /// Matches the number of `stepN` elements queried in the constructor; steps beyond this
        /// count get no marker.
        /// </summary>
        private const int numSteps = 7;
        private readonly List<LessonProgressBarStepController> _stepControllers = new();

        public UnityEvent<LessonStep> OnClickedLessonStep = new();

        public LessonProgressBarController(IZContext context, VisualElement root)
            : base(context, root)
        {
            _bar = Q<VisualElement>("bar");

            for (int i = 1; i <= numSteps; i++)
            {
                _stepControllers.Add(new LessonProgressBarStepController(this,
                    Q<VisualElement>($"step{i}")));
            }
        }

        public override void RenderData()
        {
            base.RenderData();

            if (ItemData == null || Lesson == null)
            {
                _bar.SetDisplayVisible(false);
                return;
            }

            for (int i = 0; i < numSteps; i++)
            {
                // Markers are classified by position against `CurrentStepOrder`. With order 2,
                // markers 0 and 1 are complete, marker 2 is current and later markers are
                // upcoming. Markers past the lesson's step count get null data and are hidden.
                _stepControllers[i].IsCurrent = i == ItemData?.CurrentStepOrder;
                _stepControllers[i].IsComplete = i < ItemData?.CurrentStepOrder;

                if (i < Lesson.Steps.Count)
                {
                    _stepControllers[i].ItemData = Lesson.Steps[i];
                }
                else
                {
                    _stepControllers[i].ItemData = null;
                }
            }

            _bar.SetDisplayVisible(true);
        }
    }
}
