using System;

namespace Veldetro.Core.Sounds.Notes
{
    public static class NoteLetters
    {
        public const int Count = 7;

        private static readonly NoteName[] Naturals =
            { NoteName.C, NoteName.D, NoteName.E, NoteName.F, NoteName.G, NoteName.A, NoteName.B };

        /// <summary>The natural (unaltered) note name of a letter.</summary>
        public static NoteName ToNoteName(NoteLetter letter) => Naturals[(int) letter];

        /// <summary>Number of staff steps from <paramref name="b"/> up to <paramref name="a"/> within an octave (may be negative).</summary>
        public static int Subtract(NoteLetter a, NoteLetter b) => (int) a - (int) b;

        /// <summary>The letter <paramref name="steps"/> staff steps above (or below) this one, wrapping around the octave.</summary>
        public static NoteLetter AddSteps(NoteLetter letter, int steps) => (NoteLetter) (((int) letter + steps % Count + Count) % Count);

        public static NoteLetter? FromChar(char c) => char.ToUpperInvariant(c) switch
        {
            'C' => NoteLetter.C,
            'D' => NoteLetter.D,
            'E' => NoteLetter.E,
            'F' => NoteLetter.F,
            'G' => NoteLetter.G,
            'A' => NoteLetter.A,
            'B' => NoteLetter.B,
            _ => null,
        };

        /// <summary>Staff steps of a letter in an octave counted from C0 (used to place notes on a staff).</summary>
        public static int ToStepNumber(NoteLetter letter, int octave) => octave * Count + (int) letter;
    }
}
