/*
 * Registers the sheet music section at "sheet-music"; it adds no sub-pages, so its GetSubPage
 * finds none.
 */
namespace Veldetro.Core.Sitemap.SheetMusic;

/// <summary>The sheet music pages: "sheet-music/ARTIST/SONG".</summary>
public class SheetMusicPage : TuneSitePage
{
    public SheetMusicPage(TuneSitemap sitemap) : base(sitemap, TuneSiteCategory.SheetMusic, "sheet-music", "Sheet Music")
    {
    }
}
