using System;

namespace Veldetro.Core.Sitemap;

/// <summary>
/// A page that can be shared on social sites: its path on the web site and its title.
/// </summary>
public class SocialShareable
{
    public SocialShareable(string path, string title)
    {
        Path = path;
        Title = title;
    }

    public string Path { get; }

    public string Title { get; }

    public string Url => "https://" + TuneEnv.DomainName + "/" + Path?.TrimStart('/');

    /// <summary>The url that shares the page on the social site ("linkedin", "facebook", "twitter" or "reddit").</summary>
    public string GetShareHref(string to)
    {
        var url = Uri.EscapeDataString(Url);
        var title = Uri.EscapeDataString(Title ?? "");
        return to switch
        {
            "linkedin" => "https://www.linkedin.com/sharing/share-offsite/?url=" + url,
            "facebook" => "https://www.facebook.com/sharer/sharer.php?u=" + url,
            "twitter" => $"https://twitter.com/intent/tweet?url={url}&text={title}",
            "reddit" => $"https://www.reddit.com/submit?url={url}&title={title}",
            _ => Url,
        };
    }
}
