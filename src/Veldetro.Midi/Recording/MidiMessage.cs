using IZ.Core.Contexts;
using Melanchall.DryWetMidi.Common;
using Melanchall.DryWetMidi.Core;

namespace Veldetro.Midi.Recording
{
    /// <summary>
    /// Short MIDI messages as input devices (and the on-screen keyboard) send them, and the note events they stand for.
    /// </summary>
    public static class MidiMessage
    {
        private const byte NoteOff = 0x80, NoteOn = 0x90;

        private sealed record ShortMessage(byte Status, byte Data1, byte Data2) : IMidiEvent;

        public static IMidiEvent ForNoteOn(int note, int channel, int velocity)
            => new ShortMessage((byte)(NoteOn | channel & 0x0F), (byte)note, (byte)velocity);

        public static IMidiEvent ForNoteOff(int note, int channel)
            => new ShortMessage((byte)(NoteOff | channel & 0x0F), (byte)note, 0);

        /// <summary>
        /// The note event a message stands for (a note on without velocity ends the note); null for any other message.
        /// </summary>
        public static MidiEvent? ToMidiEvent(this IMidiEvent e, IZContext context)
        {
            var channel = (FourBitNumber)(byte)(e.Status & 0x0F);
            var key = (SevenBitNumber)(byte)(e.Data1 & 0x7F);
            var velocity = (SevenBitNumber)(byte)(e.Data2 & 0x7F);
            switch (e.Status & 0xF0)
            {
                case NoteOn when velocity > 0:
                    return new NoteOnEvent(key, velocity) { Channel = channel };
                case NoteOn:
                case NoteOff:
                    return new NoteOffEvent(key, velocity) { Channel = channel };
                default:
                    ZContexts.Debug(context.Log, "[MIDI] skipped {event}", e);
                    return null;
            }
        }
    }
}
