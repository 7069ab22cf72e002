using System.Linq;
using IZ.Core.Contexts;
using Veldetro.Core.Sitemap;
using Veldetro.Core.Sitemap.About;
using Veldetro.Core.Sitemap.Help;
using Veldetro.Core.WebPages;

namespace Veldetro.Core.Clients;

/// <summary>
/// Opens the pages of a client (by deep link or sitemap page) and keeps which page is current.
/// </summary>
public abstract class TuneClientNavigator : LogicBase
{
    protected TuneClientNavigator(IZContext context, TuneSitemap sitemap) : base(context)
    {
        Sitemap = sitemap;
    }

    public TuneSitemap Sitemap { get; }

    public TuneCurrentPage CurrentPage { get; protected set; }

    public abstract void OpenDeepLink(TuneDeepLink deepLink);

    public virtual void OpenPage(ISitePage content, params string[] paths) => OpenDeepLink(content.GetDeepLink(paths));

    public void OpenPage<TPage>(params string[] paths) where TPage : TuneSitePage
        => OpenPage(Sitemap.GetPage<TPage>(), paths);

    public void OpenPage<TPage, TSub>(params string[] paths) where TPage : TuneSitePage where TSub : TuneSubPage
        => OpenPage(Sitemap.GetPage<TPage>().SubPages.OfType<TSub>().First(), paths);

    public void OpenAboutPage(string slug) => OpenPage<AboutPage>(slug);

    public void OpenHelpPage(string slug) => OpenPage<HelpPage>(slug);

    /// <summary>Opens a page of the web site (e.g. payments) in the browser.</summary>
    public void OpenWebPage(string path) => OpenWebUrl(Context.App.Url + path);

    protected abstract void OpenWebUrl(string url);

    public virtual void SetCurrentPage(TuneCurrentPage page, SetPageOptions opts)
    {
        CurrentPage = page;
        if (opts.SendPageView) page.SendPageView();
    }

    public void SetCurrentPage(TuneDeepLink deepLink, SetPageOptions opts)
        => SetCurrentPage(new TuneCurrentPage(Context, deepLink), opts);

    /// <summary>A web page is shown: it becomes the current page (and the url of the host).</summary>
    public void SetCurrentPageContent(WebPageContent content)
        => SetCurrentPage(new TuneCurrentPage(Context, TuneDeepLink.FromPath(Context, content.CanonicalPath), content.Id, content.Title),
            new SetPageOptions { ChangeUrl = true });
}
