/*
 * Screen with no UI of its own: handling its deep link triggers the app flow's contact action,
 * then after a pause navigates away again.
 */
using Cysharp.Threading.Tasks;
using IZ.Core.Auth.Args;
using IZ.Core.Contexts;
using Lib.Behaviours;
using Lib.UI;
using System.Threading.Tasks;
using Veldetro.Core.Sitemap;
using Veldetro.Core.Sitemap.Auths;
using UnityEngine.UIElements;



namespace Pages.Contact
{
    public class ContactScreen : TuneScreen
    {
        public override TuneSitePage Page => Tune.Sitemap.GetPage<ContactPage>();
        public override bool ShouldChangeUrl => false;
        public override bool ShouldSavePageDeeplink => false;

        protected override void InflateUI()
        {
        }

        public override async UniTask HandleDeepLink(TuneDeepLink link, bool isWebNav)
        {
            await base.HandleDeepLink(link, isWebNav);
            Tune.AppFlow.Contact();
            ReturnFromContact().Forget();
        }

        // once the contact screen has been shown (after this deep link is handled), back to the page before it
        private async UniTask ReturnFromContact()
        {
            // The two-second wait runs after HandleDeepLink has already returned, since this task
            // is not awaited.
            await Task.Delay(2000);
            // Restores the saved link unless it is null or its path starts with "contact"; a
            // missing link or one like "contact" yields false and falls back to the startup link,
            // so the screen does not reopen itself.
            if(!Tune.Me.Prefs.RestoreLink?.Path.StartsWith("contact") ?? false)
                Tune.Navigator.OpenDeepLink(Tune.Me.Prefs.RestoreLink);
            else
                Tune.Navigator.OpenDeepLink(Tune.AppFlow.GetFallbackStartupLink());
        }
    }
}
