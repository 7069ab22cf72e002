using System;
using System.Collections.Generic;
using System.Linq;
using Veldetro.Core.Sounds.Notes;

namespace Veldetro.Core.Songs.Scores.Signatures
{
    /// <summary>
    /// Keys by their number of fifths (sharps positive, flats negative), along the line of fifths
    /// (… Bb F C G D A E B F# …, C = 0).
    /// </summary>
    public static class CircleOfFifths
    {
        private static readonly NoteLetter[] LettersByFifths =
            { NoteLetter.F, NoteLetter.C, NoteLetter.G, NoteLetter.D, NoteLetter.A, NoteLetter.E, NoteLetter.B };

        /// <summary>Fifths from the major tonic to the tonic of each mode (a minor key's tonic is 3 fifths up: C major, A minor).</summary>
        public static int GetModeOffset(SongKeyMode mode) => mode switch
        {
            SongKeyMode.Lydian => -1,
            SongKeyMode.Major or SongKeyMode.Ionian => 0,
            SongKeyMode.Mixolydian => 1,
            SongKeyMode.Dorian => 2,
            SongKeyMode.Minor or SongKeyMode.Aeolian => 3,
            SongKeyMode.Phrygian => 4,
            SongKeyMode.Locrian => 5,
            _ => 0,
        };

        /// <summary>The note at a position of the line of fifths (0 = C, 1 = G, -1 = F, 7 = C#).</summary>
        public static NoteProperName GetNoteProperNameOnLine(int position)
        {
            var idx = position + 1;
            var letter = LettersByFifths[(idx % 7 + 7) % 7];
            var alter = (int) Math.Floor(idx / 7.0);
            return NoteProperNames.Create(letter, alter);
        }

        /// <summary>The position of a note on the line of fifths (C = 0).</summary>
        public static int GetLinePosition(NoteProperName name) =>
            Array.IndexOf(LettersByFifths, name.ToNoteLetter()) - 1 + 7 * name.GetAlter();

        /// <summary>The tonic of a key with the given number of fifths in a mode (e.g. 1 fifth, minor: E).</summary>
        public static NoteProperName GetNoteProperNameByFifths(int fifths, SongKeyMode mode) =>
            GetNoteProperNameOnLine(fifths + GetModeOffset(mode));

        /// <summary>The number of sharps (positive) or flats (negative) of a key.</summary>
        public static int GetFifths(NoteProperName tonic, SongKeyMode mode) => GetLinePosition(tonic) - GetModeOffset(mode);

        /// <summary>The notes a key signature alters, in the order they are written (F# C# G# … or Bb Eb Ab …).</summary>
        public static List<NoteProperName> GetAccidentals(int fifths) => fifths >= 0
            ? Enumerable.Range(0, fifths).Select(i => GetNoteProperNameOnLine(6 + i)).ToList()
            : Enumerable.Range(0, -fifths).Select(i => GetNoteProperNameOnLine(-2 - i)).ToList();

        /// <summary>The major keys from 7 flats to 7 sharps.</summary>
        public static List<KeySignature> GetKeySignatures() =>
            Enumerable.Range(-7, 15).Select(f => new KeySignature(GetNoteProperNameByFifths(f, SongKeyMode.Major), SongKeyMode.Major)).ToList();
    }
}
