using System.Collections.Generic;
using System.Linq;
using IZ.Core.Contexts;

namespace Veldetro.Core.Sitemap;

/// <summary>
/// A top-level page of the sitemap: one category, reached by the first part of a path.
/// </summary>
public abstract class TuneSitePage : ISitePage
{
    protected TuneSitePage(TuneSitemap sitemap, TuneSiteCategory category, string path, string title)
    {
        Sitemap = sitemap;
        Category = category;
        Path = path;
        Title = title;
    }

    public TuneSitemap Sitemap { get; }

    public IZContext Context => Sitemap.Context;

    public TuneSiteCategory Category { get; }

    public string Path { get; }

    public string Title { get; }

    /// <summary>Only admins may open the page.</summary>
    public virtual bool AdminRequired => false;

    /// <summary>Only a signed-in user may open the page.</summary>
    public virtual bool LoginRequired => AdminRequired;

    public virtual IEnumerable<TuneSubPage> SubPages => Enumerable.Empty<TuneSubPage>();

    public TuneDeepLink GetTuneDeepLink() => GetDeepLink();

    public virtual TuneDeepLink GetDeepLink(params string[] parts) => TuneDeepLink.FromPath(Context, JoinPath(Path, parts));

    /// <summary>The sub-page a deep link names (by its second part), if any.</summary>
    public virtual TuneSubPage GetSubPage(TuneDeepLink link)
        => link.Parts.Length < 2 ? null : SubPages.FirstOrDefault(s => s.Segment == link.Parts[1]);

    public static string JoinPath(string path, IEnumerable<string> parts)
        => string.Join("/", new[] { path }.Concat(parts ?? Enumerable.Empty<string>()).Where(p => !string.IsNullOrEmpty(p)));

    public override string ToString() => $"<{GetType().Name} /{Path} />";
}

/// <summary>
/// A page of the sitemap with sub-pages of type <typeparamref name="TSub"/> (e.g. the tabs of the account).
/// </summary>
public abstract class TuneSitePage<TSub> : TuneSitePage where TSub : TuneSubPage
{
    protected TuneSitePage(TuneSitemap sitemap, TuneSiteCategory category, string path, string title)
        : base(sitemap, category, path, title)
    {
    }

    protected readonly List<TSub> _subPages = new();

    public override IEnumerable<TuneSubPage> SubPages => _subPages;

    protected T AddSubPage<T>(T subPage) where T : TSub
    {
        _subPages.Add(subPage);
        return subPage;
    }

    public T GetSubPage<T>() where T : TSub => _subPages.OfType<T>().First();
}
