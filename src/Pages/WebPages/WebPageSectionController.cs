using Lib.Behaviours;
using Lib.UI;
using Veldetro.Core.Sitemap;
using Veldetro.Core.WebPages;
using UnityEngine.UIElements;

namespace Pages.WebPages
{
    /// <summary>
    /// A section of a web page: its markdown (heading and body) and, for a "play-…" section, a button that plays what
    /// it names (the page's deep link with the playable as its hash).
    /// </summary>
    public class WebPageSectionController : TuneUiItemController<WebPageSection>
    {
        private readonly WebPageContentController _content;
        private readonly VisualElement _body;
        private readonly Button _playBtn;

        public WebPageSectionController(WebPageContentController content, VisualElement root, WebPageSection section)
            : base(content.Context, root)
        {
            _content = content;
            _body = Q<VisualElement>("body");
            _playBtn = Q<Button>("playBtn");
            AddButtonCallback(_playBtn, OnClickedPlay);
            ItemData = section;
        }

        private void OnClickedPlay()
        {
            var page = _content.WebPageController.ItemData;
            var link = page == null ? null : TuneDeepLink.FromPath(Context, page.Id + "#" + ItemData.PlayId);
            if (link != null)
                Tune.Navigator.OpenDeepLink(link);
        }

        public override void RenderData()
        {
            base.RenderData();
            _body.Clear();
            if (ItemData == null) return;
            if (!string.IsNullOrWhiteSpace(ItemData.Markdown))
                _body.Add(_content.WebPageController.CreateMarkdown(ItemData.Markdown));
            _playBtn.SetDisplayVisible(ItemData.PlayId != null);
        }
    }
}
