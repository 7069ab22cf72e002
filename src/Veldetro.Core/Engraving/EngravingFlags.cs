/*
 * Bit flags for engraving options; powers of two, so they combine.
 */
using System;

namespace Veldetro.Core.Engraving;

[Flags]
public enum EngravingFlags
{
    None = 0,
    Debug = 1,
    Trim = 2,
    Watermark = 4,
    HideLyrics = 8,
    HideSections = 16,
}
