/*
 * Routes page navigation in the Unity client through deep links. OpenPage turns a sitemap page
 * plus path segments into a deep link and passes it to OpenDeepLink, which starts the app flow's
 * asynchronous link opening without awaiting it. SetCurrentPage records the page and then,
 * depending on the options, saves it as the restore link, pushes its path into the browser URL
 * through the bridge and sends a page view. External web URLs also go through the bridge.
 */
using Cysharp.Threading.Tasks;
using IZ.Core.Contexts;
using IZ.Core.Navigation;
using Pages;
using Veldetro.Core.Clients;
using Veldetro.Core.Sitemap;

namespace Lib
{
    public class TuneUnityNavigator : TuneClientNavigator
    {
        public readonly AppFlow AppFlow;

        public TuneUnityNavigator(IZContext context, TuneSitemap sitemap, AppFlow flow) : base(context, sitemap)
        {
            AppFlow = flow;
        }

        public override void OpenDeepLink(TuneDeepLink deepLink)
        {
            // Forget starts the UniTask without awaiting it, so this method returns before the
            // link has finished opening.
            AppFlow.OpenLink(deepLink).Forget();
        }
        
        public override void OpenPage(ISitePage content, params string[] paths)
        {
            // Only a TuneDeepLink result is opened; anything else is logged with the paths joined
            // by '/', e.g. "songs","42" gives "songs/42".
            if (content.GetDeepLink(paths) is TuneDeepLink deepLink)
            {
                OpenDeepLink(deepLink);
            }
            else
            {
                ZContexts.Warning(Log, "[DL] no way to open {dl}", string.Join('/', paths));
            }
        }

        public override void SetCurrentPage(TuneCurrentPage page, SetPageOptions opts)
        {
            // The page becomes current before any check, so a page without a sitemapped link is
            // still current.
            CurrentPage = page;
            // A missing path only suppresses saving the restore link; the URL change and the page
            // view still follow the options.
            if (page.DeepLink?.Page?.Path == null)
            {
                ZContexts.Warning(Log, "[DL] current page '{page}' has no sitemapped deep link", page);
            }
            else if (opts.Save)
            {
                TuneUnity.Singleton.Me.Prefs.SaveRestoreLink(page.Path);
            }

            if (opts.ChangeUrl)
            {
                // The path gets a leading slash, e.g. "songs/42" becomes "/songs/42".
                BlazorBridge.ChangeUrl("/" + page.Path);
            }

            if (opts.SendPageView)
            {
                page.SendPageView();
            }
        }
        
        protected override void OpenWebUrl(string url)
        {
            BlazorBridge.OpenUrl(url);
        }
    }
}
