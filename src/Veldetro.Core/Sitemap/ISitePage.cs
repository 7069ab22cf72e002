namespace Veldetro.Core.Sitemap;

/// <summary>
/// A page (or sub-page) of the sitemap, which can be opened by a deep link.
/// </summary>
public interface ISitePage
{
    string Title { get; }

    /// <summary>The path of the page (without a leading slash), e.g. "auth/login".</summary>
    string Path { get; }

    /// <summary>The deep link to the page, with the extra path parts (e.g. an id) appended.</summary>
    TuneDeepLink GetDeepLink(params string[] parts);
}
