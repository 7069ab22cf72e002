/*
 * A screen that shows one web page through a WebPageController created when its UI is inflated.
 * Deep links load their path as a page, and the current deep link prefers the page's canonical
 * path over the screen's own.
 */
using Lib.Behaviours;
using Veldetro.Core.Sitemap;

namespace Pages
{
    using Cysharp.Threading.Tasks;
    using Lib;
    using UnityEngine.UIElements;
    using WebPages;

    public abstract class WebPageScreen : TuneScreen
    {
        WebPageController _webPageController;
 
        public override TuneDeepLink GetCurrentDeepLink()
        {
            return _webPageController.GetCurrentDeepLink() ?? base.GetCurrentDeepLink();
        }

        public override async UniTask HandleDeepLink(TuneDeepLink link, bool isWebNav)
        {
            await base.HandleDeepLink(link, isWebNav);
            // Not awaited, so the screen becomes current while the page is still loading.
            _webPageController.LoadWebPage(link.Path).Forget();
        }

        protected override void InflateUI()
        {
            _webPageController = new WebPageController(this, Q<VisualElement>("web"));
        }
    }
}
