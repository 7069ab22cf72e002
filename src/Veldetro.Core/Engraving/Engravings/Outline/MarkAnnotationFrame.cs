using IZ.Core.Utils.Drawing;
using Veldetro.Core.Engraving.Engravings.Utils;

namespace Veldetro.Core.Engraving.Engravings.Outline;

/// <summary>
/// A glyph or a text stacked above or below a mark (ornament, articulation, fingering, chord name);
/// <see cref="MarkFrame.ComputeAnnotationPositions"/> places its rect.
/// </summary>
internal class MarkAnnotationFrame
{
    public MarkFrame MarkFrame { get; }

    public bool Below { get; }

    /// <summary>Placed on the stem rather than stacked</summary>
    public bool StaffAlign { get; private set; }

    /// <summary>Moved to the end of the mark's duration</summary>
    public bool RightJustify { get; private set; }

    public ZRect Rect { get; }

    public float XOffset { get; private set; }

    /// <summary>Space to the next stacked annotation</summary>
    public float Padding { get; private set; }

    public GlyphName GlyphName { get; }

    public bool FlipX { get; }

    public bool FlipY { get; }

    public string? Text { get; }

    public EngravingFontFace FontFace { get; }

    public float FontSize { get; }

    /// <summary>A glyph, centered over the note head; italic mirrors it sideways, bold upside down.</summary>
    public MarkAnnotationFrame(MarkFrame markFrame, GlyphName glyphName, bool below, bool italic, bool bold)
    {
        MarkFrame = markFrame;
        Below = below;
        GlyphName = glyphName;
        FlipX = italic;
        FlipY = bold;
        var size = GlyphNames.GetZSize(glyphName, markFrame.Options.Scale);
        Rect = new ZRect(0, 0, size.Width, size.Height);
        XOffset = (markFrame.Options.GlyphNoteSize.Width - size.Width) / 2f;
        Padding = markFrame.AnnotationPad;
    }

    public MarkAnnotationFrame(MarkFrame markFrame, string text, float fontSize, bool below, EngravingFontFace fontFace)
    {
        MarkFrame = markFrame;
        Below = below;
        Text = text;
        FontSize = fontSize;
        FontFace = fontFace;
        var size = markFrame.Options.GetFontMetrics(fontFace).MeasureText(text, fontSize);
        Rect = new ZRect(0, 0, size.Width, size.Height);
        Padding = markFrame.AnnotationPad;
    }

    public MarkAnnotationFrame WithRightJustify()
    {
        RightJustify = true;
        return this;
    }

    public MarkAnnotationFrame WithStaffAlign()
    {
        StaffAlign = true;
        XOffset = 0f;
        return this;
    }

    public MarkAnnotationFrame WithPadding(float padding)
    {
        Padding = padding;
        return this;
    }

    /// <summary>Centers the annotation over a width starting at the mark</summary>
    public MarkAnnotationFrame Center(float width)
    {
        XOffset = (width - Rect.Width) / 2f;
        return this;
    }
}
