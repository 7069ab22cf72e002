/*
 * Replays the tracks of a loaded MIDI file through the shared MidiEventStream handling to fill a
 * ScorePart, instead of listening to a device. StartRecording runs Convert, which walks each track
 * chunk's timed events in order, sets the stream clock to each event's time, and handles the
 * event. Track-name events rename the ScorePart rather than reaching the base handler. Conversion
 * runs once until Clear resets it.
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
using IZContext = IZ.Core.Contexts.IZContext;

namespace Veldetro.Midi.Songs
{
    public class MidiRecordingStream: MidiEventStream, IRecordingStream
    {
        private bool _converted;
        private decimal _currentTime;
        private readonly TempoMap _tempoMap;
        private readonly TrackChunk[] _trackChunks;
        
        public MidiRecordingStream(IZContext context, ScorePart scorePart, MidiFile file, params TrackChunk[] trackChunk): base(context)
        {
            _trackChunks = trackChunk;
            // The tempo map is read once from the file and turns every event's tick time into real
            // time.
            _tempoMap = file.GetTempoMap();
            ScorePart = scorePart;
        }
        
        public ScorePart ScorePart { get; }
        
        
        
        #region IMicroTimeDuration
        
        /// <summary>
        /// This clock is not wall time: it is the time of the event being handled, set by Convert.
        /// </summary>
        public override decimal RawTime => _currentTime;
        
        #endregion
        
        #region IRecordingStream
        
        public bool IsVirtualKeyboard => false;

        public void ShowVirtualKeys(params NotePitch[] pitches)
        {
        }

        public IEnumerator<PlayedNote> GetEnumerator()
        {
            return Notes.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return Notes.GetEnumerator();
        }

        public string DeviceName => null;

        public PlayedNote this[int index] => Notes[index];
        
        public decimal Td => CurrentTime;

        /// <summary>
        /// Turns false as soon as Convert begins, so the stream counts as finished once the file
        /// has been read.
        /// </summary>
        public bool IsActive => !_converted;

        #endregion
        
        #region IHaveRecordingStream
        
        public override void StartRecording(bool reset = false)
        {
            base.StartRecording(reset);
            Convert();
        }
        
        #endregion
        
        #region MidiEventStream
        
        protected override object HandleMidiEvent(MidiEvent midiEvent)
        {
            object result = null;

            if (midiEvent is SequenceTrackNameEvent nameEvent)
            {
                ScorePart.Name = nameEvent.Text;
            }
            else
            {
                result = base.HandleMidiEvent(midiEvent);
            }
            
            return result;
        }
        
        #endregion
        
        internal ScorePart Convert()
        {
            // Later calls return the already filled ScorePart without processing the tracks again.
            if (_converted) return ScorePart;
            _converted = true;

            foreach (var trackChunk in _trackChunks)
            {
                var events = trackChunk.GetTimedEvents();

                // Each track chunk starts with ResetForStaff before any of its events are handled.
                ResetForStaff();

                foreach (var e in events)
                {
                    // Example: at 500,000 microseconds per quarter note, an event one quarter note
                    // in gets time 500,000 / 1,000,000 = 0.5 seconds.
                    _currentTime = e
                        .TimeAs<MetricTimeSpan>(_tempoMap)
                        .TotalMicroseconds / 1_000_000M;

                    HandleMidiEvent(e.Event);
                }
            }

            // The whole file is processed synchronously, so recording stops once the last chunk is
            // read.
            StopRecording();
            return ScorePart;
        }

        protected override void Clear()
        {
            base.Clear();
            ScorePart.Staves.Clear();
            // Resetting the flag lets a later StartRecording convert the file again into the
            // emptied staves.
            _converted = false;
        }
    }
}
