namespace Veldetro.Core.Songs.Scores
{
    /// <summary>How a measure span abbreviates measures (MusicXML measure-style).</summary>
    public enum MeasureStyleType : byte
    {
        MultipleRest = 0,
        MeasureRepeat,
        BeatRepeat,
        Slash,
    }
}
