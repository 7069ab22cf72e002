namespace Veldetro.Core.Songs.Scores.Spans
{
    /// <summary>Where playing jumps: repeats, endings, segno/coda signs and the D.C./D.S. directions.</summary>
    public enum JumpType : byte
    {
        Repeat = 0,
        Ending,
        Segno,
        Coda,
        ToCoda,
        DcAlCoda,
        DcAlFine,
        DsAlCoda,
        DsAlFine,
        AlFine,
        Fine,
    }
}
