using System;
using IZ.Core.Contexts;

namespace Veldetro.Core.Sitemap;

/// <summary>
/// A link into the app: a sitemap page, the parts of its path, and the playable to launch (the hash).
/// E.g. "lessons/intro/step-2", "auth/login", "create#piano-chord-finder".
/// </summary>
public class TuneDeepLink
{
    private TuneDeepLink(TuneSitePage page, string path, string query, string playableId)
    {
        Page = page;
        Path = path;
        Query = query;
        PlayableId = playableId;
        Parts = path.Split('/', StringSplitOptions.RemoveEmptyEntries);
    }

    /// <summary>The sitemap page of the first part of the path.</summary>
    public TuneSitePage Page { get; }

    public TuneSiteCategory Category => Page.Category;

    /// <summary>The path, without leading or trailing slashes, query or hash.</summary>
    public string Path { get; }

    public string[] Parts { get; }

    /// <summary>The query string (without "?"), if any.</summary>
    public string Query { get; }

    /// <summary>The playable to launch on the page (the hash of the link), if any.</summary>
    public string PlayableId { get; }

    /// <summary>
    /// The deep link of a path (or url path, with an optional leading slash, query and hash);
    /// null when the path is null or names no page of the sitemap.
    /// </summary>
    public static TuneDeepLink FromPath(IZContext context, string path)
    {
        if (path == null) return null;

        path = path.Trim();
        string playableId = null, query = null;
        var hash = path.IndexOf('#');
        if (hash >= 0)
        {
            playableId = path[(hash + 1)..];
            path = path[..hash];
        }

        var q = path.IndexOf('?');
        if (q >= 0)
        {
            query = path[(q + 1)..];
            path = path[..q];
        }

        path = path.Trim('/');
        var page = context.GetRequiredService<TuneSitemap>().GetPage(path.Split('/')[0]);
        if (page == null) return null;

        return new TuneDeepLink(page, path, string.IsNullOrEmpty(query) ? null : query,
            string.IsNullOrEmpty(playableId) ? null : playableId);
    }

    public string ToDeepLinkUrl()
        => Path + (Query != null ? "?" + Query : "") + (PlayableId != null ? "#" + PlayableId : "");

    public override string ToString() => $"<DeepLink /{ToDeepLinkUrl()} {Category} />";
}
