/*
 * Renders one heading of related pages as a label followed by a markdown bullet list built from
 * the items. Each render replaces the previous list. Links in the list go to
 * WebPageController.OnClickedUri because the markdown comes from CreateMarkdown.
 */
using System.Linq;
using BrewedInk.MarkdownSupport;
using Lib.Behaviours;
using Veldetro.Core.Songs;
using Veldetro.Core.WebPages;
using UnityEngine.UIElements;

namespace Pages.WebPages
{
    public class WebPageRelatedController : TuneUiItemsController<WebPageRelated, UnityEngine.UIElements.VisualElement>
    {
        MarkdownVisualElement _markdown;
        readonly WebPageController _webPageController;
        public WebPageRelatedController(WebPageController webPage, UnityEngine.UIElements.VisualElement root, string heading) : base(webPage.Context, root)
        {
            _webPageController = webPage;
            var h = new Label(heading);
            h.AddToClassList("h4");
            h.AddToClassList("marginBottomSm");
            Root.Add(h);
        }
        
        private string RenderAsMarkdown(WebPageRelated related)
        {
            // Example: Title "Scales", OtherId "lessons/scales" and Preview "Major and minor" give
            // "- [Scales](lessons/scales): Major and minor". A blank preview drops the colon part.
            return $"- [{related.Title}]({related.OtherId})" + (string.IsNullOrWhiteSpace(related.Preview) ? "" : $": {related.Preview}");
        }

        public override void RenderData()
        {
            base.RenderData();
            if (_markdown != null) _markdown.RemoveFromHierarchy();
            _markdown = _webPageController.CreateMarkdown(string.Join("\n", Items.Select(RenderAsMarkdown)));
            Root.Add(_markdown);
        }
    }
    
}
