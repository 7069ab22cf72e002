namespace Veldetro.Core.Sitemap;

/// <summary>The page that offers the app (the app itself only says it is already in use).</summary>
public class InstallPage : TuneSitePage
{
    public InstallPage(TuneSitemap sitemap) : base(sitemap, TuneSiteCategory.Install, "install", "Install")
    {
    }
}
