using System;
using System.Collections.Generic;
using System.Linq;

namespace Veldetro.Core.Sounds.Notes
{
    public static class NoteProperNames
    {
        private const int AltersPerLetter = 5;

        public static readonly List<NoteProperName> All = Enum.GetValues(typeof(NoteProperName)).Cast<NoteProperName>().ToList();

        public static NoteProperName Create(NoteLetter letter, int alter)
        {
            if (alter < -2 || alter > 2) throw new ArgumentOutOfRangeException(nameof(alter), $"{letter} altered by {alter}");
            return (NoteProperName) ((int) letter * AltersPerLetter + alter + 2);
        }

        public static NoteLetter ToNoteLetter(this NoteProperName name) => (NoteLetter) ((int) name / AltersPerLetter);

        /// <summary>Semitones the letter is raised (positive) or lowered (negative).</summary>
        public static int GetAlter(this NoteProperName name) => (int) name % AltersPerLetter - 2;

        public static NoteName ToNoteName(this NoteProperName name) =>
            NoteNames.AddSemitones(NoteLetters.ToNoteName(name.ToNoteLetter()), (short) name.GetAlter());

        /// <summary>Text such as "C", "F#", "Bb", "Fx" (double sharp), "Ebb".</summary>
        public static string ToNoteString(this NoteProperName name)
        {
            var alter = name.GetAlter();
            var accidental = alter switch
            {
                -2 => "bb",
                -1 => "b",
                1 => "#",
                2 => "x",
                _ => "",
            };
            return name.ToNoteLetter() + accidental;
        }

        /// <summary>Text with the music symbols (♭, ♯, 𝄪, 𝄫).</summary>
        public static string ToNoteUnicode(this NoteProperName name)
        {
            var alter = name.GetAlter();
            var accidental = alter switch
            {
                -2 => "\U0001D12B",
                -1 => "\u266D",
                1 => "\u266F",
                2 => "\U0001D12A",
                _ => "",
            };
            return name.ToNoteLetter() + accidental;
        }

        /// <summary>
        /// Reads a note name at the start of a text (letter, then '#', 'b', 'x', "sharp", "flat", '♯', '♭')
        /// and returns it with the rest of the text (for chords, the quality: "Ebm7" is (EFlat, "m7")).
        /// </summary>
        public static (NoteProperName note, string quality) Parse(string text)
        {
            if (string.IsNullOrWhiteSpace(text)) throw new ArgumentException("No note name", nameof(text));
            text = text.Trim();
            var letter = NoteLetters.FromChar(text[0]) ?? throw new ArgumentException($"'{text}' does not start with a note letter");
            var i = 1;
            var alter = 0;
            while (i < text.Length)
            {
                // accidentals may follow the letter directly ("Bb") or as words ("b flat", "c #")
                var j = i;
                while (j < text.Length && text[j] == ' ') j++;
                if (j >= text.Length) break;
                var rest = text.Substring(j);
                var spaced = j > i;
                var wordEnd = rest.Length == 1 || rest[1] == ' ';
                if (rest.StartsWith("sharp", StringComparison.OrdinalIgnoreCase)) { alter++; i = j + 5; }
                else if (rest.StartsWith("flat", StringComparison.OrdinalIgnoreCase)) { alter--; i = j + 4; }
                else if (rest[0] is '#' or '\u266F') { alter++; i = j + 1; }
                else if (rest[0] is '\u266D' || (rest[0] == 'b' && (!spaced || wordEnd))) { alter--; i = j + 1; }
                else if (rest[0] == 'x' && !spaced) { alter += 2; i = j + 1; }
                else break;
            }
            return (Create(letter, alter), text.Substring(i).Trim());
        }

        public static NoteProperName FromString(string text) => Parse(text).note;

        /// <summary>The spelling of a pitch class that uses the given letter.</summary>
        public static NoteProperName? FindByLetter(NoteName name, NoteLetter letter)
        {
            var alter = (int) name - (int) NoteLetters.ToNoteName(letter);
            if (alter > 6) alter -= NoteNames.Count;
            if (alter < -6) alter += NoteNames.Count;
            return alter is < -2 or > 2 ? null : Create(letter, alter);
        }
    }
}
