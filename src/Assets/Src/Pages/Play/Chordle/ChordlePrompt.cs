/*
 * Adapts a chord-guessing controller to the play-prompt interface by forwarding per-frame updates,
 * note presses, grade updates and render calls to the current ChordleController, if one exists.
 * BeginAttempt picks one of three paths for each chunk. A null chunk completes and hides the
 * prompt. A chunk with the same Id as the current one adds the attempt to the existing controller.
 * Any other chunk completes the old controller and builds a new one. EndAttempt and HidePrompt
 * drop the controller, and IsActive reports whether one is held.
 */
using System;
using System.Threading.Tasks;
using Cysharp.Threading.Tasks;
using Audio.Synths;
using Lib.Behaviours;
using Lib.UI;
using IZ.Core.Contexts;
using Veldetro.Core.Grading.Gradings;
using Veldetro.Core.Grading.Graded;
using Veldetro.Core.Grading.Prompts;
using Veldetro.Core.Recording;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Songs.Scores.Segmentation;
using Veldetro.Core.Songs.Scores.Signatures;
using UnityEngine;
using UnityEngine.UIElements;

namespace Pages.Play.Chordle
{
    public class ChordlePrompt : TuneUiBehaviour, IPlayPrompt
    {
        [SerializeField] internal VisualTreeAsset questionNoteTemplate;
        [SerializeField] internal VisualTreeAsset answerRowTemplate;

        /// <summary>
        /// This is the only per-prompt state; null means no prompt is running, and every forwarding
        /// member checks it with ?. so calls made between attempts do nothing.
        /// </summary>
        private ChordleController _chordle;
        public bool IsActive => _chordle != null;
        public string ScreenName => "Chordle";
        public ScoreChunk Chunk => _chordle?.Chunk;
        /// <summary>
        /// With no controller the lifted comparison null &gt;= 3 is false, so the keyboard stays
        /// hidden; otherwise it appears once the attempt index reaches 3.
        /// </summary>
        public bool ShowKeyboard => _chordle?.CurrentAttempt.AttemptIndex >= 3;

        protected override void Update()
        {
            base.Update();
            // Frame time is converted because QuestionController.Update takes a decimal.
            _chordle?.QuestionController.Update((decimal)Time.deltaTime);
        }

        public bool OnNotePressRelease(PlayedNote note, bool pressed, params PlayedNote[] pressedNotes)
        {
            // Comparing with true turns the null result from a missing controller into false,
            // meaning the press was not handled.
            return _chordle?.OnNotePressRelease(note, pressed, pressedNotes) == true;
        }

        public void OnGradeUpdated(Grader grader, IncrementalGrade incrementalGrade)
        {
            _chordle?.OnGradeUpdated(grader, incrementalGrade);
        }

        protected override void RenderData()
        {
            base.RenderData();
            _chordle?.RenderData();
        }

        public async UniTask EndAttempt(Grader grader, GradedAttempt attempt)
        {
            // The old controller is completed before the field is cleared, so members called
            // during the await still reach it.
            if (_chordle != null) await _chordle.OnComplete();
            _chordle = null;
        }

        public async UniTask BeginAttempt(Grader grader, GradedAttempt attempt, ScoreChunk chunk)
        {
            // null means the grade session is about to end
            if (chunk == null)
            {
                if (_chordle != null) await _chordle.OnComplete();
                HidePrompt();
            }
            // if it's the same set of notes as last time, do nothing
            else if (!ShouldClearScreen(chunk, attempt))
            {
                await Activate(true);
                _chordle.AddAttempt(attempt);
            }
            // otherwise, start over
            else
            {
                if (_chordle != null) await _chordle.OnComplete();
                // Chunk still returns the previous controller's chunk here, since _chordle has not
                // been replaced yet.
                ZContexts.Information(Log, "[CHORDLE] load prompt {chunk} v {c2}", chunk.Id, Chunk?.Id);
                await Activate(true);
                // The previous controller has already been completed above, so only one controller
                // is live once this assignment runs.
                _chordle = new ChordleController(attempt, chunk, this);
                _chordle.IsVisible = true;
            }
        }

        public async Task ShowPrompt(Grader grader)
        {
            await Activate(true);
            await _chordle.WaitUntilDone();
        }

        private bool ShouldClearScreen(ScoreChunk chunk, GradedAttempt attempt)
        {
            // Returns true when there is no controller or the chunk Id differs; for example, a
            // retry of the same chunk returns false and is added to the existing controller.
            return _chordle == null || !chunk.Id.Equals(_chordle.Chunk.Id);
        }

        public void HidePrompt()
        {
            // Unlike the other paths, hiding disposes the controller without awaiting OnComplete.
            IsHidden = true;
            if (_chordle != null)
            {
                _chordle.Dispose();
                _chordle = null;
            }
        }

        protected override void InflateUI()
        {
        }
    }
}
