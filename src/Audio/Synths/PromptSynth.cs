using System;
using System.Linq;
using System.Threading;
using Cysharp.Threading.Tasks;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Songs.Scores.Changes;
using Veldetro.Midi.Synth;

namespace Audio.Synths
{
    /// <summary>
    /// Plays the notes a prompt asks the user to play (e.g. the chord of an ear-training question).
    /// </summary>
    public class PromptSynth : IDisposable
    {
        private readonly IMidiSynthDevice _synth;

        public PromptSynth(IMidiSynthDevice synth)
        {
            _synth = synth;
        }

        /// <summary>Plays the notes together, each as long as it lasts at the tempo; a cancel releases them at once.</summary>
        public UniTask PlayNotesParallel(ScoreTempo tempo, CancellationToken ct, params Note[] notes)
            => UniTask.WhenAll(notes.Where(n => n.Pitch != null).Select(n => PlayNote(tempo, n, ct)));

        private async UniTask PlayNote(ScoreTempo tempo, Note note, CancellationToken ct)
        {
            var semitone = note.Pitch.ToSemitoneNumber();
            _synth.PressNote(semitone);
            try
            {
                await UniTask.Delay(TimeSpan.FromSeconds((double)tempo.GetTimeOfBeats(note.BeatDuration)), cancellationToken: ct);
            }
            catch (OperationCanceledException)
            {
            }
            finally
            {
                _synth.ReleaseNote(semitone);
            }
        }

        public void Dispose() => _synth.Dispose();
    }
}
