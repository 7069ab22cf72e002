/*
 * Turns a score staff into a flat list of timed MIDI events: time-signature and tempo meta events
 * first, then the note events of every measure in order. The constructor walks the staff's tempos
 * through ChangeTimeSignature, which emits an event only when something changes. Events are built
 * lazily, cached, and left in build order, not sorted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melanchall.DryWetMidi.Common;
using Melanchall.DryWetMidi.Core;
using Veldetro.Core.Songs;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Songs.Scores.Changes;
using Veldetro.Core.Songs.Scores.Signatures;
using Veldetro.Core.Time;

namespace Veldetro.Midi.Songs.SongMidi
{
    public class SongStaffMidi
    {
        private readonly Staff _staff;

        public TimeSignature TimeSignature { get; set; }
        private ScoreTempo Tempo { get; set; }

        private List<Tuple<long, MidiEvent>> ChangeTimeSignature(ScoreTempo tempo)
        {
            List<Tuple<long, MidiEvent>> result = new();
            
            // A time-signature event is written for the first tempo and afterwards only when the
            // signature differs from the last one written; e.g. 4/4, 4/4, 3/4 yields two events.
            if (TimeSignature == null || !TimeSignature.Equals(tempo.TimeSignature))
            {
                result.Add(new Tuple<long, MidiEvent>(tempo.BeatNumber, new TimeSignatureEvent
                {
                    Numerator = (byte)tempo.TimeSignature!.Numerator,
                    Denominator = (byte)tempo.TimeSignature!.Denominator
                }));
                TimeSignature = tempo.TimeSignature!;
            }

            if (Tempo != null && tempo.Divisions != Tempo.Divisions)
            {
                throw new SystemException("TODO: need to use SongMidiOptions.Divisions LCM multiplier");
            }

            if (!tempo.IsSameBpm(Tempo))
            {
                result.Add(new Tuple<long, MidiEvent>(tempo.BeatNumber, new SetTempoEvent ()
                {
                    MicrosecondsPerQuarterNote = (long)(tempo.TimePerQuarterNote * 1_000_000)
                }));
                Tempo = tempo;
            }
            
            return result;
        }
        
        private readonly List<SongMeasureMidi> _measures = new();
        private readonly List<Tuple<long, MidiEvent>> _meta = new();

        public SongStaffMidi(Staff staff, SongMidiOptions options)
        {
            _staff = staff;

            // Tie chains are linked before the measures are wrapped, because note-off times are
            // read from each note's TieEndNote.
            Staff.CreateTieChains(staff.Measures);
            
            foreach (var tempo in staff.Tempos)
                _meta.AddRange(ChangeTimeSignature(tempo));
            
            _measures.AddRange(staff.Measures.Select(m => new SongMeasureMidi(this, m, options)));
        }

        private List<Tuple<long, MidiEvent>>? _events;
        public List<Tuple<long, MidiEvent>> Events => _events ??= GetEvents();

        private List<Tuple<long, MidiEvent>> GetEvents()
        {
            // The meta list is copied so the cached result can grow without changing _meta.
            var result = _meta.ToList();
            
            foreach (var mesaure in _measures)
                result.AddRange(mesaure.Events);
            
            return result;
        }
    }
}
