/*
 * Loads web pages by id from the user's cache and renders their title, sections, breadcrumbs,
 * related links and share button. LoadWebPage strips any hash, skips reloading the current page,
 * and hands the content to ShowWebPage. ShowWebPage follows redirects, records history and the
 * restore link, and renders, while SetLoading switches between the loading, content and missing
 * panels. An in-memory history of page ids drives the back button. Clicked markdown links open as
 * external URLs, as app deep links through AppFlow, or as further page loads here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Components;
using Components.Social;
using Cysharp.Threading.Tasks;
using Lib;
using Lib.Behaviours;
using Lib.UI;
using Pages.Play;
using Veldetro.Core;
using Veldetro.Core.Sitemap;
using Veldetro.Core.WebPages;
using UnityEngine;
using BrewedInk.MarkdownSupport;
using IZ.Core.Contexts;

namespace Pages.WebPages
{
    public class WebPageController: TuneUiItemController<WebPageContent>
    {
        private readonly WebPageContentController _web;
        private readonly UnityEngine.UIElements.ScrollView _content;
        private readonly UnityEngine.UIElements.VisualElement _loading;
        private readonly UnityEngine.UIElements.VisualElement _missing;
        private readonly UnityEngine.UIElements.Label _missingLbl;
        private readonly UnityEngine.UIElements.Button _backBtn;
        private readonly UnityEngine.UIElements.Label _title;
        readonly BreadcrumbsController _breadcrumbs;
        private readonly UnityEngine.UIElements.VisualElement _related;
        private readonly UnityEngine.UIElements.VisualElement HeaderBox;
        private readonly UnityEngine.UIElements.VisualElement FooterBox;

        private SocialShareController _share;
        public readonly IWebPageControllerDelegate Delegate;

        public TuneDeepLink GetCurrentDeepLink()
        {
            // Null when no page is shown. Built from the canonical path, which can differ from the
            // id that was requested.
            return ItemData == null? null : TuneDeepLink.FromPath(Context, ItemData.CanonicalPath);
        }
        
        /// <summary>
        /// Ids of shown pages in order; the last entry is the current page.
        /// </summary>
        private readonly List<string> _history = new();

        public WebPageController(IWebPageControllerDelegate del, 
            UnityEngine.UIElements.VisualElement root, 
            UnityEngine.UIElements.VisualElement header =null, 
            UnityEngine.UIElements.VisualElement footer = null) : base(del.Context, root)
        {
            Delegate = del;
            _web = new WebPageContentController(this, Q<UnityEngine.UIElements.VisualElement>("pageWrapper"));
            _content = Q<UnityEngine.UIElements.ScrollView>("content");
            _loading = Q<UnityEngine.UIElements.VisualElement>("loading");
            _missing = Q<UnityEngine.UIElements.VisualElement>("missing");
            HeaderBox = Q<UnityEngine.UIElements.VisualElement>("headerBox");
            FooterBox = Q<UnityEngine.UIElements.VisualElement>("footerBox");
            _missingLbl = Q<UnityEngine.UIElements.Label>("missingLbl");
            _backBtn = Q<UnityEngine.UIElements.Button>("backBtn");
            AddButtonCallback(_backBtn, GoBack);
            _title = Q<UnityEngine.UIElements.Label>("title");
            _related = Q<UnityEngine.UIElements.VisualElement>("related");
            _share = new SocialShareController(Context, Q<UnityEngine.UIElements.VisualElement>("social"));
            _breadcrumbs = new BreadcrumbsController(Context, Q<UnityEngine.UIElements.VisualElement>("breadcrumbs"), OnClickBreadcrumb);
            // Optional extra elements placed above and below the page.
            if (header != null) HeaderBox.Add(header);
            if (footer != null) FooterBox.Add(footer);
        }

        private void OnClickBreadcrumb(Breadcrumb breadcrumb)
        {
            var dl = TuneDeepLink.FromPath(Context, breadcrumb.Path);
            // Paths that don't map to a deep link load as a web page in this controller; the
            // others go through the navigator.
            if (dl is null)
                LoadWebPage(breadcrumb.Path).Forget();
            else
                Tune.Navigator.OpenDeepLink(dl);
        }

        private void GoBack()
        {
            // Needs the current page plus one before it. Example: [a, b, c] drops c and reloads b
            // without adding it again, leaving [a, b].
            if (_history.Count > 1)
            {
                _history.RemoveAt(_history.Count-1);
                var id = _history.Last();
                UpdateNavButtons();
                LoadWebPage(id, true, false).Forget();
            }
            else
            {
                OnApiError("Can't go back (no history)");
            }
        }

        private void SetLoading(bool loading)
        {
            // While loading, only the spinner shows. Afterwards the content shows if a page is
            // set, otherwise the missing panel.
            _loading.SetDisplayVisible(loading);
            _web.Root.SetDisplayVisible(!loading && ItemData != null);
            _missing.SetDisplayVisible(!loading && ItemData == null);
        }

        private void HandleHash(string hash)
        {
        }

        public async UniTask LoadWebPage(string id, bool savePath = true, bool addToHistory = true)
        {
            // Example: "guide/intro#setup" gives id "guide/intro" and hash "setup"; any text after
            // a second '#' is dropped.
            var parts = id.Split('#');
            id = parts[0];
            var hash = parts.Length > 1 ? parts[1] : null;
            // The current page is not reloaded or added to history again.
            if (ItemData?.Id == id) // already displaying?
            {
                HandleHash(hash);
                return;
            }
            
            SetLoading(true);
            // Set before loading so the missing panel names the id if loading fails.
            _missingLbl.text = id;
            try
            {
                var content = await Tune.Me.Cache.LoadWebPage(id);
                await ShowWebPage(content, hash, savePath, addToHistory);
            }
            catch (Exception e)
            {
                ZContexts.Warning(Log, e, "[WEB] page not found {id}", id);
                ItemData = null;
            }
            finally
            {
                SetLoading(false);
            }
        }

        public async UniTask ShowWebPage(WebPageContent data, string hash = null, bool savePath = true, bool addToHistory = true)
        {
            // A redirect notifies the delegate and loads the target with the same flags. The
            // redirecting page is neither shown nor added to history.
            if (data.RedirectToPath != null)
            {
                ZContexts.Information(Log, "[WEB] {id} redirecting to {path}...", data.Id, data.RedirectToPath);
                Delegate.OnWebPageRedirect(data.RedirectToPath);
                await LoadWebPage(data.RedirectToPath, savePath, addToHistory);
                return;
            }
            
            // Repeated here because callers can call ShowWebPage directly, not only through
            // LoadWebPage.
            SetLoading(true);
            if (addToHistory)
            {
                _history.Add(data.Id);
                UpdateNavButtons();
            }
            if (savePath)
            {
                // Stores the page id as the restore link that AppFlow reads at startup.
                Tune.Me.Prefs.SaveRestoreLink(data.Id);
            }
            ItemData = data;
            Tune.Navigator.SetCurrentPageContent(ItemData);
            HandleHash(hash);
            RenderData();
            
            // Scrolls back to the breadcrumbs at the top for each new page.
            _content.ScrollTo(_breadcrumbs.Root);
            _breadcrumbs.SetItems(data.GetBreadcrumbs().ToArray());
            RenderRelated();
            
            SetLoading(false);
        }

        public void OnClickedUri(MarkdownLinkUri linkUri)
        {
            // Also matches https links.
            if (linkUri.qualifiedLink.StartsWith("http"))
            {
                ZContexts.Information(Log, "[URI] open external {url} {type}", linkUri.qualifiedLink, linkUri.type);
                Application.OpenURL(linkUri.qualifiedLink);
            }
            else
            {
                // Example: "/songs/abc" becomes "songs/abc". If it maps to a deep link, AppFlow
                // opens it, which may prompt Play to quit.
                var path = linkUri.qualifiedLink.TrimStart('/');
                var dl = TuneDeepLink.FromPath(Context, path);
                if (dl is not null)
                {
                    Tune.AppFlow.OpenLink(dl).Forget();
                }
                else
                {
                    ZContexts.Information(Log, "[WEB-PAGE] {page} did not map to a deep link; assuming it's a web page", path);
                    LoadWebPage(path).Forget();
                }
            }
        }
        
        public MarkdownVisualElement CreateMarkdown(string markdown)
        {
            var ve = UMarkdown.Parse(markdown, UMarkdownContext.Runtime());
            // Routes link clicks in every markdown element made here to OnClickedUri.
            ve.OnClickedUri = OnClickedUri;
            return ve;
        }

        private void RenderRelated()
        {
            _related.Clear();
            // One related block per distinct heading. The whole panel is hidden when there are no
            // relationships.
            var byHeading = ItemData.Relationships.GroupBy(r => r.Heading)
                .ToDictionary(g => g.Key, g => g.ToArray());
            foreach (var heading in byHeading.Keys)
            {
                var sub = new WebPageRelatedController(this, new UnityEngine.UIElements.VisualElement(), heading);
                sub.SetItems(byHeading[heading]);
                _related.Add(sub.Root);
            }
            _related.SetDisplayVisible(byHeading.Any());
        }

        public override void RenderData()
        {
            base.RenderData();
            _title.text = ItemData?.Title;
            // Sections are only replaced when a page is present.
            if (ItemData != null) _web.SetItems(ItemData.Sections.ToArray());
            UpdateNavButtons();
            // Sharing is hidden when no page is shown.
            _share.Shareable = ItemData == null ? null : new SocialShareable(ItemData.Id, ItemData.Title);
            _share.IsVisible = _share.Shareable != null;
        }

        private void UpdateNavButtons()
        {
            // Back shows only with a previous entry and a loaded page whose id is not under
            // "lessons/".
            _backBtn.SetDisplayVisible(_history.Count > 1 && ItemData != null && !ItemData.Id.StartsWith("lessons/"));
        }
    }
}
