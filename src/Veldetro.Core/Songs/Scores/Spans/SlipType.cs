namespace Veldetro.Core.Songs.Scores.Spans
{
    /// <summary>A line from one note to another (MusicXML tied, slur, slide, glissando).</summary>
    public enum SlipType : byte
    {
        Tie = 0,
        Slur,
        Slide,
        Glissando,
    }
}
