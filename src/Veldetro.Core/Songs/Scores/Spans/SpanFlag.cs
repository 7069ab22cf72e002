/*
 * Bit flags for spans, one bit each from 0 to 38, stored in the ulong FlagVal. Several flags are
 * read differently by different span types. For example, Cres and Dim mark hairpins and also the
 * direction of an octave shift, and the ShowType and ShowNum bits pick the tuplet numbers and
 * types.
 */
using System;

namespace Veldetro.Core.Songs.Scores.Spans
{
    [Flags]
    public enum SpanFlag : ulong
    {
        None = 0,
        Italic = 1UL << 0,
        Leading = 1UL << 1,
        Trailing = 1UL << 2,
        AfterJump = 1UL << 3,
        Curved = 1UL << 4,
        Double = 1UL << 5,
        Line = 1UL << 6,
        Symbol = 1UL << 7,
        Abbreviated = 1UL << 8,
        Sostenuto = 1UL << 9,
        Start = 1UL << 10,
        Resume = 1UL << 11,
        Change = 1UL << 12,
        Stop = 1UL << 13,
        Above = 1UL << 14,
        Below = 1UL << 15,
        Up = 1UL << 16,
        Down = 1UL << 17,
        Dim = 1UL << 18,
        Cres = 1UL << 19,
        Laughing = 1UL << 20,
        Humming = 1UL << 21,
        Hide = 1UL << 22,
        Begin = 1UL << 23,
        Middle = 1UL << 24,
        End = 1UL << 25,
        Bracket = 1UL << 26,
        ShowTypeActual = 1UL << 27,
        ShowTypeNormal = 1UL << 28,
        ShowNumActual = 1UL << 29,
        ShowNumNormal = 1UL << 30,
        Overline = 1UL << 31,
        /// <summary>
        /// From here on the bits are above 31, so they need the ulong base type; a uint would lose
        /// them.
        /// </summary>
        Underline = 1UL << 32,
        LineThrough = 1UL << 33,
        Heading = 1UL << 34,

        // MusicXML line types
        Solid = 1UL << 35,
        Dashed = 1UL << 36,
        Dotted = 1UL << 37,
        Wavy = 1UL << 38,
    }
}
