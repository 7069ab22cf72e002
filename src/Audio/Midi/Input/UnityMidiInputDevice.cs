using System;
using System.Collections.Concurrent;
using IZ.Core.Contexts;
using IZ.Core.Data;
using Veldetro.Core.Recording;
using Veldetro.Core.Songs;
using Veldetro.Core.Users.Instruments;
using Veldetro.Midi.Recording;

namespace Audio.Midi.Input
{
    /// <summary>
    /// A MIDI input (a keyboard) connected to the machine. Its MIDI driver hands in the messages the device sends with
    /// <see cref="Send"/> (or <see cref="NoteOn"/>/<see cref="NoteOff"/>), from any thread: they are raised at once on
    /// <see cref="MidiEventBackground"/> and on the next frame on <see cref="MidiEventForeground"/>.
    /// </summary>
    public class UnityMidiInputDevice : TransientObject, IRecordingInputDevice
    {
        private readonly ConcurrentQueue<IMidiEvent> _received = new();

        public UnityMidiInputDevice(IZContext context, string deviceName) : base(context)
        {
            DeviceName = deviceName;
        }

        public event EventHandler<IMidiEvent> MidiEventForeground;

        public event EventHandler<IMidiEvent> MidiEventBackground;

        public string DeviceName { get; }

        public string DisplayName => UserInstrument?.DisplayName ?? DeviceName;

        public string DeviceKey => InstrumentRegistration.GetDeviceKey(DeviceName, null);

        /// <summary>The instrument the device is known as (set when it becomes an instrument).</summary>
        public UserInstrument UserInstrument { get; set; }

        public string UserInstrumentId => UserInstrument?.Id;

        public DeviceState DeviceState { get; set; } = DeviceState.Connected;

        public InstrumentCategory InstrumentCategory => UserInstrument?.InstrumentCategory ?? InstrumentCategory.Piano;

        public void Send(IMidiEvent midiEvent)
        {
            MidiEventBackground?.Invoke(this, midiEvent);
            _received.Enqueue(midiEvent);
        }

        public void NoteOn(int note, int velocity = 100, int channel = 0) => Send(MidiMessage.ForNoteOn(note, channel, velocity));

        public void NoteOff(int note, int channel = 0) => Send(MidiMessage.ForNoteOff(note, channel));

        /// <summary>Raises the messages received since the last frame on the main thread.</summary>
        public void Update()
        {
            while (_received.TryDequeue(out var midiEvent))
                MidiEventForeground?.Invoke(this, midiEvent);
        }

        public override string ToString() => $"<MidiInput {DeviceKey} {DeviceState} />";
    }
}
