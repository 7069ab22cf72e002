namespace Veldetro.Core.Songs.SongCredits
{
    /// <summary>What a credit is for: who wrote the music, the words, the arrangement, or the year it was written.</summary>
    public enum CreditType : byte
    {
        Composer = 0,
        Lyricist,
        Arranger,
        Year,
    }
}
