/*
 * A screen with no UI of its own that points at the home page and leaves the URL unchanged when
 * shown.
 */
using IZ.Core.Navigation;
using Lib.Behaviours;
using Veldetro.Core.Sitemap;
using Veldetro.Core.Sitemap.Home;

namespace Components.Screens
{
    public class DummyScreen : TuneScreen
    {
        public override TuneSitePage Page => Tune.Sitemap.GetPage<HomePage>();
        public override bool ShouldChangeUrl => false;
        protected override void InflateUI()
        {
        }
    }
}
