/*
 * Drives the labels and transport buttons of the infinite-scroll play view. Update calls
 * RenderData every frame, which fills the title, subtitle, measure and beat, and scoring text from
 * CurrentAttempt. It then matches the pause controls to the AppFlow pause state. InflateUI looks
 * up each element by name and wires the pause, play and exit clicks to the injected AppFlow, so it
 * must run before any rendering touches the fields. Pause changes that arrive through OnPauseState
 * also refresh the buttons, and both render paths return early until IsReady holds.
 */
using Components.AppBar;
using Components.Pausing;
using Cysharp.Threading.Tasks;
using System.Linq;
using IZ.Core.Data;
using Lib.UI;
using Veldetro.Core.Grading;
using Zenject;
using UnityEngine.UIElements;

namespace Pages.Play.InfiniteScroll
{
    public class InfiniteScrollUI : PlayUI
    {
        private Label _title;
        private Label _subtitle;
        private Label _bpm;
        private Label _notes1;
        private Label _notes2;
        private Button _playBtn;
        private Button _pauseBtn;
        private Button _exitBtn;
        private VisualElement _pauseContainer;
        private AppFlow _appFlow;
        private AppBarUI _appBar;

        
        [Inject]
        public void Construct(AppBarUI appBarUI, AppFlow flow)
        {
            _appBar = appBarUI;
            _appFlow = flow;
        }

        public override void OnPauseState(PauseSource state, PauseSource source, PauseSource old)
        {
            base.OnPauseState(state, source, old);
            UpdatePlayPauseBtns(state);
        }

        private void UpdatePlayPauseBtns(PauseSource state)
        {
            // The button fields are only assigned in InflateUI, so nothing is touched until the
            // view reports ready.
            if (!IsReady) {
                return;
            }

            // The two calls take opposite flags, so only one is ever displayed: the pause button
            // while playing, and the pause container with its play and exit buttons while paused.
            _pauseBtn.SetDisplayVisible(!state.IsPaused());
            _pauseContainer.SetDisplayVisible(state.IsPaused());
        }

        protected override void RenderData()
        {
            base.RenderData();
            if (!IsReady) {
                return;
            }
            // With no attempt, placeholder text is shown and the scoring labels and pause buttons
            // keep their last state.
            if(CurrentAttempt == null)
            {
                _title.text = "...";
                _subtitle.text = "";
                _bpm.text = "";
                return;
            }
            
            _appBar.SetTitle(Grader.Score.Title);
            _title.text = CurrentAttempt.AttemptText;
            _subtitle.text = CurrentAttempt.SubHeadingText;
            // The measure is shown 1-based. A first current measure with index 0 reads "m1", and
            // no current measure also falls back through ?? 0 to "m1".
            _bpm.text = $"m{(CurrentAttempt.Timer.CurrentMeasures.FirstOrDefault()?.MeasureIndex ?? 0)+1} b{CurrentAttempt.Timer.CurrentBeat}";
            
            _notes1.text = $"{CurrentAttempt.Points} pts; streak={CurrentAttempt.LastGrade?.Streak ?? 0}";
            _notes2.text = $"{CurrentAttempt.Score.BipPct(2)}%; {CurrentAttempt.Accuracy.BipPct(2)}a; {CurrentAttempt.Timing.BipPct(2)}t; {CurrentAttempt.NotesHit}h; {CurrentAttempt.NotesExtra}e; {CurrentAttempt.NoteCount}c";
            
            // Re-syncs the buttons on every render, not only when OnPauseState fires.
            UpdatePlayPauseBtns(_appFlow.PauseState);
        }

        private void OnPressedExit()
        {
            _appFlow.Play.RequestQuit("Quit Session").Forget();
        }

        /// <summary>
        /// Rendering every frame keeps the beat and score text current while the piece plays.
        /// </summary>
        protected override void Update()
        {
            base.Update();
            RenderData();
        }

        protected override void InflateUI()
        {
            _playBtn = Q<Button>("playButton");
            _pauseContainer = Q<VisualElement>("pauseContainer");
            _pauseBtn = Q<Button>("pauseButton");
            _exitBtn = Q<Button>("exitButton");
            _title = Q<Label>("title");
            _subtitle = Q<Label>("subtitle");
            _bpm = Q<Label>("bpm");
            _notes1 = Q<Label>("notes1");
            _notes2 = Q<Label>("notes2");
            // Pause and play both toggle the same User pause source, so other pause sources are
            // left as they are.
            _pauseBtn.RegisterCallback<ClickEvent>(e => _appFlow.SetPausedBy(PauseSource.User, true));
            _playBtn.RegisterCallback<ClickEvent>(e => _appFlow.SetPausedBy(PauseSource.User, false));
            _exitBtn.RegisterCallback<ClickEvent>(e => OnPressedExit());
        }
    }
}
