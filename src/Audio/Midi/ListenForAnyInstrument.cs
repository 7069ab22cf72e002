/*
 * Waits for the first note played on any connected MIDI instrument. A handler on each device's
 * foreground event records the device and key of the first note-on, and a note-off of that key on
 * that device marks the press finished. SelectDevice must be called to start listening, and Stop
 * or Dispose unsubscribes.
 */
using System;
using System.Collections.Generic;
using Audio.Instruments;
using Lib;
using Melanchall.DryWetMidi.Core;
using Veldetro.Midi.Recording;

namespace Audio.Midi
{
    /// <summary>
    /// Waits for a key played on any connected instrument: the first instrument played is the one selected.
    /// </summary>
    public class ListenForAnyInstrument : IDisposable
    {
        private readonly TuneUnity _tune;
        /// <summary>
        /// Each handler is kept with its device because only that same delegate instance
        /// unsubscribes it; a fresh lambda in Stop would leave the original attached.
        /// </summary>
        private readonly List<(InstrumentDevice Device, EventHandler<IMidiEvent> Handler)> _listening = new();
        private int _pressedKey;

        public ListenForAnyInstrument(TuneUnity tune)
        {
            _tune = tune;
        }

        public InstrumentDevice SelectedDevice { get; private set; }

        /// <summary>The key first played on the selected instrument was released.</summary>
        public bool HasFinishedPressing { get; private set; }

        /// <summary>Starts listening to the connected instruments.</summary>
        public void SelectDevice()
        {
            Stop();
            SelectedDevice = null;
            HasFinishedPressing = false;
            // Instruments connected after this call are not listened to.
            foreach (var device in _tune.AudioVideo.Instruments.ConnectedMidiDevices)
            {
                EventHandler<IMidiEvent> handler = (_, e) => OnMidiEvent(device, e);
                device.MidiInputDevice.MidiEventForeground += handler;
                _listening.Add((device, handler));
            }
        }

        private void OnMidiEvent(InstrumentDevice device, IMidiEvent e)
        {
            switch (e.ToMidiEvent(_tune))
            {
                // Once a device is selected, every later note-on from any device is ignored,
                // including a second key on the selected one.
                case NoteOnEvent on when SelectedDevice == null:
                    SelectedDevice = device;
                    _pressedKey = on.NoteNumber;
                    break;
                case NoteOffEvent off when device == SelectedDevice && off.NoteNumber == _pressedKey:
                    HasFinishedPressing = true;
                    break;
            }
        }

        public void Stop()
        {
            foreach (var (device, handler) in _listening)
                device.MidiInputDevice.MidiEventForeground -= handler;
            // SelectedDevice and HasFinishedPressing are kept after stopping; only SelectDevice
            // resets them.
            _listening.Clear();
        }

        public void Dispose() => Stop();
    }
}
