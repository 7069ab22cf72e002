namespace Veldetro.Core.Sitemap.About;

/// <summary>The about pages (web pages under "about/", e.g. the terms of service).</summary>
public class AboutPage : TuneSitePage
{
    public AboutPage(TuneSitemap sitemap) : base(sitemap, TuneSiteCategory.About, "about", "About")
    {
    }
}
