using System;
using System.Collections.Generic;
using System.Linq;
using Veldetro.Core.Engraving.Engravings;

namespace Veldetro.Core.Sounds.Notes
{
    public static class BeatFragments
    {
        /// <summary>From the longest to the shortest.</summary>
        public static readonly List<BeatFragment> All = Enum.GetValues(typeof(BeatFragment)).Cast<BeatFragment>().OrderBy(f => (int) f).ToList();

        private static readonly Dictionary<string, BeatFragment> Names = new(StringComparer.OrdinalIgnoreCase)
        {
            ["maxima"] = BeatFragment.Maxima,
            ["long"] = BeatFragment.Long,
            ["breve"] = BeatFragment.Breve,
            ["whole"] = BeatFragment.Whole,
            ["half"] = BeatFragment.Half,
            ["quarter"] = BeatFragment.Quarter,
            ["eighth"] = BeatFragment.Eighth,
            ["16th"] = BeatFragment.Sixteenth,
            ["32nd"] = BeatFragment.ThirtySecond,
            ["64th"] = BeatFragment.SixtyFourth,
            ["128th"] = BeatFragment.OneHundredTwentyEighth,
            ["256th"] = BeatFragment.TwoHundredFiftySixth,
            ["512th"] = BeatFragment.FiveHundredTwelfth,
            ["1024th"] = BeatFragment.OneThousandTwentyFourth,
        };

        /// <summary>Reads a MusicXML note type ("quarter", "eighth", "16th", ...) or an enum name.</summary>
        public static BeatFragment FromString(string text)
        {
            if (text != null && Names.TryGetValue(text.Trim(), out var fragment)) return fragment;
            if (Enum.TryParse<BeatFragment>(text, true, out fragment)) return fragment;
            throw new ArgumentException($"Unknown note type '{text}'");
        }

        /// <summary>Length in quarter notes, with dots (each dot adds half of the previous addition).</summary>
        public static double GetQuarterNoteCount(BeatFragment fragment, int dotCount = 0) =>
            4.0 / Math.Pow(2, (int) fragment) * (2.0 - 1.0 / Math.Pow(2, dotCount));

        /// <summary>Length in beat units (MusicXML divisions), where <paramref name="divisions"/> units make a quarter note.</summary>
        public static long GetMilliBeatCount(BeatFragment fragment, long divisions)
        {
            var n = (int) fragment;
            return n <= 2 ? divisions << (2 - n) : divisions >> (n - 2);
        }

        /// <summary>The longest note value that fits in <paramref name="beats"/> units (the shortest countable one when none fits).</summary>
        public static BeatFragment FromMilliBeats(long beats, long divisions)
        {
            var shortest = BeatFragment.Whole;
            foreach (var fragment in All.Where(f => f >= BeatFragment.Breve))
            {
                var count = GetMilliBeatCount(fragment, divisions);
                if (count <= 0) break;
                if (count <= beats) return fragment;
                shortest = fragment;
            }
            return shortest;
        }

        public static bool HasStem(this BeatFragment fragment) => fragment >= BeatFragment.Half;

        /// <summary>Flags on the stem (or beams): one for an eighth, two for a 16th, ...</summary>
        public static int FlagCount(this BeatFragment fragment) => Math.Max(0, (int) fragment - (int) BeatFragment.Quarter);

        public static GlyphName ToGlyphName(this BeatFragment fragment, bool rest = false)
        {
            if (rest)
                return fragment switch
                {
                    <= BeatFragment.Breve => GlyphName.RestDoubleWhole,
                    BeatFragment.Whole => GlyphName.RestWhole,
                    BeatFragment.Half => GlyphName.RestHalf,
                    BeatFragment.Quarter => GlyphName.RestQuarter,
                    BeatFragment.Eighth => GlyphName.Rest8th,
                    BeatFragment.Sixteenth => GlyphName.Rest16th,
                    BeatFragment.ThirtySecond => GlyphName.Rest32nd,
                    _ => GlyphName.Rest64th,
                };
            return fragment switch
            {
                <= BeatFragment.Breve => GlyphName.NoteDoubleWhole,
                BeatFragment.Whole => GlyphName.NoteWhole,
                BeatFragment.Half => GlyphName.NoteHalf,
                _ => GlyphName.NoteQuarter,
            };
        }
    }
}
