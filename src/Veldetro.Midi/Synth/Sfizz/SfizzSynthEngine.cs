namespace Veldetro.Midi.Synth.Sfizz
{
    /// <summary>
    /// The engine for SFZ instruments, registered by <see cref="MidiConfig.AddTuneMidi"/>; the synths in use are
    /// SoundFont (sf2) ones played through BASSMIDI.
    /// </summary>
    public class SfizzSynthEngine
    {
    }
}
