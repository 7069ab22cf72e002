using Lib.Behaviours;
using Veldetro.Core.Sitemap;
using Veldetro.Core.Sitemap.Help;

namespace Pages.Help
{
    /// <summary>The help pages: web pages under "help/".</summary>
    public class HelpScreen : WebPageScreen
    {
        public override TuneSitePage Page => Tune.Sitemap.GetPage<HelpPage>();
    }
}
