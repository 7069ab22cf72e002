/*
 * Records notes played on a live input device by passing its foreground MIDI events into the
 * shared MidiEventStream handling, timed by a stopwatch. The constructor subscribes to the device
 * and Dispose unsubscribes. Events are kept only while the stopwatch runs, between StartRecording
 * and StopRecording. Elapsed stopwatch time in seconds is the stream clock behind RawTime and Td.
 * For a virtual keyboard, start and stop also toggle its event listening.
 */
using System.Collections;
using System.Collections.Generic;
using Melanchall.DryWetMidi.Common;
using Melanchall.DryWetMidi.Core;
using Melanchall.DryWetMidi.Interaction;
using Veldetro.Core.Recording;
using Veldetro.Core.Sounds.Notes;
using Veldetro.Core.Songs;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Songs.Scores.Signatures;
using Veldetro.Core.Time;
using Zenject;
using IZContext = IZ.Core.Contexts.IZContext;
using Stopwatch = System.Diagnostics.Stopwatch;

namespace Veldetro.Midi.Recording
{
    public class MidiDeviceRecording : MidiEventStream, IRecordingStream
    {
        private readonly IRecordingInputDevice _inputDevice;
        /// <summary>
        /// Stopping and then starting again without reset continues from the elapsed total instead
        /// of zero.
        /// </summary>
        private readonly Stopwatch _stopwatch = new();
        
        public MidiDeviceRecording(IZContext context, IRecordingInputDevice inputDevice) : base(context)
        {
            _inputDevice = inputDevice;
            _inputDevice.MidiEventForeground += OnMidiEvent;
        }
        
        #region IMicroTimeDuration
        
        /// <summary>
        /// Turns elapsed milliseconds into decimal seconds, e.g. 1500 ms gives 1.5.
        /// </summary>
        public override decimal RawTime => (decimal)_stopwatch.Elapsed.TotalMilliseconds / 1000;
        
        #endregion

        #region IRecordingStream
        
        public bool IsActive => _stopwatch.IsRunning;

        public string DeviceName => _inputDevice.DeviceName;
        public bool IsVirtualKeyboard => _inputDevice is VirtualMidiInputDevice;

        public void ShowVirtualKeys(params NotePitch[] pitches)
        {
            // Only a virtual keyboard has clickable keys; for any other device the call does
            // nothing.
            if (_inputDevice is not VirtualMidiInputDevice virtualMidiInputDevice) return;
            
            virtualMidiInputDevice.UI.ShowClickableNotes(pitches);
        }
        
        public override void StartRecording(bool reset = false)
        {
            base.StartRecording(reset);
            
            // A second start while running neither resets nor restarts the clock; reset only
            // applies when starting from a stopped state.
            if (!IsActive)
            {
                if (reset)
                    _stopwatch.Reset();
                _stopwatch.Start();
            }

            if (_inputDevice is VirtualMidiInputDevice virtualMidiInputDevice)
                virtualMidiInputDevice.StartEventsListening();
        }
        
        public override void StopRecording()
        {
            base.StopRecording();
            
            if (IsActive)
                _stopwatch.Stop();
            
            if (_inputDevice is VirtualMidiInputDevice virtualMidiInputDevice)
                virtualMidiInputDevice.StopEventsListening();
        }

        public IEnumerator<PlayedNote> GetEnumerator()
        {
            return Notes.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return Notes.GetEnumerator();
        }

        public PlayedNote this[int index] => Notes[index];
        
        
        public decimal Td => (decimal)_stopwatch.Elapsed.TotalMilliseconds / 1000;

        #endregion

        #region Collection

        public override void Dispose()
        {
            if (IsDisposed) return;
            base.Dispose();
            // Detaching the handler stops the device from calling into this disposed stream.
            _inputDevice.MidiEventForeground -= OnMidiEvent;
        }
        
        #endregion
        
        private void OnMidiEvent(object o, IMidiEvent e)
        {
            // Events that arrive while the stopwatch is stopped are dropped, so only notes played
            // during an active recording are kept.
            if (!IsActive) return;

            var midiEvent = e.ToMidiEvent(Context);

            if (midiEvent != null)
                HandleMidiEvent(midiEvent);
        }

        protected override void Clear()
        {
            base.Clear();
            // Clearing also zeroes the clock, so the next recording starts at time zero.
            _stopwatch.Reset();
        }
    }
}
