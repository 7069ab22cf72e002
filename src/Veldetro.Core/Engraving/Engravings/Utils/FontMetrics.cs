/*
 * Parses only the TrueType tables needed to measure text: the constructor indexes the table
 * directory, reads the vertical metrics and finds a Unicode format-4 cmap subtable; MeasureText
 * then sums per-character advance widths, each looked up once through that subtable and cached,
 * and scales them by font size.
 */
using System;
using System.Collections.Generic;
using IZ.Core.Utils.Drawing;

namespace Veldetro.Core.Engraving.Engravings.Utils;

/// <summary>
/// Measures text in a TrueType font: units per em from 'head', ascent and descent from 'hhea', advance widths from
/// 'hmtx', found for each character through the 'cmap' (format 4) table.
/// </summary>
public class FontMetrics
{
    public string FontName { get; }

    public int UnitsPerEm { get; }

    public int Ascender { get; }

    public int Descender { get; }

    private readonly byte[] _data;
    private readonly Dictionary<string, int> _tables = new();
    private readonly int _numberOfHMetrics;
    private readonly int _cmapOffset;
    private readonly Dictionary<char, int> _advances = new();

    public FontMetrics(string fontName, byte[] contents)
    {
        FontName = fontName;
        _data = contents ?? throw new ArgumentException($"Font {fontName} has no contents");

        var numTables = U16(4);
        for (var i = 0; i < numTables; i++)
        {
            // Table records start at byte 12, 16 bytes each, with the offset 8 bytes in, after tag
            // and checksum.
            var record = 12 + 16 * i;
            var tag = System.Text.Encoding.ASCII.GetString(_data, record, 4);
            _tables[tag] = (int)U32(record + 8);
        }

        foreach (var required in new[] { "head", "hhea", "hmtx", "cmap" })
        {
            if (!_tables.ContainsKey(required))
            {
                throw new ArgumentException($"Font {fontName} has no '{required}' table");
            }
        }

        // TrueType puts unitsPerEm at 18 in 'head', and ascender, descender and numberOfHMetrics
        // at 4, 6 and 34 in 'hhea'.
        UnitsPerEm = U16(_tables["head"] + 18);
        Ascender = S16(_tables["hhea"] + 4);
        Descender = S16(_tables["hhea"] + 6);
        _numberOfHMetrics = U16(_tables["hhea"] + 34);
        _cmapOffset = FindUnicodeSubtable();
    }

    /// <summary>
    /// Size of the text at this font size (the em height in engraving units).
    /// </summary>
    public ZSize MeasureText(string text, float fontSize)
    {
        var width = 0;
        foreach (var c in text ?? "")
        {
            width += GetAdvanceWidth(c);
        }

        // e.g. advances summing 2500, with 1000 units per em at size 200, give a width of 500.
        var scale = fontSize / UnitsPerEm;
        return new ZSize(width * scale, (Ascender - Descender) * scale);
    }

    private int GetAdvanceWidth(char c)
    {
        // The lock keeps the cache lookup and insert together.
        lock (_advances)
        {
            if (_advances.TryGetValue(c, out var advance))
            {
                return advance;
            }

            // Glyphs past the last hmtx entry reuse its advance, as TrueType does for trailing
            // glyphs; entries are 4 bytes, advance first.
            var glyph = Math.Min(GetGlyphIndex(c), Math.Max(_numberOfHMetrics - 1, 0));
            return _advances[c] = U16(_tables["hmtx"] + 4 * glyph);
        }
    }

    private int FindUnicodeSubtable()
    {
        var cmap = _tables["cmap"];
        var count = U16(cmap + 2);
        for (var i = 0; i < count; i++)
        {
            var platform = U16(cmap + 4 + 8 * i);
            var encoding = U16(cmap + 6 + 8 * i);
            var offset = cmap + (int)U32(cmap + 8 + 8 * i);
            // Takes Windows Unicode BMP (3, 1) or any Unicode-platform (0) subtable, only in
            // format 4.
            if ((platform == 3 && encoding == 1 || platform == 0) && U16(offset) == 4)
            {
                return offset;
            }
        }

        throw new ArgumentException($"Font {FontName} has no unicode cmap of format 4");
    }

    private int GetGlyphIndex(char c)
    {
        var segCount = U16(_cmapOffset + 6) / 2;
        var endCodes = _cmapOffset + 14;
        // In format 4, endCodes start at byte 14 and a 2-byte pad sits before startCodes.
        var startCodes = endCodes + 2 * segCount + 2;
        var idDeltas = startCodes + 2 * segCount;
        var idRangeOffsets = idDeltas + 2 * segCount;
        for (var i = 0; i < segCount; i++)
        {
            // Segments are sorted by end code, so the first one ending at or past c decides; c
            // before its start means no glyph, 0.
            if (c > U16(endCodes + 2 * i))
            {
                continue;
            }

            if (c < U16(startCodes + 2 * i))
            {
                return 0;
            }

            var rangeOffset = U16(idRangeOffsets + 2 * i);
            if (rangeOffset == 0)
            {
                return (c + S16(idDeltas + 2 * i)) & 0xFFFF;
            }

            // The range offset counts bytes from this idRangeOffset entry into the glyph id array.
            var glyph = U16(idRangeOffsets + 2 * i + rangeOffset + 2 * (c - U16(startCodes + 2 * i)));
            return glyph == 0 ? 0 : (glyph + S16(idDeltas + 2 * i)) & 0xFFFF;
        }

        return 0;
    }

    private int U16(int at) => (_data[at] << 8) | _data[at + 1];

    private short S16(int at) => (short)U16(at);

    private uint U32(int at) => ((uint)U16(at) << 16) | (uint)U16(at + 2);
}
