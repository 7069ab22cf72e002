/*
 * Turns a combination of dynamics into glyphs. Each set flag is taken in ascending bit order and
 * spelled by its enum name, and each letter maps to one dynamic glyph.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Veldetro.Core.Engraving.Engravings;

namespace Veldetro.Core.Songs.Scores.Notations
{
    public static class DynamicSymbols
    {
        /// <summary>The letter glyphs that write the marks, one after the other (sfz: s, f, z).</summary>
        public static List<GlyphName> ToGlyphNames(this DynamicSymbol dynamics)
        {
            var glyphs = new List<GlyphName>();
            foreach (var symbol in Enum.GetValues(typeof(DynamicSymbol)).Cast<DynamicSymbol>())
            {
                if (symbol == DynamicSymbol.None || !dynamics.HasFlag(symbol)) continue;
                // E.g. SFZ reads "sfz" and gives Sforzando, Forte, Z; with P and F both set, P
                // (bit 0) comes before F (bit 6).
                glyphs.AddRange(symbol.ToString().ToLowerInvariant().Select(ToGlyphName));
            }
            return glyphs;
        }

        /// <summary>
        /// Any letter without a case of its own, such as the 'n' of N, becomes DynamicNiente.
        /// </summary>
        private static GlyphName ToGlyphName(char letter) => letter switch
        {
            'p' => GlyphName.DynamicPiano,
            'm' => GlyphName.DynamicMezzo,
            'f' => GlyphName.DynamicForte,
            'r' => GlyphName.DynamicRinforzando,
            's' => GlyphName.DynamicSforzando,
            'z' => GlyphName.DynamicZ,
            _ => GlyphName.DynamicNiente,
        };
    }
}
