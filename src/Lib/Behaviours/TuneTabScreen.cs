using System.Collections.Generic;
using System.Linq;
using UnityEngine.UIElements;
using Veldetro.Core.Sitemap;

namespace Lib.Behaviours
{
    /// <summary>A screen whose sub-pages are the tabs of a tab view: a tab shows its sub-page, a sub-page selects its tab.</summary>
    public abstract class TuneTabScreen<TSub> : TuneScreen<TSub> where TSub : TuneSubPage
    {
        protected TabView _tabView;
        protected readonly List<ITabController> _tabControllers = new();
        private List<Tab> _tabs = new();

        /// <summary>The tabs of the view, each with its position as its tab index.</summary>
        protected List<Tab> LoadTabView(TabView tabView)
        {
            _tabView = tabView;
            _tabs = tabView.contentContainer.Children().OfType<Tab>().ToList();
            for (var i = 0; i < _tabs.Count; i++)
                _tabs[i].tabIndex = i;
            _tabView.activeTabChanged += OnActiveTabChanged;
            return _tabs.ToList();
        }

        protected override void SetCurrentSubPageVisible(TuneDeepLink deepLink)
        {
            base.SetCurrentSubPageVisible(deepLink);
            var current = _tabControllers.FirstOrDefault(c => c is TuneScreenSubPageController s && SubPage != null && s.Shows(SubPage));
            if (current != null && current.TabIndex >= 0 && current.TabIndex < _tabs.Count)
                _tabView.activeTab = _tabs[current.TabIndex];
        }

        private void OnActiveTabChanged(Tab previous, Tab tab)
        {
            var index = _tabs.IndexOf(tab);
            if (_tabControllers.FirstOrDefault(c => c.TabIndex == index) is TuneScreenSubPageController controller
                && !(SubPage != null && controller.Shows(SubPage)))
                Navigator.OpenPage(controller.SitePage);
        }
    }
}
