/*
 * Pooled controller that turns each WebPageSection into a WebPageSectionController built from the
 * theme's section template, and exposes the owning WebPageController to those sections.
 */
using Lib;
using Lib.Behaviours;
using Veldetro.Core.WebPages;
using UnityEngine.UIElements;

namespace Pages.WebPages
{
    public class WebPageContentController : TuneUiItemPoolController<WebPageSection, WebPageSectionController,
        VisualElement>
    {
        public WebPageController WebPageController { get; private set; }

        public WebPageContentController(WebPageController context, VisualElement root) : base(context.Context, root) {
            WebPageController = context;
        }

        protected override WebPageSectionController CreateControllerForItem(WebPageSection item)
        {
            return new WebPageSectionController(this, TuneUnityApp.Singleton.Theme.WebPageSectionTemplate.Instantiate(), item);
        }
    }
}
