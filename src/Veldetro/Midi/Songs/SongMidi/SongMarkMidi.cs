/*
 * Builds the MIDI events for one mark of a measure by wrapping each playable note in a
 * SongNoteMidi. The mark's meta events come first, then each note's events in order. The list is
 * built on first access and then cached.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melanchall.DryWetMidi.Core;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Time;

namespace Veldetro.Midi.Songs.SongMidi
{
    public class SongMarkMidi
    {
        private readonly Mark _mark;
        private readonly SongStaffMidi _staff;
        
        private readonly List<SongNoteMidi> _notes;
        private readonly List<Tuple<long, MidiEvent>> _meta = new();

        public SongMarkMidi(SongMeasureMidi measure, Mark mark, SongMidiOptions options)
        {
            _mark = mark;
            _staff = measure.Staff;
            // Drops notes without a pitch and notes tied to a prior note, since the first note of
            // a tie chain covers the whole length; grace notes are kept only when
            // IncludeGraceNotes is set.
            _notes = mark.Notes
                .Where(n => n.Pitch != null && !n.Flags.IsTiedToPriorNote() && (options.IncludeGraceNotes || !n.Flags.IsGraceNote()))
                .Select(n => new SongNoteMidi(n))
                .ToList();
        }

        private List<Tuple<long, MidiEvent>>? _events;
        /// <summary>
        /// The list is built on first read and reused, so later changes to the notes are not picked
        /// up.
        /// </summary>
        public List<Tuple<long, MidiEvent>> Events => _events ??= GetEvents();

        private List<Tuple<long, MidiEvent>> GetEvents()
        {
            List<Tuple<long, MidiEvent>> result = new();

            result.AddRange(_meta);
            
            foreach (var note in _notes)
                result.AddRange(note.Events);

            return result;
        }
    }
}
