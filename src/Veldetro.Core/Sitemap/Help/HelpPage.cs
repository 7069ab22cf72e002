namespace Veldetro.Core.Sitemap.Help;

/// <summary>The help pages (web pages under "help/").</summary>
public class HelpPage : TuneSitePage
{
    public HelpPage(TuneSitemap sitemap) : base(sitemap, TuneSiteCategory.Help, "help", "Help")
    {
    }
}
