using System.Collections.Generic;
using System.Linq;
using Cysharp.Threading.Tasks;
using Veldetro.Core.Sitemap;

namespace Lib.Behaviours
{
    /// <summary>
    /// A screen whose page has sub-pages (<typeparamref name="TSub"/>): each is shown by its sub-page controller.
    /// </summary>
    public abstract class TuneScreen<TSub> : TuneScreen where TSub : TuneSubPage
    {
        private readonly List<TuneScreenSubPageController> _subPageControllers = new();

        public abstract TuneSitePage<TSub> SitePage { get; }

        public override TuneSitePage Page => SitePage;

        /// <summary>The sub-page of the current deep link (null: the page itself).</summary>
        public TSub SubPage { get; private set; }

        protected override async UniTask ShowDeepLink(TuneDeepLink link)
        {
            SubPage = await GetSubPage(link) as TSub;
            SetCurrentSubPageVisible(link);
        }

        protected virtual UniTask<TuneSubPage> GetSubPage(TuneDeepLink link) => UniTask.FromResult(SitePage.GetSubPage(link));

        /// <summary>Shows the controller of the sub-page (the first one when the link names none) and hides the others.</summary>
        protected virtual void SetCurrentSubPageVisible(TuneDeepLink deepLink)
        {
            var current = _subPageControllers.FirstOrDefault(c => SubPage != null && c.Shows(SubPage))
                          ?? _subPageControllers.FirstOrDefault();
            foreach (var controller in _subPageControllers)
                controller.IsVisible = controller == current;
        }

        protected TC AddSubPage<TC>(TC controller) where TC : TuneScreenSubPageController
        {
            _subPageControllers.Add(controller);
            return AddController(controller);
        }
    }
}
