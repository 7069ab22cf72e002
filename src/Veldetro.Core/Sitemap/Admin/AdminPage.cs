/*
 * Sitemap page for the admin section at "admin", marked as requiring an admin.
 */
namespace Veldetro.Core.Sitemap.Admin;

public class AdminPage : TuneSitePage
{
    public AdminPage(TuneSitemap sitemap) : base(sitemap, TuneSiteCategory.Admin, "admin", "Admin")
    {
    }

    public override bool AdminRequired => true;
}
