/*
 * Keeps the intervals above the root and the written symbols for each chord quality, and converts
 * between them. Each interval is a (letter steps, semitones) pair, so ToMusicIntervals hands a
 * spelling both the letter to write and the pitch to reach. Two intervals with equal semitones,
 * such as A6 (5, 10) and m7 (6, 10), still give different letters. ToSymbol writes a quality's
 * first symbol, or its enum name when it has none, and Parse reads symbols and MusicXML kind names
 * back into qualities.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Veldetro.Core.Sounds.Intervals;

namespace Veldetro.Core.Skills.Chords
{
    public static class ChordQualities
    {
        // (letter steps, semitones) above the root
        private static readonly (int, int) M2 = (1, 2), m3 = (2, 3), M3 = (2, 4), P4 = (3, 5), A4 = (3, 6), d5 = (4, 6), P5 = (4, 7),
            A5 = (4, 8), M6 = (5, 9), A6 = (5, 10), d7 = (6, 9), m7 = (6, 10), M7 = (6, 11), M9 = (8, 14), A9 = (8, 15),
            P11 = (10, 17), M13 = (12, 21);

        /// <summary>
        /// ToMusicIntervals indexes this directly, so a quality with no entry throws
        /// KeyNotFoundException. None, Pedal and Other hold empty arrays and leave only the root.
        /// For the Italian entry on Ab, M3 (2, 4) moves two letters to C at four semitones, giving
        /// C. A6 (5, 10) moves five letters to F at ten semitones, giving F#. Neapolitan repeats
        /// the major intervals, so both spell the same notes.
        /// </summary>
        private static readonly Dictionary<ChordQuality, (int steps, int semitones)[]> Intervals = new()
        {
            [ChordQuality.None] = new (int, int)[0],
            [ChordQuality.Major] = new[] { M3, P5 },
            [ChordQuality.Minor] = new[] { m3, P5 },
            [ChordQuality.Augmented] = new[] { M3, A5 },
            [ChordQuality.Diminished] = new[] { m3, d5 },
            [ChordQuality.Dominant] = new[] { M3, P5, m7 },
            [ChordQuality.MajorSeventh] = new[] { M3, P5, M7 },
            [ChordQuality.MinorSeventh] = new[] { m3, P5, m7 },
            [ChordQuality.DiminishedSeventh] = new[] { m3, d5, d7 },
            [ChordQuality.AugmentedSeventh] = new[] { M3, A5, m7 },
            [ChordQuality.HalfDiminished] = new[] { m3, d5, m7 },
            [ChordQuality.MajorMinor] = new[] { m3, P5, M7 },
            [ChordQuality.MajorSixth] = new[] { M3, P5, M6 },
            [ChordQuality.MinorSixth] = new[] { m3, P5, M6 },
            [ChordQuality.DominantNinth] = new[] { M3, P5, m7, M9 },
            [ChordQuality.MajorNinth] = new[] { M3, P5, M7, M9 },
            [ChordQuality.MinorNinth] = new[] { m3, P5, m7, M9 },
            [ChordQuality.Dominant11th] = new[] { M3, P5, m7, M9, P11 },
            [ChordQuality.Major11th] = new[] { M3, P5, M7, M9, P11 },
            [ChordQuality.Minor11th] = new[] { m3, P5, m7, M9, P11 },
            [ChordQuality.Dominant13th] = new[] { M3, P5, m7, M9, P11, M13 },
            [ChordQuality.Major13th] = new[] { M3, P5, M7, M9, P11, M13 },
            [ChordQuality.Minor13th] = new[] { m3, P5, m7, M9, P11, M13 },
            [ChordQuality.SuspendedSecond] = new[] { M2, P5 },
            [ChordQuality.SuspendedFourth] = new[] { P4, P5 },
            [ChordQuality.Neapolitan] = new[] { M3, P5 },
            [ChordQuality.Italian] = new[] { M3, A6 },
            [ChordQuality.French] = new[] { M3, A4, A6 },
            [ChordQuality.German] = new[] { M3, P5, A6 },
            [ChordQuality.Pedal] = new (int, int)[0],
            [ChordQuality.Power] = new[] { P5 },
            [ChordQuality.Tristan] = new[] { A4, A6, A9 },
            [ChordQuality.Other] = new (int, int)[0],
        };

        /// <summary>The symbols written after the root for each kind ("" for major, "m7" for minor seventh...).</summary>
        private static readonly Dictionary<ChordQuality, string[]> Symbols = new()
        {
            [ChordQuality.Major] = new[] { "", "M", "maj", "major" },
            [ChordQuality.Minor] = new[] { "m", "min", "-", "minor" },
            [ChordQuality.Augmented] = new[] { "+", "aug" },
            [ChordQuality.Diminished] = new[] { "dim", "o", "\u00B0" },
            [ChordQuality.Dominant] = new[] { "7", "dom7" },
            [ChordQuality.MajorSeventh] = new[] { "maj7", "M7", "\u0394", "\u03947", "ma7" },
            [ChordQuality.MinorSeventh] = new[] { "m7", "min7", "-7" },
            [ChordQuality.DiminishedSeventh] = new[] { "dim7", "o7", "\u00B07" },
            [ChordQuality.AugmentedSeventh] = new[] { "+7", "aug7", "7#5" },
            [ChordQuality.HalfDiminished] = new[] { "m7b5", "\u00F8", "\u00F87", "min7b5" },
            [ChordQuality.MajorMinor] = new[] { "mM7", "m(maj7)", "minmaj7" },
            [ChordQuality.MajorSixth] = new[] { "6", "maj6" },
            [ChordQuality.MinorSixth] = new[] { "m6", "min6" },
            [ChordQuality.DominantNinth] = new[] { "9" },
            [ChordQuality.MajorNinth] = new[] { "maj9", "M9" },
            [ChordQuality.MinorNinth] = new[] { "m9", "min9" },
            [ChordQuality.Dominant11th] = new[] { "11" },
            [ChordQuality.Major11th] = new[] { "maj11", "M11" },
            [ChordQuality.Minor11th] = new[] { "m11", "min11" },
            [ChordQuality.Dominant13th] = new[] { "13" },
            [ChordQuality.Major13th] = new[] { "maj13", "M13" },
            [ChordQuality.Minor13th] = new[] { "m13", "min13" },
            [ChordQuality.SuspendedSecond] = new[] { "sus2" },
            [ChordQuality.SuspendedFourth] = new[] { "sus4", "sus" },
            [ChordQuality.Power] = new[] { "5" },
            [ChordQuality.None] = new[] { "N.C.", "none" },
        };

        /// <summary>The chord's intervals above its root (root position).</summary>
        public static List<MusicIntervals> ToMusicIntervals(ChordQuality quality) =>
            new() { new MusicIntervals(quality, Intervals[quality]) };

        /// <summary>The usual symbol written after the root.</summary>
        public static string ToSymbol(this ChordQuality quality) =>
            Symbols.TryGetValue(quality, out var symbols) ? symbols[0] : quality.ToString();

        /// <summary>Reads a MusicXML kind ("major-seventh", "dominant-11th") or a chord symbol ("maj7", "m", "7").</summary>
        public static ChordQuality? Parse(string text)
        {
            // Null text yields null instead of throwing.
            if (text == null) return null;
            // Surrounding whitespace is dropped, so " maj7 " reads as MajorSeventh.
            var trimmed = text.Trim();
            // The exact, case-sensitive pass comes first because some symbols differ only by case:
            // "m7" is MinorSeventh but "M7" is MajorSeventh, and "m" is Minor but "M" is Major.
            foreach (var pair in Symbols)
                if (pair.Value.Contains(trimmed, StringComparer.Ordinal))
                    return pair.Key;
            // Non-alphanumeric characters are dropped so MusicXML kinds can match enum names
            // case-insensitively. "major-seventh" becomes "majorseventh", parsed as MajorSeventh,
            // and "dominant-11th" becomes Dominant11th.
            var name = new string(trimmed.Where(char.IsLetterOrDigit).ToArray());
            // A name starting with a digit is skipped because Enum.TryParse also accepts numeric
            // text and would turn something like "42" into a quality by its number, even an
            // undefined one.
            if (name.Length > 0 && !char.IsDigit(name[0]) && Enum.TryParse<ChordQuality>(name, true, out var quality))
                return quality;
            // The last, case-insensitive pass catches symbols in other casing, such as "MIN7" for
            // MinorSeventh or "SUS4" for SuspendedFourth.
            foreach (var pair in Symbols)
                if (pair.Value.Contains(trimmed, StringComparer.OrdinalIgnoreCase))
                    return pair.Key;
            // Anything else, such as "xyz", is not a known quality.
            return null;
        }
    }
}
