using System;
using UnityEngine.Events;

namespace Veldetro.Midi.Synth
{
    /// <summary>
    /// A synthesizer that plays MIDI notes.
    /// </summary>
    public interface IMidiSynthDevice : IDisposable
    {
        string SynthId { get; }

        /// <summary>0 is silent, 1 the synth's own volume.</summary>
        float Gain { get; set; }

        /// <summary>Raised with each block of samples the synth renders.</summary>
        UnityEvent<float[]> OnPcmDataReceived { get; }

        void PressNote(int semitone, int channel = 0, int velocity = 127);

        void ReleaseNote(int semitone, int channel = 0);
    }
}
