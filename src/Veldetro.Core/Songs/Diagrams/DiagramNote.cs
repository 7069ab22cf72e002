/*
 * A diagram note stored as letter, accidental and octave, with its display settings packed into
 * one number. Pitch derives a semitone number from these.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;
using IZ.Core.Data;
using IZ.Core.Data.Attributes;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Songs.Scores.Notations;
using Veldetro.Core.Sounds.Notes;

namespace Veldetro.Core.Songs.Diagrams
{
    [ApiDocs("A note of a diagram: its letter, accidental and octave")]
    [Table("DiagramNotes")]
    public class DiagramNote : ModelId
    {
        [MaxLength(128)]
        public string DiagramId { get; set; }

        public Diagram Diagram { get; set; }

        [OutputIgnore]
        public NoteLetter NoteLetter { get; set; }

        [OutputIgnore]
        public AccidentalSymbol Accidental { get; set; }

        [OutputIgnore]
        public ushort NoteOctave { get; set; }

        [OutputIgnore]
        public NoteHead NoteHead { get; set; }

        public uint Display { get; set; }

        [NotMapped, OutputIgnore]
        public NoteDisplay NoteDisplay
        {
            // Each read builds a new NoteDisplay from Display, and setting null stores 0.
            get => new(Display);
            set => Display = value?.Value ?? 0;
        }

        /// <summary>
        /// The semitone number is (octave + 1) × NoteNames.Count, plus the letter's note-name
        /// value, plus the accidental rounded to whole semitones. So each octave step moves the
        /// pitch by one full block of note names.
        /// </summary>
        [NotMapped, JsonIgnore, OutputIgnore]
        public NotePitch Pitch => NotePitch.FromSemitoneNumber(Context,
            (NoteOctave + 1) * NoteNames.Count + (int) NoteLetters.ToNoteName(NoteLetter)
            + (int) System.Math.Round(AccidentalSymbols.ToSemitones(Accidental)));

        public override string ToString() => $"<DiagramNote {NoteLetter}{Accidental}{NoteOctave} />";
    }
}
