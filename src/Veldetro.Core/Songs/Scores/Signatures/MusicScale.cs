using System.Collections.Generic;
using System.Linq;
using Veldetro.Core.Sounds.Notes;

namespace Veldetro.Core.Songs.Scores.Signatures
{
    /// <summary>The seven notes of a key, spelled as its key signature writes them.</summary>
    public class MusicScale
    {
        private static readonly string[] Degrees = { "1", "2", "3", "4", "5", "6", "7" };

        public MusicScale(KeySignature key)
        {
            Key = key;
            var accidentals = key.GetAccidentals();
            var tonicLetter = key.Tonic.ToNoteLetter();
            Notes = Enumerable.Range(0, NoteLetters.Count)
                .Select(i => NoteLetters.AddSteps(tonicLetter, i))
                .Select(l => accidentals.FirstOrDefault(a => a.ToNoteLetter() == l, NoteProperNames.Create(l, 0)))
                .ToList();
        }

        public KeySignature Key { get; }

        public List<NoteProperName> Notes { get; }

        /// <summary>The pitch classes of the scale.</summary>
        public List<NoteName> NoteNames => Notes.Select(n => n.ToNoteName()).ToList();

        /// <summary>
        /// How the key spells a pitch class: as its scale note when it has one, else natural when it can be,
        /// else with sharps in sharp keys and flats in flat keys.
        /// </summary>
        public NoteProperName GetNoteProperName(NoteName name)
        {
            var inScale = Notes.Where(n => n.ToNoteName() == name).ToList();
            if (inScale.Any()) return inScale.First();
            var spellings = Sounds.Notes.NoteNames.GetPossibleNoteProperNames(name);
            var natural = spellings.Where(s => s.GetAlter() == 0).ToList();
            if (natural.Any()) return natural.First();
            var preferFlats = Key.Fifths < 0;
            return spellings.Where(s => preferFlats ? s.GetAlter() == -1 : s.GetAlter() == 1).DefaultIfEmpty(spellings.First()).First();
        }

        /// <summary>The scale degree of a pitch class ("1".."7"), with its alteration from the scale ("b3", "#4") when asked.</summary>
        public string GetNoteDegreeName(NoteName name, bool withAccidental)
        {
            var proper = GetNoteProperName(name);
            var degree = Notes.FindIndex(n => n.ToNoteLetter() == proper.ToNoteLetter());
            var alter = proper.GetAlter() - Notes[degree].GetAlter();
            if (!withAccidental || alter == 0) return Degrees[degree];
            return (alter > 0 ? new string('#', alter) : new string('b', -alter)) + Degrees[degree];
        }

        public override string ToString() => string.Join(" ", Notes.Select(n => n.ToNoteString()));
    }
}
