using System;
using System.Collections.Generic;
using IZ.Core.Utils.Drawing;

namespace Veldetro.Core.Engraving.Engravings.Utils;

public static class EngravingSizes
{
    /// <summary>
    /// Size of the box around the elements, each placed at its position (a line's size may run negative).
    /// </summary>
    public static ZSize GetSize(IEnumerable<IEngravedObject> objects)
    {
        float minX = float.MaxValue, minY = float.MaxValue, maxX = float.MinValue, maxY = float.MinValue;
        foreach (var obj in objects)
        {
            var x2 = obj.Position.X + obj.Size.Width;
            var y2 = obj.Position.Y + obj.Size.Height;
            minX = Math.Min(minX, Math.Min(obj.Position.X, x2));
            maxX = Math.Max(maxX, Math.Max(obj.Position.X, x2));
            minY = Math.Min(minY, Math.Min(obj.Position.Y, y2));
            maxY = Math.Max(maxY, Math.Max(obj.Position.Y, y2));
        }

        return minX > maxX ? new ZSize(0f, 0f) : new ZSize(maxX - minX, maxY - minY);
    }
}
