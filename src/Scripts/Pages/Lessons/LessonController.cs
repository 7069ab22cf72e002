/*
 * Runs one lesson view, switching the embedded web page between the lesson preview, one of its
 * steps and the completion page. `_curStepIdx` indexes the `Order`-sorted `Steps` list, which
 * `RenderData` rebuilds, with -1 meaning no step is selected. The buttons and progress-bar clicks
 * call `LoadStep`, `Advance` or `SetComplete`. `Advance` first runs any step challenges through
 * `LessonsScreen` and stays on the step if they are not finished. Step changes and completion are
 * sent as `LessonMutation` requests without awaiting. Each result replaces the cached user's entry
 * for the lesson, so the buttons and the progress bar follow the saved state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cysharp.Threading.Tasks;
using IZ.Core.Api;
using IZ.Core.Contexts;
using Lib.Behaviours;
using Lib.UI;
using Pages.WebPages;
using Veldetro.Core.Lessons;
using Veldetro.Core.Sitemap;
using Veldetro.Core.Users;
using Veldetro.Core.WebPages;
using UnityEngine.UIElements;

namespace Pages.Lessons
{
    /// <summary>
    /// Item controller for a single `Lesson`; `LessonsScreen` sets `ItemData` before calling
    /// `LoadStep`.
    /// </summary>
    public class LessonController : TuneUiItemController<Lesson>
    {
        private readonly WebPageController _webPageController;

        private readonly LessonCompleteController _lessonCompleteController;
        private readonly LessonChallengeController _lessonChallengeController;
        private readonly LessonProgressBarController _lessonProgressBarController;

        private readonly Button _prevBtn;
        private readonly Button _nextBtn;
        private readonly Button _joinBtn;
        private readonly Label _lessonPreviewLbl;

        private string LessonPath => $"lessons/{this.ItemData.Id}";
        /// <summary>
        /// Rebuilt in `RenderData`, so `LoadStep` looks step ids up in the list from the most
        /// recent render.
        /// </summary>
        private List<LessonStep> Steps { get; set; } = new();

        private LessonStep? _curStep;
        /// <summary>
        /// -1 means the preview or an unknown step id, because `FindIndex` returns -1 when nothing
        /// matches.
        /// </summary>
        private int _curStepIdx;
        /// <summary>
        /// Set by `SetComplete`, by `LoadStep` with `setComplete`, or from the saved progress in
        /// `UpdateUserData`; while true the navigation buttons are hidden.
        /// </summary>
        private bool _isComplete;

        private readonly LessonsScreen _lessonsScreen;

        private readonly VisualElement _lessonControls;
        private readonly VisualElement _lessonFooter;

        private readonly Button _primaryBtn;

        public TuneDeepLink GetCurrentDeepLink() => _webPageController.GetCurrentDeepLink();

        /// <summary>
        /// False on the preview (index -1), where the join and primary buttons start the lesson
        /// instead.
        /// </summary>
        private bool HasNext => !_isComplete && ItemData != null && _curStepIdx >= 0;
        private bool NextIsChallenge => _curStep?.Challenges.Any() is true;

        /// <summary>
        /// True on the last step, so the next advance completes the lesson rather than stepping
        /// past the end. For example, with 5 steps, index 4 gives 4 &gt;= 4. With no steps, Count -
        /// 1 is -1, so any index qualifies.
        /// </summary>
        private bool IsCompletion => _isComplete || _curStepIdx >= Steps.Count - 1;

        private bool HasPrev => !_isComplete && ItemData != null && _curStepIdx > 0;

        /// <summary>
        /// The progress bar's data is the user's saved entry for this lesson, or null when complete
        /// or never started (see `RenderLessonProgress`).
        /// </summary>
        private LessonProgress? Progress => _lessonProgressBarController.ItemData;

        public LessonController(LessonsScreen screen, VisualElement root)
            : base(screen.Context, root)
        {
            _lessonsScreen = screen;

            // `_lessonControls` and `_lessonFooter` are assigned inside the argument list while
            // being handed to the web page controller.
            _webPageController = new WebPageController(screen,
                Q<VisualElement>("web"),
                _lessonControls = Q<VisualElement>("lessonControls"),
                _lessonFooter = Q<VisualElement>("lessonFooter"));

            _primaryBtn = Q<Button>("primaryBtn");
            _lessonPreviewLbl = Q<Label>("lessonPreviewLbl");

            _prevBtn = Q<Button>("prevBtn");
            _nextBtn = Q<Button>("nextBtn");
            _joinBtn = Q<Button>("joinBtn");

            _lessonCompleteController = new LessonCompleteController(Context, Q<VisualElement>("complete"));
            _lessonChallengeController = new LessonChallengeController(Context, Q<VisualElement>("challenge"));

            _lessonProgressBarController =
                new LessonProgressBarController(Context, Q<VisualElement>("lessonProgressBar"));

            // Removed again in `Dispose`.
            _lessonProgressBarController.OnClickedLessonStep.AddListener(OnClickedLessonStep);

            AddButtonCallback(_prevBtn, OnClickPrevBtn);
            AddButtonCallback(_nextBtn, OnClickNextBtn);
            AddButtonCallback(_joinBtn, OnClickJoinBtn);
            AddButtonCallback(_primaryBtn, OnClickedPrimaryButton);
        }

        private void OnClickedLessonStep(LessonStep step)
        {
            LoadStep(step.Id).Forget();
        }


        /// <summary>
        /// Primary button: does nothing once complete, starts the first step from the preview,
        /// otherwise advances.
        /// </summary>
        private void OnClickedPrimaryButton()
        {
            if (_isComplete)
            {
                ZContexts.Warning(Log, $"NO COMPLETE ACTION BTN");
                return;
            }

            if (_curStep == null)
            {
                OnClickJoinBtn();
                return;
            }

            OnClickNextBtn();
        }

        public void OnClickJoinBtn()
        {
            foreach (LessonStep step in Steps)
            {
                ZContexts.Information(Log, "[JOIN] joining step {id} # {order}", step.Id, step.Order);
            }

            // `Steps` is sorted by `Order`, so this opens the lowest-ordered step.
            LoadStep(Steps.First().Id).Forget();
        }

        private void OnClickPrevBtn()
        {
            // Going back from the first step (or from the preview) returns to the lesson preview,
            // because `LoadStep` is given a null id.
            if (_curStepIdx <= 0)
            {
                _curStepIdx = -1;
                LoadStep().Forget();
                return;
            }

            _curStepIdx--;
            LoadStep(Steps[_curStepIdx].Id).Forget();
        }

        /// <summary>
        /// Renders immediately so controls hide before the save request returns. `LoadStep` with a
        /// null id then shows `CompletePageContent`, because `_isComplete` is already set.
        /// </summary>
        private async UniTask SetComplete()
        {
            _isComplete = true;
            RenderData();

            UpdateStep(ZContexts.BeginRequest<LessonMutation>(Context).SetLessonComplete(ItemData.Id))
                .Forget();

            await LoadStep();
        }

        private async UniTask Advance()
        {
            ZContexts.Information(Log, "[STEP] advance {idx}++ ({id}) with {count} challenges", _curStepIdx,
                _curStep?.Id, _curStep?.Challenges.Count);

            if (NextIsChallenge)
            {
                // Only logs; the code below still compares completed challenges against
                // `ChallengeRequirement`.
                if (_curStep.ChallengeRequirement != _curStep.Challenges.Count)
                {
                    ZContexts.Warning(Log, "[STEP] req {req} but don't have UI to select from {more}... ",
                        _curStep.ChallengeRequirement, _curStep.Challenges.Count);
                }

                // A challenge counts as completed when its `Id` appears as a `ChallengeId` in the
                // user's progress for this lesson.
                var completedChallenges = _curStep.Challenges.Where(lc => Progress?.Challenges.Any(c => lc.Id == c.ChallengeId) is true).ToList();
                var playChallenges = _curStep.Challenges.ToList();
                // Requirement met: ask whether to replay; declining plays nothing and moves on.
                // Otherwise only unfinished challenges are played. For example, with 3 challenges,
                // 1 done and requirement 3, two are played.
                if (completedChallenges.Count >= _curStep.ChallengeRequirement)
                {
                    
                    bool replayChallenge = await Tune.AppFlow.Popups.ShowYesNoPopupAsync("Play Again?",
                        "You've already completed this challenge. Do you want to play it again?");

                    if (!replayChallenge)
                    {
                        playChallenges.Clear();
                    }
                }
                else if (completedChallenges.Any())
                {
                    playChallenges.RemoveAll(l => completedChallenges.Contains(l));
                }

                if (playChallenges.Any())
                {
                    ZContexts.Information(Log, "[CHALLENGE] challenges {id} ", playChallenges);
                    
                    // If the challenges are not finished, the view stays on the current step.
                    bool challengeComplete = await _lessonsScreen.PlayChallenges(playChallenges.ToArray());
                    RenderData();
                    
                    if (!challengeComplete)
                    {
                        return;
                    }
                }
            }

            // On the last step, the lesson is completed instead of incrementing past the end of
            // `Steps`.
            if (IsCompletion)
            {
                await SetComplete();
                return;
            }

            _curStepIdx++;

            await LoadStep(Steps[_curStepIdx].Id);
        }


        private void OnClickNextBtn()
        {
            Advance().Forget();
        }


        /// <summary>
        /// Replaces any existing entry for this lesson in the cached user, and takes completion
        /// from the saved progress.
        /// </summary>
        private void UpdateUserData(TuneUser user, LessonProgress lp)
        {
            user.Lessons.RemoveAll(l => l.LessonId == lp.LessonId);
            user.Lessons.Add(lp);
            _isComplete = lp.IsComplete;
            RenderData();
        }

        /// <summary>
        /// Awaits the request and applies the result to the current user if one is signed in.
        /// Errors are logged rather than rethrown, since callers fire this with `Forget`.
        /// </summary>
        private async UniTask UpdateStep(IZResult<LessonProgress> updater)
        {
            try
            {
                LessonProgress lp =
                    await updater.Execute();

                if (Tune.Me.CurrentUser != null)
                {
                    UpdateUserData(Tune.Me.CurrentUser, lp);
                }
            }
            catch (Exception ex)
            {
                ZContexts.Error(Log, ex, "Failed to save step");
            }
        }

        private void RenderControls()
        {
            _nextBtn.text = NextIsChallenge ? "play!" : "next";
            _nextBtn.SetDisplayVisible(HasNext);
            _prevBtn.SetDisplayVisible(HasPrev);

            // Join appears only on the preview of an unfinished lesson.
            _joinBtn.SetDisplayVisible(_curStep == null && !_isComplete);

            _primaryBtn.text = _curStep == null ? "Begin Lesson" :
                NextIsChallenge ? "Play with Chordzy!" : "Continue Lesson";

            _primaryBtn.SetDisplayVisible(!_isComplete);
        }

        private void RenderLessonProgress()
        {
            _lessonProgressBarController.Lesson = ItemData;
            // Feeding null hides the bar, which happens once the lesson is complete or when the
            // user has no progress for it.
            _lessonProgressBarController.ItemData =
                ItemData != null && !_isComplete
                    ? Tune.Me.CurrentUser?.Lessons.FirstOrDefault(l => l.LessonId == ItemData.Id)
                    : null;
            // The preview label appears only when there is no progress to show and the lesson is
            // not complete.
            _lessonPreviewLbl.SetDisplayVisible(_lessonProgressBarController.ItemData == null && !_isComplete);
        }

        /// <summary>
        /// Chooses the page content: the step for `stepId`, the completion page when complete,
        /// otherwise the lesson preview. It then shows that content and renders around the await.
        /// </summary>
        public async UniTask LoadStep(string? stepId = null, bool firstLoad = false, bool setComplete = false)
        {
            if (ItemData == null)
            {
                return;
            }

            // Cleared first, so an unknown id falls through to the lesson's own preview content.
            _curStep = null;

            if (setComplete)
            {
                _isComplete = true;
                // `setComplete` overrides any requested step id.
                stepId = null;
            }

            WebPageContent content = ItemData.WebPageContent;
            if (stepId != null)
            {
                _curStepIdx = Steps.FindIndex(s => s.Id == stepId);
                if (_curStepIdx >= 0)
                {
                    _curStep = Steps[_curStepIdx];
                    content = _curStep.WebPageContent;
                    ZContexts.Information(Log, "[STEP] loaded step# {idx} = {id}", _curStepIdx, stepId);
                    // First loads come from a deep link or saved progress, so they are not written
                    // back as a new progress step.
                    if (!firstLoad)
                    {
                        UpdateStep(ZContexts.BeginRequest<LessonMutation>(Context).SetLessonProgressStep(stepId))
                            .Forget();
                    }
                }
                else
                {
                    ZContexts.Warning(Log, "[STEP] could not find {val}; falling back on preview", stepId);
                }
            }
            else if (_isComplete)
            {
                content = ItemData.CompletePageContent;
            }
            else
            {
                _curStepIdx = -1;
                ZContexts.Information(Log, "[STEP] no step selected for {stepId} - {page}", stepId, content);
            }

            // Rendered before the page loads so the controls match the new step, and again
            // afterwards.
            RenderData();
            await _webPageController.ShowWebPage(content);
            RenderData();
        }


        public override void RenderData()
        {
            base.RenderData();

            // Both child controllers are hidden on every render.
            _lessonChallengeController.IsVisible = false;
            _lessonCompleteController.IsVisible = false;

            if (ItemData != null)
            {
                Steps = ItemData.Steps.ToList();
                Steps.Sort((a, b) => a.Order.CompareTo(b.Order));
                _webPageController.IsVisible = true;
            }
            else
            {
                _webPageController.IsVisible = false;
            }

            RenderControls();
            RenderLessonProgress();
        }


        public override void Dispose()
        {
            // Detaches the handler added in the constructor before the base disposes.
            _lessonProgressBarController.OnClickedLessonStep.RemoveListener(OnClickedLessonStep);
            base.Dispose();
        }
    }
}
