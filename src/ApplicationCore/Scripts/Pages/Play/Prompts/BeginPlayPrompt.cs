/*
 * Shows the screen between attempts. LoadPrompt prepares the pending attempt, its progress bar and
 * its skill-level selector, and ShowPrompt then stores the Grader, renders and waits for the user
 * to continue. RenderData shows a "Next Up" or "Re-Play" header for the pending attempt. Unless
 * that attempt has a drill-down attempt, it also shows an outcome title and score for the grader's
 * last attempt. Changing the skill or speed in the selector writes into the pending attempt's
 * options and rebuilds the progress bar. That rebuild uses the Grader property that only
 * ShowPrompt sets.
 */
using System;
using System.Threading.Tasks;
using Cysharp.Threading.Tasks;
using Lib.Behaviours;
using Pages.Skills;
using IZ.Core.Data;
using Veldetro.Core.Grading;
using Veldetro.Core.Grading.Graded;
using Veldetro.Core.Grading.Gradings;
using Veldetro.Core.Grading.Prompts;
using Veldetro.Core.Skills;
using Veldetro.Core.Skills.Levels;
using Veldetro.Core.Time;
using UnityEngine.UIElements;

namespace Pages.Play.Prompts
{
    public class BeginPlayPrompt : TuneUiBehaviour, IPlayPrompt
    {
        private VisualElement _skill;
        private Label _outcomeTitle;
        private Label _subtitle;

        private VisualElement _last;
        private global::Components.Skills.AttemptScoreController _lastAttemptScoreController;
        private VisualElement _next;
        private Label _nextHeader;
        private Pages.Skills.ScorePartProgressBarController _skillBar;
        private global::Components.Skills.SkillLevelSelector _skillLevelSelector;

        private GradedAttempt _currentAttempt;

        /// <summary>
        /// Grader is assigned only in ShowPrompt, so RenderData does nothing before the prompt is
        /// shown.
        /// </summary>
        public override bool IsReady => base.IsReady && Grader != null;
        public string ScreenName => "Begin Play";
        
        
        public Grader Grader { get; private set; }


        public async UniTask<bool> LoadPrompt(Grader grader, GradedAttempt attempt)
        {
            await Activate(false);
            
            _currentAttempt = attempt;
            LoadProgressBar(grader, attempt);
            // The previous selector, if any, is disposed before a new one is built for this
            // attempt.
            _skillLevelSelector?.Dispose();
            // The tempo is taken at the attempt's starting beat, and its BPM is narrowed to ushort
            // for the selector.
            var tempo = BeatToTime.GetTempoAtBeatNumber(grader.ScorePart, attempt.BeatRange.BeatNumber);
            _skillLevelSelector = new global::Components.Skills.SkillLevelSelector(Context,
                Q<VisualElement>("skillLevel"), attempt.Options.Skill, (ushort)tempo.Bpm,
                grader.ScorePart.IntroLevels);
            _skillLevelSelector.OnSkillSpeedChange.AddListener(OnChangedSkillSpeed);

            // Returns true only when the attempt is not a drill-down and is not resuming one.
            return attempt.DrillDown == null && !attempt.Options.IsDrillDownResume;
        }

        private void LoadProgressBar(Grader grader, GradedAttempt attempt)
        {
            // The old bar is disposed on each rebuild, so only one controller is bound to the
            // skill element.
            _skillBar?.Dispose();
            _skillBar = new Pages.Skills.ScorePartProgressBarController(grader.Trainer.CreateSkillMap(), attempt, _skill);
        }

        private void OnChangedSkillSpeed(SkillLevel skillLevel, int speed)
        {
            // The attempt's own options are changed in place, so the chosen level and speed carry
            // into the attempt that is played.
            _currentAttempt.Options.WithSkillLevel(skillLevel);
            _currentAttempt.Options.Speed = speed;
            LoadProgressBar(Grader, _currentAttempt);
            RenderData();
        }

