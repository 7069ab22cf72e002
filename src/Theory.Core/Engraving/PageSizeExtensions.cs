/*
 * Maps the supported page sizes to inch dimensions and scales them into engraving units or points,
 * rounding the result.
 */
using System;
using IZ.Core.Contexts;
using IZ.Core.Utils.Drawing;

namespace Veldetro.Core.Engraving;

public static class PageSizeExtensions
{
    /// <summary>
    /// Engraving units per inch at scale 1; ToEngravingSize multiplies this by the caller's scale.
    /// </summary>
    public const float EngravingScale = 1000f;
    public const float PointScale = 72f;
    
    public static ZSize ToInchSize(this PageSize pageSize)
    {
        if (pageSize == PageSize.Letter)
        {
            return new ZSize(8.5f, 11f);
        }
        else if (pageSize == PageSize.Legal)
        {
            return new ZSize(8.5f, 14f);
        }
        else if (pageSize == PageSize.Tabloid)
        {
            return new ZSize(11f, 17f);
        }
        else if (pageSize == PageSize.Orchestral)
        {
            return new ZSize(9f, 12f);
        }
        else
        {
            // Only the four listed sizes are accepted; any other value throws.
            throw new ArgumentException($"Unknown page size: {pageSize}");
        }
    }

    /// <summary>
    /// Letter at scale 1 gives 8.5×1000 by 11×1000, which is 8500×11000; at scale 0.5 it gives
    /// 4250×5500.
    /// </summary>
    public static ZSize ToEngravingSize(this PageSize pageSize, float scale = 1f) =>
        pageSize.ToInchSize().WithScale((scale * EngravingScale)).Rounded();
    
    /// <summary>
    /// Letter becomes 612×792.
    /// </summary>
    public static ZSize ToPointSize(this PageSize pageSize) =>
        pageSize.ToInchSize().WithScale((PointScale)).Rounded();
}
