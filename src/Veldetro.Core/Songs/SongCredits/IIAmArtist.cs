namespace Veldetro.Core.Songs.SongCredits
{
    /// <summary>Someone a score can be credited to: an id (slug) and the name shown.</summary>
    public interface IIAmArtist
    {
        string Id { get; }

        string Title { get; }
    }
}
