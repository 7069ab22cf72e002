/*
 * Drives one marker in the lesson progress bar. It raises the bar's `OnClickedLessonStep` event
 * directly for complete or current steps, and only after a yes/no popup for later steps.
 * `IsComplete` and `IsCurrent` are set by the bar before each render and choose the marker's style
 * class.
 */
using System;
using Cysharp.Threading.Tasks;
using Lib.Behaviours;
using Lib.UI;
using Veldetro.Core.Lessons;
using UnityEngine.UIElements;

namespace Pages.Lessons
{
    public class LessonProgressBarStepController : TuneUiItemController<LessonStep>
    {
        private LessonProgressBarController _progressBarController;

        public LessonProgressBarStepController(LessonProgressBarController context, VisualElement root)
            : base(context.Context, root)
        {
            _progressBarController = context;
            AddButtonCallback(Q<Button>("challenge"), OnClicked);
        }

        private void OnClicked()
        {
            if (ItemData == null)
            {
                return;
            }

            // Complete and current steps open without confirmation; any later step asks first.
            if (IsComplete || IsCurrent)
            {
                _progressBarController.OnClickedLessonStep.Invoke(ItemData);
                return;
            }

            ShowSkipAhead().Forget();
        }

        private async UniTask ShowSkipAhead()
        {
            // `Order` is zero-based here, so the popup shows it plus one; for example, order 3
            // reads as Lesson 4.
            bool doSkipAhead = await Tune.AppFlow.Popups.ShowYesNoPopupAsync("Skip Ahead?",
                $"You're about to skip ahead to Lesson {ItemData!.Order + 1}: {ItemData.WebPageContent.Title}. Are you sure?");

            if (!doSkipAhead)
            {
                return;
            }

            _progressBarController.OnClickedLessonStep.Invoke(ItemData);
        }

        private const string stepCompleteClass = "complete";
        private const string stepCurrentClass = "current";
        private const string stepUpcomingClass = "upcoming";
        private const string stepHiddenClass = "hidden";

        public bool IsComplete { get; set; }
        public bool IsCurrent { get; set; }

        /// <summary>
        /// Precedence is complete, then current, then upcoming; a marker with no step gets the
        /// hidden class.
        /// </summary>
        public override void RenderData()
        {
            base.RenderData();
            if (ItemData != null)
            {
                if (IsComplete)
                {
                    Root.SetActiveClass(stepCompleteClass, stepCurrentClass, stepUpcomingClass, stepHiddenClass);
                }
                else if (IsCurrent)
                {
                    Root.SetActiveClass(stepCurrentClass, stepCompleteClass, stepUpcomingClass, stepHiddenClass);
                }
                else
                {
                    Root.SetActiveClass(stepUpcomingClass, stepCompleteClass, stepCurrentClass, stepHiddenClass);
                }
            }
            else
            {
                Root.SetActiveClass(stepHiddenClass, stepCompleteClass, stepCurrentClass, stepUpcomingClass);
            }
        }
    }
}
