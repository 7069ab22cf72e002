using IZ.Core.Data;

namespace ZCore.Data
{
    /// <summary>An item shown as a card: its title, a line about it and its cover image.</summary>
    public interface ICardItem : IItemizable
    {
        string Title { get; }

        string About { get; }

        /// <summary>The url of the cover image on the host (null: no image).</summary>
        string GetCoverImageUrlForHost(string host);
    }
}
