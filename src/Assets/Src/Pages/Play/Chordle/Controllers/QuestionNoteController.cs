/*
 * Shows one chord as a question. Until OnCompleted runs, every label shows a music-note symbol;
 * after that, the labels show scale-degree names. Play sounds the chord PlayCount times through
 * the prompt synth, toggles the playing class, and counts repeats in an "xN" superscript.
 */
using System.Linq;
using System.Threading;
using Cysharp.Threading.Tasks;
using Audio.Synths;
using Lib.UI;
using IZ.Core.Contexts;
using Veldetro.Core.Grading.Graded;
using Veldetro.Core.Songs;
using UnityEngine.UIElements;

namespace Pages.Play.Chordle
{
    public class QuestionNoteController : GradedNoteController
    {
        private PromptSynth MidiSynth => Tune.AudioVideo.Prompt;

        private bool _isDone = false;
        /// <summary>
        /// Holds the 1-based number of the repeat that is sounding, or null when none is.
        /// </summary>
        private int? _repeatIndex = null;

        protected override string GetSuperscript()
        {
            // A chord played once has no superscript; with PlayCount 3 it shows "x3" at rest and
            // "x1", "x2" and "x3" during playback.
            if (Chord.PlayCount <= 1) return null;
            return $"x{_repeatIndex ?? Chord.PlayCount}";
        }

        protected override bool DisplayAsNumbers => true;

        public bool IsPlaying
        {
            // Playing state is read from the root's class list, so the setter must leave
            // PlayingContainerClass on Root exactly when value is true.
            get => Root.ClassListContains(PlayingContainerClass);
            set
            {
                VisualElements.SetActiveClass(Root, value, PlayingContainerClass, InactiveContainerClass);
            }
        }

        public QuestionNoteController(ChordleAttempt attempt, ChordleChord chord, VisualElement root) : base(attempt,
            chord, root)
        {
            IsPlaying = false;
        }

        protected override string GetNoteText(int i, GradedNote note)
        {
            if (!_isDone) return Unicode.MusicNote;
            return base.GetNoteText(i, note);
        }

        public void OnCompleted()
        {
            _isDone = true;
            RenderData();
        }

        private async UniTask PlayNotes(int repeatIdx, CancellationToken ct)
        {
            // The stored value is one-based, so the first repeat displays as "x1".
            _repeatIndex = repeatIdx + 1;
            IsPlaying = true;
            RenderData();

            // With no synth, a warning is logged and the repeat returns at once, without waiting.
            if (MidiSynth != null)
                await MidiSynth.PlayNotesParallel(Attempt.Grade.Timer.CurrentTempo, ct,
                    Chord.SoundedNotes.Select(n => n.ExpectedNote).ToArray());
            else ZContexts.Warning(Log, "[CHORDLE] no synth for prompt!");

            // Clearing the index lets the superscript fall back to the total count on the next
            // render.
            _repeatIndex = null;
        }

        public async UniTask Play(CancellationToken? ct = default)
        {
            IsPlaying = true;
            // A null token becomes CancellationToken.None, so playback cannot then be cancelled.
            var innerCt = ct ?? CancellationToken.None;
            ZContexts.Debug(Log, "[CHORDLE] SFX {chord}", Chord);
            for (var playIdx = 0; playIdx < Chord.PlayCount; playIdx++)
            {
                // Cancellation is checked only between repeats.
                if (innerCt.IsCancellationRequested) break;
                await PlayNotes(playIdx, innerCt);
            }

            // The final render clears the playing class and shows the total count again.
            IsPlaying = false;
            RenderData();
        }
    }
}
