using System;

namespace Veldetro.Core.Engraving.Engravings.Utils;

[Flags]
public enum EngravingFontFace
{
    Regular = 0,
    Bold = 1,
    Italic = 2,

    /// <summary>Text with music symbols (chord names)</summary>
    Music = 4,
}
