/*
 * Turns one score note into a note-on at its beat number and a note-off at the end beat of its tie
 * chain, both at the note's semitone number.
 */
using System;
using System.Collections.Generic;
using Melanchall.DryWetMidi.Common;
using Melanchall.DryWetMidi.Core;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Time;

namespace Veldetro.Midi.Songs.SongMidi
{
    public class SongNoteMidi
    {
        private readonly Note _note;
        private readonly NoteOffEvent _noteOff;
        private readonly NoteOnEvent _noteOn;

        public SongNoteMidi(Note note, int onVelocity = 100, int offVelocity = 100)
        {
            _note = note;
            // The pitch must be present; SongMarkMidi filters out pitchless notes before creating
            // these. Both velocities default to 100.
            _noteOn = new NoteOnEvent((SevenBitNumber)(byte)note.Pitch!.ToSemitoneNumber(), (SevenBitNumber)(byte)onVelocity);
            _noteOff = new NoteOffEvent((SevenBitNumber)(byte)note.Pitch!.ToSemitoneNumber(), (SevenBitNumber)(byte)offVelocity);
        }

        private List<Tuple<long, MidiEvent>>? _events;
        public List<Tuple<long, MidiEvent>> Events => _events ??= GetEvents();

        private List<Tuple<long, MidiEvent>> GetEvents()
        {
            // The off time comes from TieEndNote, so a chain of tied notes yields a single on/off
            // pair ending where the last tied note ends.
            return new()
            {
                new Tuple<long, MidiEvent>(_note.BeatNumber, _noteOn),
                new Tuple<long, MidiEvent>(_note.TieEndNote.GetBeatEndNumber(), _noteOff)
            };
        }
    }
}
