/*
 * Pitch-class helpers. They wrap semitone counts into the twelve NoteName values and list a pitch
 * class's spellings in a fixed order.
 */
using System.Collections.Generic;
using System.Linq;

namespace Veldetro.Core.Sounds.Notes
{
    public static class NoteNames
    {
        public const int Count = 12;

        public static NoteLetter? ToNoteLetter(char c) => NoteLetters.FromChar(c);

        /// <summary>
        /// The double modulo wraps negative counts too. -1 gives (-1 % 12 + 12) % 12 = 11, which is
        /// B, and 14 gives 2, which is D.
        /// </summary>
        public static NoteName FromSemitones(int semitones) => (NoteName) ((semitones % Count + Count) % Count);

        public static NoteName AddSemitones(NoteName name, short semitones) => FromSemitones((int) name + semitones);

        /// <summary>Every spelling of a pitch class (with up to two sharps or flats), natural first, then sharps, then flats.</summary>
        public static List<NoteProperName> GetPossibleNoteProperNames(NoteName name) =>
            NoteProperNames.All
                .Where(p => NoteProperNames.ToNoteName(p) == name)
                .OrderBy(p => System.Math.Abs(NoteProperNames.GetAlter(p)))
                .ThenByDescending(p => NoteProperNames.GetAlter(p))
                .ToList();

        /// <summary>
        /// True only for the seven pitch classes that have an unaltered spelling.
        /// </summary>
        public static bool IsNatural(NoteName name) => GetPossibleNoteProperNames(name).Any(p => NoteProperNames.GetAlter(p) == 0);

        /// <summary>
        /// Uses the first spelling. For CSharp the candidates sort as C#, Db, Bx, so the result is
        /// "C#". For D the result is "D".
        /// </summary>
        public static string ToNoteString(NoteName name) => NoteProperNames.ToNoteString(GetPossibleNoteProperNames(name).First());
    }
}
