namespace Veldetro.Core.Sitemap.CreateMusic;

/// <summary>The create-music pages (web pages under "create/", and tools launched by the hash).</summary>
public class CreateMusicPage : TuneSitePage<CreateMusicSubPage>
{
    public CreateMusicPage(TuneSitemap sitemap) : base(sitemap, TuneSiteCategory.CreateMusic, "create", "Create Music")
    {
    }
}

public abstract class CreateMusicSubPage : TuneSubPage
{
    protected CreateMusicSubPage(CreateMusicPage parent, string segment, string title) : base(parent, segment, title)
    {
    }
}
