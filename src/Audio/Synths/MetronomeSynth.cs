/*
 * Plays each beat as a 100 ms note on the synth it was given, on channel 0: key 84 at velocity 127
 * on a downbeat, otherwise key 79 at velocity 90. Disposing it disposes that synth.
 */
using System;
using Cysharp.Threading.Tasks;
using Veldetro.Midi.Synth;

namespace Audio.Synths
{
    /// <summary>
    /// Clicks the beats: a higher, louder click on the first beat of a measure.
    /// </summary>
    public class MetronomeSynth : IDisposable
    {
        private const int DownBeatKey = 84, BeatKey = 79;
        private static readonly TimeSpan ClickLength = TimeSpan.FromMilliseconds(100);

        private readonly IMidiSynthDevice _synth;

        public MetronomeSynth(IMidiSynthDevice synth)
        {
            _synth = synth;
        }

        public async UniTask PlayBeat(bool isDownBeat)
        {
            var key = isDownBeat ? DownBeatKey : BeatKey;
            _synth.PressNote(key, 0, isDownBeat ? 127 : 90);
            // The returned task completes only after the note is released.
            await UniTask.Delay(ClickLength);
            _synth.ReleaseNote(key);
        }

        public void Dispose() => _synth.Dispose();
    }
}