        protected override void RenderData()
        {
            base.RenderData();
            if(IsReady == false)
                return;

            var attempt = _currentAttempt;
            var last = Grader?.LastAttempt;
            if(attempt != null)
            {
                // The "Re-Play: " prefix depends on whether the grader's last attempt was a
                // repeat, not on the pending attempt.
                _nextHeader.text = $"{(last?.IsRepeat == true ? "Re-Play: " : "Next Up: ")}{attempt.AttemptText}";
                _subtitle.text = $"{attempt.SubHeadingText}";
                _next.visible = true;
            }
            else
            {
                _next.visible = false;
            }

            // The parentheses make the check null when there is no pending attempt as well, so the
            // last result then shows whenever one exists.
            if (last != null && (attempt?.Options.DrillDownAttempt) == null) 
            {
                _lastAttemptScoreController.ItemData = last;
                // Level-down is checked before level-up, and anything else reads as a retry.
                _outcomeTitle.text = last.IsLevelDown ? "Let's simplify..." : last.IsLevelUp ? "Excellent!" : "Let's try again...";
                _last.visible = true;
            }
            else
            {
                _outcomeTitle.text = "";
                _last.visible = false;
            }
        }

        private static string GetTimingText(IGradedObject graded)
        {
            var text = (graded.Timing.BipPct(0) + "%");
            // Details are added when either attack or release is non-zero, but the text in
            // parentheses describes only TimingAttack.
            if(graded.TimingAttack != 0 || graded.TimingRelease != 0)
            {
                
                text += " (";
                text += GetTimingText(graded.TimingAttack);
                text += ")";
            }
            return text;
        }
        
        private static string GetTimingText(decimal timing)
        {
            // An exact zero is the only value reported as perfect.
            if(timing == 0)
            {
                return "perfect!";
            }

            // For example, -0.05 gives "a little early" and 0.2 gives "very late".
            return $"{GetTimingModifier(timing)} {(timing < 0 ? "early" : "late")}";
        }

        private static string GetTimingModifier(decimal timing)
        {
            // Only the magnitude picks the modifier; the sign is handled by the caller.
            timing = Math.Abs(timing);
            // The bands are below 0.0375, below 0.075, below 0.1125, then anything larger. For
            // example, 0.1 falls in "somewhat".
            if (timing < 0.0375m)
            {
                return "a tiny bit";
            }
            if (timing < 0.075m)
            {
                return "a little";
            }
            if (timing < 0.11250m)
            {
                return "somewhat";
            }
            return "very";
        }

        private static string GetAccuracyText(IGradedObject graded)
        {
            var text = (graded.Accuracy.BipPct(0)+ "%");
            // With 10 notes, 8 hit and 1 extra, the result reads like "90% (2 missed, 1 extra)".
            var missing = graded.NotesHit < graded.NoteCount ? $"{graded.NoteCount - graded.NotesHit} missed" : null;
            var extra = graded.NotesExtra > 0 ? $"{graded.NotesExtra} extra" : null;
            if(missing != null || extra != null )
            {
                text += " (";
                if(missing != null && extra != null)
                    text = text + missing + ", " + extra;
                else if (missing != null)
                    text += missing;
                else
                    text += extra;
                text += ")";
            }

            return text;
        }

        protected override void InflateUI()
        {
            _outcomeTitle = Q<Label>("outcomeTitle");
            _last = Q<VisualElement>("last");
            // The score controller is built once here and only has its ItemData swapped in
            // RenderData.
            _lastAttemptScoreController = new global::Components.Skills.AttemptScoreController(Context, Q<VisualElement>("lastAttemptScore"));
            _next = Q<VisualElement>("next");
            _nextHeader = Q<Label>("nextText");
            _subtitle = Q<Label>("subtitle");
            _skill = Q<VisualElement>("skill");
        }
        
        public async Task ShowPrompt(Grader grader)
        {
            Grader = grader;
            gameObject.SetActive(true);
            IsHidden = false;
            RenderData();
            
            // The virtual keyboard's continue prompt runs without being awaited, and its progress
            // is polled below instead.
            Tune.AppFlow.VirtualKeyboard.ShowNextPrompt().Forget();
            
            // Waits until the prompt is hidden elsewhere or the keyboard's next prompt has been
            // passed.
            await UniTask.WaitUntil(() => IsHidden || Tune.AppFlow.VirtualKeyboard.NextPromptPassed).AsTask();
            // Runs in both cases, so the keyboard is always closed when the wait ends.
            HidePrompt();
        }

        public void HidePrompt()
        {
            IsHidden = true;
            Tune.AppFlow.VirtualKeyboard.Close();
        }
    }
}
