using System;
using Veldetro.Core.Engraving.Engravings;
using Veldetro.Core.Sounds.Notes;

namespace Veldetro.Core.Songs.Scores.Signatures
{
    public static class ClefSigns
    {
        /// <summary>Staff steps between two lines, and between the bottom and top line of a five line staff.</summary>
        public const int StepsPerLine = 2;
        /// <summary>
        /// Four gaps between five lines at two steps each.
        /// </summary>
        public const int StaffSteps = 8;

        public static ClefSign? FromString(string sign) => sign?.Trim().ToLowerInvariant() switch
        {
            "g" => ClefSign.G,
            "f" => ClefSign.F,
            "c" => ClefSign.C,
            "percussion" => ClefSign.Percussion,
            "tab" => ClefSign.Tab,
            "jianpu" => ClefSign.Jianpu,
            "none" => ClefSign.None,
            _ => null,
        };

        /// <summary>The staff line (1 = bottom) a clef usually sits on.</summary>
        public static int GetClefLine(ClefSign sign) => sign switch
        {
            ClefSign.G => 2,
            ClefSign.F => 4,
            ClefSign.Tab => 5,
            _ => 3,
        };

        /// <summary>The note on a clef's line: G4 for G, F3 for F, C4 for C; the others read like a G clef.</summary>
        private static (NoteLetter letter, int octave) GetClefNote(ClefSign sign) => sign switch
        {
            ClefSign.F => (NoteLetter.F, 3),
            ClefSign.C => (NoteLetter.C, 4),
            ClefSign.Tab => (NoteLetter.F, 5),
            ClefSign.Percussion or ClefSign.Jianpu or ClefSign.None => (NoteLetter.B, 4),
            _ => (NoteLetter.G, 4),
        };

        /// <summary>Staff steps (lines and spaces) from the bottom line of the staff up to a written note, with the clef on its usual line.</summary>
        public static int GetStepsAboveBottomLine(ClefSign sign, NoteLetter letter, int octave)
        {
            var (clefLetter, clefOctave) = GetClefNote(sign);
            var clefSteps = (GetClefLine(sign) - 1) * StepsPerLine;
            // With a G clef, E4 is two steps under G4, plus 2, giving 0: the bottom line. With an
            // F clef, G2 is six steps under F3, plus 6, also giving 0.
            return NoteLetters.ToStepNumber(letter, octave) - NoteLetters.ToStepNumber(clefLetter, clefOctave) + clefSteps;
        }

        public static int GetStepsAboveBottomLine(this ClefSign sign, INoteLetterOctave note) =>
            GetStepsAboveBottomLine(sign, note.NoteLetter, note.NoteOctave);

        /// <summary>Steps a note lies above the top line (positive) or below the bottom line (negative); 0 on the staff.</summary>
        public static int GetNumStepsOutsideStaves(ClefSign sign, NoteLetter letter, int octave)
        {
            // With a G clef, A5 gives 10, F5 gives 8 and C4 gives -2.
            var steps = GetStepsAboveBottomLine(sign, letter, octave);
            // Above the top line, e.g. 10 steps gives 2.
            if (steps > StaffSteps) return steps - StaffSteps;
            // 0 to 8 is on the staff and gives 0. Below it the negative step count stands.
            return Math.Min(steps, 0);
        }

        public static GlyphName ToGlyphName(this ClefSign sign) => sign switch
        {
            ClefSign.F => GlyphName.ClefF,
            ClefSign.C => GlyphName.ClefC,
            ClefSign.Percussion => GlyphName.ClefPercussion,
            ClefSign.Tab => GlyphName.ClefTab,
            _ => GlyphName.ClefG,
        };
    }
}
