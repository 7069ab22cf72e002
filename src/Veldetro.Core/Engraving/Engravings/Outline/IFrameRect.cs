using IZ.Core.Utils.Drawing;

namespace Veldetro.Core.Engraving.Engravings.Outline;

/// <summary>A placed rectangle that <see cref="FrameRectExtensions.ResolveOverlaps{TF}"/> can move up to clear others.</summary>
public interface IFrameRect
{
    ZRect Rect { get; set; }

    /// <summary>Sits on a shared baseline rather than stacking</summary>
    bool IsBaseline { get; }

    float Baseline { get; }
}
