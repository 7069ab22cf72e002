namespace Veldetro.Core.Songs
{
    /// <summary>What kind of music a song is, for searching and listing.</summary>
    public enum SongClassification : byte
    {
        Unknown = 0,
        Song,
        Exercise,
        Scale,
        Etude,
        Lesson,
    }
}
