/*
 * Mutable layout box: position and size come from the constructor, and the padding object is fixed
 * but its Left and Right are settable, both starting at 0.
 */
using IZ.Core.Utils.Drawing;

namespace Veldetro.Core.Engraving.Engravings.Outline;

/// <summary>A laid-out box with inner padding on its sides.</summary>
internal class EngravingRect
{
    public ZPoint Position { get; set; }

    public ZSize Size { get; set; }

    public EngravingPadding Padding { get; } = new();

    public EngravingRect(float x, float y, float width, float height)
    {
        Position = new ZPoint(x, y);
        Size = new ZSize(width, height);
    }
}

internal class EngravingPadding
{
    public float Left { get; set; }

    public float Right { get; set; }
}
