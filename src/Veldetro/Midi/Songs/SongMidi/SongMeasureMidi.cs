/*
 * Holds a SongMarkMidi for every mark in a measure and returns their events joined in mark order,
 * built once on first access.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melanchall.DryWetMidi.Core;
using Veldetro.Core.Songs.Scores;

namespace Veldetro.Midi.Songs.SongMidi
{
    public class SongMeasureMidi
    {
        public SongStaffMidi Staff { get; }
        private readonly List<SongMarkMidi> _marks = new();
        
        public SongMeasureMidi(SongStaffMidi staff, Measure measure, SongMidiOptions options)
        {
            Staff = staff;
            // Passing this lets each mark reach the owning staff through Staff.
            _marks.AddRange(measure.Marks.Select(n => new SongMarkMidi(this, n, options)));
        }

        private List<Tuple<long, MidiEvent>>? _events;
        public List<Tuple<long, MidiEvent>> Events => _events ??= GetEvents();

        private List<Tuple<long, MidiEvent>> GetEvents()
        {
            List<Tuple<long, MidiEvent>> result = new();
            
            foreach (var mark in _marks)
                result.AddRange(mark.Events);

            return result;
        }
    }
}
