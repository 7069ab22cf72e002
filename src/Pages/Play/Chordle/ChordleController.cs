using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Cysharp.Threading.Tasks;
using Lib.Behaviours;
using Veldetro.Core.Grading.Graded;
using Veldetro.Core.Grading.Gradings;
using Veldetro.Core.Recording;
using Veldetro.Core.Songs.Scores.Segmentation;
using UnityEngine.UIElements;

namespace Pages.Play.Chordle
{
    /// <summary>
    /// A chordle question (guess the chords of a chunk by ear): the chords are played with their notes hidden, each try
    /// adds a row of the keys the player pressed (named in the key), and the notes are revealed once the question is over.
    /// </summary>
    public class ChordleController : TuneUiController
    {
        private readonly ChordlePrompt _prompt;
        private readonly VisualElement _answers;
        private readonly List<ChordleAttempt> _attempts = new();
        private readonly CancellationTokenSource _cancel = new();
        private VisualElement _answerRow;
        private bool _isPlaying;

        public ChordleController(GradedAttempt attempt, ScoreChunk chunk, ChordlePrompt prompt)
            : base(prompt.Context, prompt.Root.Q("chordle"))
        {
            _prompt = prompt;
            Chunk = chunk;
            _answers = Q<VisualElement>("answers");
            _answers.Clear();
            _attempts.Add(new ChordleAttempt(attempt, chunk, 0));
            QuestionController = new QuestionController(CurrentAttempt, Q<VisualElement>("question"), prompt.questionNoteTemplate);
            BeginAnswerRow();
            PlayQuestion().Forget();
        }

        public ScoreChunk Chunk { get; }

        public ChordleAttempt CurrentAttempt => _attempts.Last();

        public QuestionController QuestionController { get; }

        /// <summary>Another try at the same question: a new row, and the chords are played again.</summary>
        public void AddAttempt(GradedAttempt attempt)
        {
            _attempts.Add(new ChordleAttempt(attempt, Chunk, _attempts.Count));
            BeginAnswerRow();
            PlayQuestion().Forget();
        }

        private void BeginAnswerRow()
        {
            _answerRow = _prompt.answerRowTemplate.Instantiate();
            _answers.Add(_answerRow);
        }

        private async UniTask PlayQuestion()
        {
            _isPlaying = true;
            try
            {
                await QuestionController.PlayAll(_cancel.Token);
            }
            finally
            {
                _isPlaying = false;
            }
        }

        /// <summary>Waits until the chords have been played.</summary>
        public UniTask WaitUntilDone() => UniTask.WaitUntil(() => !_isPlaying || IsDisposed);

        /// <summary>A pressed key joins the try's row (primary when it is a note of the chords); the key is still graded.</summary>
        public bool OnNotePressRelease(PlayedNote note, bool pressed, params PlayedNote[] pressedNotes)
        {
            if (!pressed || note.Pitch == null || _answerRow == null)
                return false;

            var isPrimary = CurrentAttempt.Chords.Any(c => c.SoundedNotes.Any(n => note.Pitch.Equals(n.ExpectedNote.Pitch)));
            var view = _prompt.questionNoteTemplate.Instantiate();
            _answerRow.Add(view);
            AddController(new RevealChordController(Chunk, CurrentAttempt, note.Pitch, view, isPrimary));
            return false;
        }

        public void OnGradeUpdated(Grader grader, IncrementalGrade grade) => RenderData();

        /// <summary>The question is over: stop playing it and reveal its notes.</summary>
        public async UniTask OnComplete()
        {
            _cancel.Cancel();
            await WaitUntilDone();
            QuestionController.OnCompleted();
        }

        public override void RenderData()
        {
            foreach (var reveal in GetControllers<RevealChordController>())
                reveal.RenderData();
        }

        public override void Dispose()
        {
            _cancel.Cancel();
            _answers.Clear();
            QuestionController.Dispose();
            base.Dispose();
        }
    }
}
