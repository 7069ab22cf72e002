namespace Veldetro.Midi.Synth
{
    /// <summary>
    /// The app's MIDI synth service, registered by <see cref="MidiConfig.AddTuneMidi"/>; the Unity client creates its
    /// synths through Audio.Synths.Synthesizer.
    /// </summary>
    public class SynthManager
    {
    }
}
