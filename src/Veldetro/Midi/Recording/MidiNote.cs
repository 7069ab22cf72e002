/*
 * Wraps a DryWetMidi note-on event as a PlayedNote, taking pitch and velocity from the event and
 * keeping the raw on and off events for MIDI-level use.
 */
using IZ.Core.Contexts;
using Melanchall.DryWetMidi.Core;
using Veldetro.Core.Recording;
using Veldetro.Core.Sounds.Notes;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Time;

namespace Veldetro.Midi.Recording
{
    public class MidiNote : PlayedNote
    {
        public MidiNote(MidiEventStream stream, NoteOnEvent e, decimal timeStart) 
            : base(stream.Context, NotePitch.FromSemitoneNumber(stream.Context, (byte)e.NoteNumber), (byte)e.Velocity, timeStart)
        {
            OnEvent = e;
        }
        
        internal NoteOnEvent OnEvent { get; }
        internal NoteOffEvent OffEvent { get; private set; }
        
        /// <summary>
        /// Ends the note at ts through the base class, then stores the matching note-off event.
        /// </summary>
        public void OnNoteEnded(NoteOffEvent e, decimal ts)
        {
            OnEnded(ts);
            OffEvent = e;
        }
    }

    public static class MidiNotes
    {
        public static MidiNote? ToPlayedNote(this NoteOnEvent onEvent, MidiEventStream stream, decimal ts)
        {
            return new MidiNote(stream, onEvent, ts);
        }
    }
}
