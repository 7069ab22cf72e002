using System;
using System.Collections.Generic;
using System.Linq;
using IZ.Core.Contexts;
using IZ.Core.Data;
using Melanchall.DryWetMidi.Core;
using Veldetro.Core.Recording;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Songs.Scores.Notations;
using Veldetro.Core.Songs.Scores.Signatures;
using Veldetro.Core.Sounds.Notes;
using Veldetro.Midi.Recording;
using Veldetro.Midi.Songs;

namespace Veldetro.Midi
{
    /// <summary>
    /// Turns MIDI note events into played notes on the stream's clock (<see cref="CurrentTime"/>): it keeps every note
    /// played and the ones held down, and tells when keys go down and up. A stream that reads a MIDI file
    /// (<see cref="MidiRecordingStream"/>) also writes each track's notes, tempos and time signatures into its part.
    /// </summary>
    public abstract class MidiEventStream : TransientObject
    {
        /// <summary>Beat units per quarter note of an imported part.</summary>
        private const long ImportDivisions = 24;

        private const double MidiDefaultBpm = 120;

        private readonly Dictionary<int, MidiNote> _pressed = new();
        private int _staffFirstNote;

        protected MidiEventStream(IZContext context) : base(context)
        {
        }

        public event EventHandler<PlayedNote> OnNotePressed;

        public event EventHandler<PlayedNote> OnNoteReleased;

        public List<PlayedNote> Notes { get; } = new();

        public IEnumerable<PlayedNote> PressedNotes => _pressed.Values;

        /// <summary>Seconds since the recording started (or was reset), unscaled.</summary>
        public abstract decimal RawTime { get; }

        public decimal OffsetTime { get; set; }

        public decimal TempoMultiplier { get; set; } = 1;

        /// <summary>Score seconds: the offset plus the raw time scaled by the tempo multiplier.</summary>
        public decimal CurrentTime => OffsetTime + RawTime * TempoMultiplier;

        /// <summary>The part a file's tracks are written into; none for a live recording.</summary>
        private ScorePart Part => (this as MidiRecordingStream)?.ScorePart;

        public virtual void StartRecording(bool reset = false)
        {
            if (reset)
                Clear();
        }

        public virtual void StopRecording()
        {
            WriteStaff();
        }

        protected virtual object HandleMidiEvent(MidiEvent midiEvent)
        {
            switch (midiEvent)
            {
                case NoteOnEvent on:
                    return Press(on);
                case NoteOffEvent off:
                    return Release(off.NoteNumber, off);
                case SetTempoEvent tempo when Part is { } part:
                    return part.SetBpm(GetBeat(part, CurrentTime), 60_000_000d / tempo.MicrosecondsPerQuarterNote);
                case TimeSignatureEvent signature when Part is { } part:
                    return part.SetTimeSignature(GetBeat(part, CurrentTime), new TimeSignature(signature.Numerator, signature.Denominator));
                default:
                    return null;
            }
        }

        private MidiNote Press(NoteOnEvent e)
        {
            // a key struck again before it was released ends its note first
            Release(e.NoteNumber, null);
            var note = e.ToPlayedNote(this, CurrentTime);
            Notes.Add(note);
            _pressed[e.NoteNumber] = note;
            OnNotePressed?.Invoke(this, note);
            return note;
        }

        private MidiNote Release(int key, NoteOffEvent e)
        {
            if (!_pressed.Remove(key, out var note))
                return null;
            note.OnNoteEnded(e, CurrentTime);
            OnNoteReleased?.Invoke(this, note);
            return note;
        }

        protected virtual void Clear()
        {
            Notes.Clear();
            _pressed.Clear();
            _staffFirstNote = 0;
        }

        /// <summary>The next events belong to another track: the notes so far make a staff of the part.</summary>
        protected void ResetForStaff()
        {
            WriteStaff();
            _pressed.Clear();
        }

        /// <summary>Writes the notes played since the last staff into a new staff of the part (a file's stream only).</summary>
        private void WriteStaff()
        {
            var notes = Notes.Skip(_staffFirstNote).ToList();
            _staffFirstNote = Notes.Count;
            if (Part is not { } part || !notes.Any())
                return;

            var staff = part.CreateChildModelId<Staff, long>(part.Staves.Count);
            part.Staves.Add(staff);
            foreach (var chord in notes.GroupBy(n => GetBeat(part, n.TimeStart)).OrderBy(g => g.Key))
            {
                var measure = EnsureMeasure(part, staff, chord.Key);
                var mark = measure.CreateChildModelId<Mark, long>(measure.Marks.Count);
                mark.BeatNumber = chord.Key;
                mark.Voice = 1;
                measure.Marks.Add(mark);
                foreach (var played in chord.OrderBy(n => n.Semitone))
                {
                    var note = mark.CreateChildModelId<Note, long>(mark.Notes.Count);
                    var name = NoteNames.GetPossibleNoteProperNames(played.Pitch.NoteName).First();
                    note.NoteLetter = name.ToNoteLetter();
                    note.Accidental = name.ToAccidental();
                    note.NoteOctave = played.Pitch.OctaveNum;
                    note.BeatDuration = Math.Max(1, GetBeat(part, played.TimeEnd ?? CurrentTime) - chord.Key);
                    note.BeatFragment = BeatFragments.FromMilliBeats(note.BeatDuration, part.GetTempo(chord.Key).Divisions);
                    if (mark.Notes.Any())
                        note.Flags |= NoteFlag.Chord;
                    mark.Notes.Add(note);
                }
            }

            part.UpdateTempoDurations();
        }

        /// <summary>The measure of the staff a beat falls in, adding measures (as long as their time signature) up to it.</summary>
        private static Measure EnsureMeasure(ScorePart part, Staff staff, long beat)
        {
            var last = staff.Measures.LastOrDefault();
            while (last == null || beat >= GetMeasureEnd(part, last))
            {
                var measure = staff.CreateChildModelId<Measure, long>(staff.Measures.Count);
                measure.BeatNumber = last == null ? 0 : GetMeasureEnd(part, last);
                staff.Measures.Add(measure);
                last = measure;
            }

            return last;
        }

        private static long GetMeasureEnd(ScorePart part, Measure measure)
            => measure.BeatNumber + Math.Max(1, part.GetTempo(measure.BeatNumber).MeasureBeatDuration);

        /// <summary>The beat (in the part's divisions) a time of the file falls on; a part starts at MIDI's default tempo.</summary>
        private static long GetBeat(ScorePart part, decimal seconds)
        {
            if (!part.Tempos.Any())
            {
                part.SetBpm(0, MidiDefaultBpm);
                part.SetDivisions(0, ImportDivisions);
            }

            var tempo = part.Tempos.LastOrDefault(t => t.Ts <= seconds) ?? part.Tempos.First();
            return tempo.BeatNumber + (long)Math.Round(tempo.GetBeatsOfTime(seconds - tempo.Ts));
        }
    }
}
