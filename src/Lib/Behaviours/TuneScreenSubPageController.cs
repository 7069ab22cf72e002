using System.Linq;
using UnityEngine.UIElements;
using Veldetro.Core.Sitemap;

namespace Lib.Behaviours
{
    /// <summary>The controller of a screen's sub-page.</summary>
    public abstract class TuneScreenSubPageController : TuneUiController
    {
        protected TuneScreenSubPageController(TuneScreen screen, VisualElement root) : base(screen.Context, root)
        {
            Screen = screen;
        }

        public TuneScreen Screen { get; }

        /// <summary>The sitemap's sub-page this controller shows.</summary>
        public abstract TuneSubPage SitePage { get; }

        public abstract bool Shows(TuneSubPage subPage);
    }

    /// <summary>The controller of a screen's sub-page of type <typeparamref name="T"/>.</summary>
    public abstract class TuneScreenSubPageController<T> : TuneScreenSubPageController where T : TuneSubPage
    {
        protected TuneScreenSubPageController(TuneScreen screen, VisualElement root) : base(screen, root)
        {
        }

        public override TuneSubPage SitePage => Screen.Page.SubPages.OfType<T>().FirstOrDefault();

        public override bool Shows(TuneSubPage subPage) => subPage is T;
    }
}
