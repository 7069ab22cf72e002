/*
 * Sitemap page for the contact section at "contact".
 */
namespace Veldetro.Core.Sitemap;

public class ContactPage : TuneSitePage
{
    public ContactPage(TuneSitemap sitemap) : base(sitemap, TuneSiteCategory.Contact, "contact", "Contact")
    {
    }
}
