using IZ.Core.Contexts;
using Veldetro.Core.Sitemap;

namespace Veldetro.Core.Clients;

/// <summary>The page the app shows: its deep link (when the sitemap has one), path and title.</summary>
public class TuneCurrentPage : LogicBase
{
    public TuneCurrentPage(IZContext context, TuneDeepLink deepLink, string path = null, string title = null) : base(context)
    {
        DeepLink = deepLink;
        Path = path ?? deepLink?.Path;
        Title = title ?? deepLink?.Page.Title;
    }

    public TuneDeepLink DeepLink { get; }

    public string Path { get; }

    public string Title { get; }

    public void SendPageView() => Context.Analytics.ScreenView(Title ?? Path, DeepLink?.Category.ToString());

    public override string ToString() => $"<Page /{Path} {Title} />";
}
