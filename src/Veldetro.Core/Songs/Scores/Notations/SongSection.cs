namespace Veldetro.Core.Songs.Scores.Notations
{
    /// <summary>The parts of a song's form, as written in rehearsal marks, words ("Chorus", "Verse:110") or lyric names.</summary>
    public enum SongSection : byte
    {
        None = 0,
        Intro,
        Verse,
        PreChorus,
        Chorus,
        PostChorus,
        Refrain,
        Hook,
        Bridge,
        Breakdown,
        Interlude,
        Instrumental,
        Solo,
        Outro,
        Coda,
    }
}
