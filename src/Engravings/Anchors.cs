/*
 * Turns an anchor flag set into a drawing offset for an item of the given size.
 */
using IZ.Core.Utils.Drawing;

namespace Veldetro.Core.Engraving.Engravings;

public static class Anchors
{
    public static ZPoint ApplyTo(this Anchor anchor, ZSize size, ZPoint? pos = null)
    {
        var offset = pos ?? new(0, 0);
        
        if (anchor.HasFlag(Anchor.Top))
        {
            offset.Y -= size.Height;
        }

        if (anchor.HasFlag(Anchor.Right))
        {
            offset.X -= size.Width;
        } else if (!anchor.HasFlag(Anchor.Left))
        {
            // With neither Right nor Left set, the item is centred: a width of 10 moves the offset
            // by 5.
            offset.X -= size.Width / 2f;
        }

        return offset;
    }
}
