/*
 * Converts between MIDI files and the score model. Reading turns each track chunk into a score
 * part through MidiRecordingStream. Writing turns each staff of a part into one track chunk, whose
 * events are sorted by time and given delta times. Before any staff is converted, ToMidiFile sets
 * options.Divisions from the part's distinct tempo divisions. That value also becomes the file's
 * ticks per quarter note.
 */
using System;
using System.Linq;
using IZ.Core.Contexts;
using IZ.Core.Utils;
using Melanchall.DryWetMidi.Common;
using Melanchall.DryWetMidi.Core;
using Melanchall.DryWetMidi.Interaction;
using Veldetro.Core.Sounds.Notes;
using Veldetro.Core.Songs;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Songs.Scores.Changes;
using Veldetro.Core.Songs.Scores.Signatures;
using Veldetro.Core.Time;
using Veldetro.Midi.Exceptions;

namespace Veldetro.Midi.Songs
{
    public static class MidiSongs
    {
        public static Score SongVariantFromMidiFile(this IZContext context, MidiFile file)
        {
            Score result = context.CreateModelId<Score>();

            foreach (var chunk in file.Chunks)
            {
                // Any chunk that is not a track chunk stops the whole read with a
                // MidiFormatException.
                if (chunk is TrackChunk trackChunk)
                {
                    ScorePart scorePart = result.CreatePart(InstrumentType.Unknown);
                    
                    var part = new MidiRecordingStream(context, scorePart, file, trackChunk).Convert();
                    result.Parts.Add(part);
                } else throw new MidiFormatException(context, "Unknown MIDI chunk " + chunk.GetType().Name);
            }

            return result;
        }
        
        public static Score SongVariantFromMidiFile(this IZContext context, string filePath, ReadingSettings settings = null)
        {
            return SongVariantFromMidiFile(context, MidiFile.Read(filePath, settings));
        }
        
        /// <summary>
        /// Tie-break rank for events at the same time: other events (0) come before note-offs (1),
        /// which come before note-ons (2). A note ending on a tick is therefore released before a
        /// note starting on that tick.
        /// </summary>
        public static int GetSortOrder(this MidiEvent e)
        {
            if (e is NoteOffEvent) return 1;
            if (e is NoteOnEvent) return 2;
            return 0;
        }
        
        public static TrackChunk ToTrackChunk(this Staff staff, SongMidi.SongMidiOptions options)
        {
            TrackChunk trackChunk = new TrackChunk();
            
            var midiEvents = new SongMidi.SongStaffMidi(staff, options).Events;
            // The sort key is time*10 + rank, and every rank is below 10, so time order comes
            // first. For example, a note-on at tick 5 keys to 52 and any event at tick 6 keys to
            // 60 or more.
            midiEvents.Sort((a, b) => (a.Item1 * 10 + a.Item2.GetSortOrder()).CompareTo(b.Item1 * 10 + b.Item2.GetSortOrder()));

            var lastTime = 0L;
                
            foreach (var midiEvent in midiEvents)
            {
                // Absolute times become deltas: events at 0, 480 and 480 get deltas 0, 480 and 0.
                midiEvent.Item2.DeltaTime = midiEvent.Item1 - lastTime;
                trackChunk.Events.Add(midiEvent.Item2);
                    
                lastTime = midiEvent.Item1;
            }

            return trackChunk;
        }
        
        private static MidiFile DefaultMidiFile(SongMidi.SongMidiOptions options)
        {
            // The file's ticks per quarter note are taken from Divisions, cast to short.
            return new MidiFile
            {
                TimeDivision = new TicksPerQuarterNoteTimeDivision((short)options.Divisions)
            };
        }

        public static MidiFile ToMidiFile(this ScorePart sheetMusic, SongMidi.SongMidiOptions? options = null)
        {
            // A caller's options object is modified here, because its Divisions is overwritten
            // below.
            options ??= new();

            options.Divisions = MathUtils.Lcm(
                sheetMusic.Tempos
                    .Select(t => t.Divisions)
                    .Distinct()
                    .ToArray()
            );
            
            return AddScorePart(
                DefaultMidiFile(options),
                sheetMusic,
                options
            );
        }

        private static MidiFile AddScorePart(this MidiFile file, ScorePart sheetMusic, SongMidi.SongMidiOptions options)
        {
            // Each staff becomes one track chunk, appended in staff order.
            foreach (var staff in sheetMusic.Staves)
                file.Chunks.Add(staff.ToTrackChunk(options));

            return file;
        }
    }
}
