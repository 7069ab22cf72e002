/*
 * Glyph sizes and accidental spelling: GetZSize scales a fixed per-glyph size, with all ten digits
 * sharing one size, and GetAccidentalGlyphNames splits a semitone shift into double and single
 * accidentals and returns what they cannot show.
 */
using System;
using System.Collections.Generic;
using IZ.Core.Utils.Drawing;

namespace Veldetro.Core.Engraving.Engravings;

/// <summary>
/// Sizes of the glyphs, in engraving units at scale 1 (a note head is 100 x 75, a staff space 84).
/// </summary>
public static class GlyphNames
{
    /// <summary>
    /// Width and height per glyph at scale 1; any glyph not listed here, including None, measures 0
    /// by 0.
    /// </summary>
    private static readonly Dictionary<GlyphName, (float Width, float Height)> Sizes = new()
    {
        [GlyphName.NoteDoubleWhole] = (140, 75),
        [GlyphName.NoteWhole] = (115, 75),
        [GlyphName.NoteHalf] = (100, 75),
        [GlyphName.NoteQuarter] = (100, 75),
        [GlyphName.Acciacatura] = (70, 150),
        [GlyphName.Appoggiatura] = (70, 150),
        [GlyphName.RestDoubleWhole] = (50, 84),
        [GlyphName.RestWhole] = (95, 42),
        [GlyphName.RestHalf] = (95, 42),
        [GlyphName.RestQuarter] = (90, 225),
        [GlyphName.Rest8th] = (84, 160),
        [GlyphName.Rest16th] = (105, 245),
        [GlyphName.Rest32nd] = (120, 330),
        [GlyphName.Rest64th] = (135, 415),
        [GlyphName.Flag8thUp] = (80, 250),
        [GlyphName.Flag8thDown] = (80, 250),
        [GlyphName.Flag16thUp] = (80, 270),
        [GlyphName.Flag16thDown] = (80, 270),
        [GlyphName.Flag32ndUp] = (80, 330),
        [GlyphName.Flag32ndDown] = (80, 330),
        [GlyphName.Flag64thUp] = (80, 400),
        [GlyphName.Flag64thDown] = (80, 400),
        [GlyphName.NoteDot] = (30, 30),
        [GlyphName.AccidentalFlat] = (75, 185),
        [GlyphName.AccidentalNatural] = (60, 211),
        [GlyphName.AccidentalSharp] = (80, 211),
        [GlyphName.AccidentalDoubleSharp] = (80, 80),
        [GlyphName.AccidentalDoubleFlat] = (130, 185),
        [GlyphName.ClefG] = (250, 690),
        [GlyphName.ClefF] = (250, 690),
        [GlyphName.ClefC] = (250, 690),
        [GlyphName.ClefPercussion] = (250, 690),
        [GlyphName.ClefTab] = (250, 690),
        [GlyphName.DynamicPiano] = (130, 130),
        [GlyphName.DynamicMezzo] = (150, 100),
        [GlyphName.DynamicForte] = (120, 150),
        [GlyphName.DynamicRinforzando] = (110, 100),
        [GlyphName.DynamicSforzando] = (90, 100),
        [GlyphName.DynamicZ] = (100, 100),
        [GlyphName.DynamicNiente] = (110, 100),
        [GlyphName.Segno] = (140, 180),
        [GlyphName.Coda] = (170, 200),
        [GlyphName.Trill] = (150, 100),
        [GlyphName.Tr] = (120, 100),
        [GlyphName.Grupetto] = (140, 70),
        [GlyphName.MordentUpper] = (140, 70),
        [GlyphName.MordentLower] = (140, 90),
        [GlyphName.Tremolo] = (80, 100),
        [GlyphName.Arpeggio] = (40, 300),
        [GlyphName.Accent] = (100, 60),
        [GlyphName.StrongAccentUp] = (70, 90),
        [GlyphName.Staccatissimo] = (25, 60),
        [GlyphName.Tenuto] = (100, 15),
        [GlyphName.Fermata] = (170, 90),
        [GlyphName.Breath] = (50, 80),
        [GlyphName.Caesura] = (90, 140),
        [GlyphName.Pedal] = (200, 100),
        [GlyphName.PedalUp] = (100, 100),
    };

    private const float NumberWidth = 150f;
    private const float NumberHeight = 168f;

    public static ZSize GetZSize(GlyphName name, float scale = 1f)
    {
        // Digits form one contiguous range from Number0 to Number9, so a range test stands in for
        // ten entries.
        if (name >= GlyphName.Number0 && name <= GlyphName.Number9)
        {
            return new ZSize(NumberWidth * scale, NumberHeight * scale);
        }

        // Both sides scale by the same factor, e.g. NoteHalf at scale 0.5 is 50 by 37.5.
        return Sizes.TryGetValue(name, out var size)
            ? new ZSize(size.Width * scale, size.Height * scale)
            : new ZSize(0f, 0f);
    }

    /// <summary>
    /// The accidentals that raise (positive) or lower (negative) a note by so many semitones, with what they cannot show.
    /// </summary>
    public static Tuple<IEnumerable<GlyphName>, double> GetAccidentalGlyphNames(double semitones)
    {
        var names = new List<GlyphName>();
        var sign = Math.Sign(semitones);
        // Works on the magnitude and restores the sign at the end; zero gives sign 0, no glyphs
        // and a leftover of 0.
        var remainder = Math.Abs(semitones);

        // The 0.1 tolerance lets values just under a whole step count, e.g. 1.95 takes a double
        // sharp and leaves -0.05.
        while (remainder >= 2 - 0.1)
        {
            names.Add(sign > 0 ? GlyphName.AccidentalDoubleSharp : GlyphName.AccidentalDoubleFlat);
            remainder -= 2;
        }

        // At most one single accidental follows the doubles: e.g. -3 gives a double flat then a
        // flat and leaves 0, while 1.5 gives one sharp and leaves 0.5.
        if (remainder >= 1 - 0.1)
        {
            names.Add(sign > 0 ? GlyphName.AccidentalSharp : GlyphName.AccidentalFlat);
            remainder -= 1;
        }

        // The leftover carries the input's sign, so glyph steps plus leftover equal the input,
        // e.g. 2 + (-0.05) = 1.95.
        return new Tuple<IEnumerable<GlyphName>, double>(names, sign * remainder);
    }
}
