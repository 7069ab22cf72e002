/*
 * Holds one engraved text item with its string, font face, size and beat timing. Its box is either
 * measured from font metrics or passed in, and its anchor shifts the given point before it is
 * stored.
 */
using IZ.Core.Utils.Drawing;
using Veldetro.Core.Engraving.Engravings.Utils;

namespace Veldetro.Core.Engraving.Engravings.Shapes;

internal class TextEngraving : ShapeEngraving
{
    public override EngravingStyle Style => EngravingStyle;
    public EngravingStyle EngravingStyle { get; set; }
    public override ZSize Size => MeasuredSize;
    public ZSize MeasuredSize { get; set; }
    public EngravingFontFace FontFace { get; set; }
    /// <summary>
    /// Measures the text with the engraver options' metrics for this face at this font size, then
    /// passes that size to the other constructor.
    /// </summary>
    public TextEngraving(ScoreEngraver engraver, string text, ZPoint pos, EngravingStyle style, EngravingFontFace ff, float fontSize, Anchor anchor, long beat, long dur = 0) 
        : this(engraver, text, pos, engraver.Options.GetFontMetrics(ff).MeasureText(text, fontSize), style, ff, fontSize, anchor, beat, dur){ }
        
    public TextEngraving(ScoreEngraver engraver, string text, ZPoint pos, ZSize size, EngravingStyle style, EngravingFontFace ff, float fontSize, Anchor anchor, long beat, long dur = 0)
    {
        FontFace = ff;
        // Position keeps the point after the anchor has moved it by the size, not the caller's
        // point.
        pos = Anchors.ApplyTo(anchor, size, pos);
        Context = engraver.Context;
        Text = text;
        Position = pos;
        EngravingStyle = style;
        BeatNumber = beat;
        BeatDuration = dur;
        MeasuredSize = size;
        FontSize = fontSize;
    }
    
    public string Text { get; set; }
    public float FontSize { get; set; }
}
