namespace Veldetro.Core.Sitemap;

/// <summary>
/// A sub-page of a sitemap page: the page's path plus its own segment (e.g. "auth" + "login").
/// </summary>
public abstract class TuneSubPage : ISitePage
{
    protected TuneSubPage(TuneSitePage parent, string segment, string title)
    {
        Parent = parent;
        Segment = segment;
        Title = title;
    }

    public TuneSitePage Parent { get; }

    public string Segment { get; }

    public string Title { get; }

    public string Path => TuneSitePage.JoinPath(Parent.Path, new[] { Segment });

    public TuneDeepLink GetTuneDeepLink() => GetDeepLink();

    public virtual TuneDeepLink GetDeepLink(params string[] parts)
        => TuneDeepLink.FromPath(Parent.Context, TuneSitePage.JoinPath(Path, parts));

    public override string ToString() => $"<{GetType().Name} /{Path} />";
}
