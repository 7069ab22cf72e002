/*
 * Web-page screen that shows the About page taken from the sitemap.
 */
using Lib.Behaviours;
using Veldetro.Core.Sitemap;
using Veldetro.Core.Sitemap.About;

namespace Pages.About 
{
    public class AboutScreen : WebPageScreen
    {
        public override TuneSitePage Page => Tune.Sitemap.GetPage<AboutPage>();
    }
}
