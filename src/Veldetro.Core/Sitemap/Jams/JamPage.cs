/*
 * Registers the jam section at path "jam", with no declared sub-pages.
 */
namespace Veldetro.Core.Sitemap.Jams;

/// <summary>The jam sessions: "jam/VERB/CODE".</summary>
public class JamPage : TuneSitePage
{
    public JamPage(TuneSitemap sitemap) : base(sitemap, TuneSiteCategory.Jam, "jam", "Jam")
    {
    }
}
