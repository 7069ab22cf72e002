namespace Veldetro.Core.Songs.Scores
{
    /// <summary>How staves of a part are joined at their left (MusicXML part-symbol).</summary>
    public enum StaffBracket : byte
    {
        None = 0,
        Brace,
        Line,
        Bracket,
        Square,
    }
}
