namespace Veldetro.Midi.Recording
{
    /// <summary>
    /// A short MIDI message as a device sends it: a status byte (command and channel) and two data bytes.
    /// </summary>
    public interface IMidiEvent
    {
        byte Status { get; }

        byte Data1 { get; }

        byte Data2 { get; }
    }
}
