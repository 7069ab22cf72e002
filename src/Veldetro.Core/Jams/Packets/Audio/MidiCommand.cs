namespace Veldetro.Core.Jams.Packets.Audio;

/// <summary>
/// MIDI channel message types (the status byte without its channel).
/// </summary>
public enum MidiCommand : byte
{
    NoteOff = 0x80,
    NoteOn = 0x90,
    PolyPressure = 0xA0,
    ControlChange = 0xB0,
    ProgramChange = 0xC0,
    ChannelPressure = 0xD0,
    PitchBend = 0xE0,
}
