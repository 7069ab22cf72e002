using System;

namespace Veldetro.Core.Engraving.Engravings;

/// <summary>
/// Which side of a shape its position names; with neither Left nor Right the position is the horizontal center.
/// </summary>
[Flags]
public enum Anchor
{
    None = 0,
    Top = 1,
    Bottom = 2,
    Left = 4,
    Right = 8,
}
