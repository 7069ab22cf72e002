namespace Veldetro.Core.Xml.MusicXml.Generated
{
    /// <summary>An element that becomes a score span and may carry a color.</summary>
    public interface IScoreSpanXml
    {
        string Color { get; }
    }

    /// <summary>An element with the MusicXML font and text-decoration attributes.</summary>
    public interface IScoreFontXml
    {
        string FontWeight { get; }
        string FontStyle { get; }
        string FontSize { get; }
        uint? Overline { get; }
        uint? Underline { get; }
        uint? LineThrough { get; }
    }

    /// <summary>A line between notes (tied, slur, glissando, slide).</summary>
    public interface ISlipXml
    {
        string Type { get; }
        uint? Number { get; }
        string Color { get; }
        string LineType { get; }
    }

    /// <summary>A tie or slur, which may be drawn over or under the notes.</summary>
    public interface ITieSlurXml : ISlipXml
    {
        string Orientation { get; }
        string Placement { get; }
    }
}
