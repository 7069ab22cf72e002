using System;
using Veldetro.Core.Recording;
using Veldetro.Core.Songs;
using Veldetro.Core.Users.Instruments;

namespace Veldetro.Midi.Recording
{
    /// <summary>
    /// A MIDI input a user plays on: a connected instrument or the on-screen keyboard.
    /// </summary>
    public interface IRecordingInputDevice : IRecordingDevice
    {
        /// <summary>Raised on the main thread for each message the device sends.</summary>
        event EventHandler<IMidiEvent> MidiEventForeground;

        /// <summary>Raised as soon as a message arrives, on whichever thread received it.</summary>
        event EventHandler<IMidiEvent> MidiEventBackground;

        string DisplayName { get; }

        string DeviceName { get; }

        string DeviceKey { get; }

        UserInstrument UserInstrument { get; }

        DeviceState DeviceState { get; }

        InstrumentCategory InstrumentCategory { get; }
    }
}
