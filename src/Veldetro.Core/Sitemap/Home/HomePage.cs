/*
 * Registers the home page, which an empty first path part selects.
 */
namespace Veldetro.Core.Sitemap.Home;

public class HomePage : TuneSitePage
{
    public HomePage(TuneSitemap sitemap) : base(sitemap, TuneSiteCategory.Home, "", "Home")
    {
    }
}
