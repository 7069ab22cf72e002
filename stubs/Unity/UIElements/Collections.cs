// Stand-in for UIElements containers: ScrollView (content inside a viewport), ListView (makes and binds one element per
// item, with selection by index or by a click on a row) and TabView with its Tabs (only the active tab's content shows).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.UIElements
{
    public class ScrollView : VisualElement
    {
        private readonly VisualElement _content = new() { name = "unity-content-container" };

        public ScrollView()
        {
            contentViewport = new VisualElement { name = "unity-content-viewport" };
            hierarchy.Add(contentViewport);
            contentViewport.hierarchy.Add(_content);
        }

        public VisualElement contentViewport { get; }
        public override VisualElement contentContainer => _content;
        public ScrollerVisibility horizontalScrollerVisibility { get; set; }
        public ScrollerVisibility verticalScrollerVisibility { get; set; }

        /// <summary>
        /// Does nothing in this stub, whereas Unity's ScrollView scrolls so that the child comes
        /// into view.
        /// </summary>
        public void ScrollTo(VisualElement child)
        {
        }
    }

    public enum ScrollerVisibility
    {
        Auto,
        Hidden
    }

    public enum SelectionType
    {
        None,
        Single
    }

    public class ListView : VisualElement
    {
        private readonly ScrollView _scrollView = new();
        private readonly List<VisualElement> _rows = new();
        private readonly List<int> _selected = new();
        private IList _itemsSource;

        public ListView()
        {
            AddToClassList("unity-list-view");
            hierarchy.Add(_scrollView);
            RegisterCallback<ClickEvent>(OnClick);
        }

        public Func<VisualElement> makeItem { get; set; }
        public Action<VisualElement, int> bindItem { get; set; }
        public Action<VisualElement, int> unbindItem { get; set; }
        public VisualTreeAsset itemTemplate { get; set; }
        public float fixedItemHeight { get; set; } = 22;
        public SelectionType selectionType { get; set; } = SelectionType.Single;
        public override VisualElement contentContainer => _scrollView.contentContainer;

        public IList itemsSource
        {
            get => _itemsSource;
            set
            {
                _itemsSource = value;
                RefreshItems();
            }
        }

        public event Action<IEnumerable<int>> selectedIndicesChanged;

        public int selectedIndex
        {
            get => _selected.Count == 0 ? -1 : _selected[0];
            set => SetSelection(value);
        }

        /// <summary>binds one row per item (making rows as needed, unbinding and dropping the extra ones)</summary>
        public void RefreshItems()
        {
            var count = _itemsSource?.Count ?? 0;
            while (_rows.Count > count)
            {
                var row = _rows[^1];
                _rows.RemoveAt(_rows.Count - 1);
                unbindItem?.Invoke(row, _rows.Count);
                row.RemoveFromHierarchy();
            }

            // Makes and binds a row for every item, whereas Unity's ListView makes only enough
            // rows to fill its view and rebinds them while scrolling.
            for (var i = 0; i < count; i++)
            {
                if (i < _rows.Count)
                    unbindItem?.Invoke(_rows[i], i);
                else
                {
                    var row = makeItem?.Invoke() ?? (VisualElement)itemTemplate?.Instantiate() ?? new Label();
                    row.AddToClassList("unity-list-view__item");
                    _rows.Add(row);
                    _scrollView.Add(row);
                }

                if (bindItem != null)
                    bindItem(_rows[i], i);
                else if (_rows[i] is Label label)
                    label.text = _itemsSource[i]?.ToString();
            }

            _selected.RemoveAll(i => i >= count);
        }

        public void ClearSelection() => SetSelection(Array.Empty<int>());

        public void SetSelection(int index) => SetSelection(index < 0 ? Array.Empty<int>() : new[] { index });

        public void SetSelection(IEnumerable<int> indices)
        {
            if (!ApplySelection(indices))
                return;
            selectedIndicesChanged?.Invoke(_selected.ToArray());
        }

        public void SetSelectionWithoutNotify(IEnumerable<int> indices) => ApplySelection(indices);

        private bool ApplySelection(IEnumerable<int> indices)
        {
            // Out-of-range indices are dropped and at most the first valid one is kept; Unity's
            // SelectionType also has Multiple, which this stub lacks.
            var list = indices.Where(i => i >= 0 && i < (_itemsSource?.Count ?? 0))
                .Take(1).ToList();
            if (selectionType == SelectionType.None && list.Any())
                return false;
            if (list.SequenceEqual(_selected))
                return false;
            for (var i = 0; i < _rows.Count; i++)
                _rows[i].EnableInClassList("unity-collection-view__item--selected", list.Contains(i));
            _selected.Clear();
            _selected.AddRange(list);
            return true;
        }

        /// <summary>a click on a row (or inside it) selects its item</summary>
        private void OnClick(ClickEvent evt)
        {
            var index = _rows.FindIndex(r => r.Contains(evt.target as VisualElement));
            if (index >= 0)
                SetSelection(index);
        }
    }

    public class Tab : VisualElement
    {
        /// <summary>
        /// Any click inside the tab, its content included, activates it, whereas in Unity only a
        /// click on the tab's header does.
        /// </summary>
        public Tab() => RegisterCallback<ClickEvent>(_ => TabView?.Activate(this));

        public string label { get; set; }
        public event Action<Tab> selected;

        internal TabView TabView => parent?.parent as TabView;

        internal override bool ShowsChild(VisualElement child) => TabView == null || TabView.IsActive(this);

        internal void RaiseSelected() => selected?.Invoke(this);
    }

    /// <summary>tabs in a row: the active one shows its content; a click on a tab (its header) activates it</summary>
    public class TabView : VisualElement
    {
        private readonly VisualElement _content = new() { name = "unity-tab-view__content-container" };
        private Tab _activeTab;

        public TabView()
        {
            hierarchy.Add(_content);
        }

        public override VisualElement contentContainer => _content;

        public event Action<Tab, Tab> activeTabChanged;

        public Tab activeTab
        {
            get => _activeTab != null && _activeTab.parent == _content ? _activeTab : _content.Children().OfType<Tab>().FirstOrDefault();
            set => Activate(value);
        }

        public int selectedTabIndex
        {
            get => _content.Children().OfType<Tab>().ToList().IndexOf(activeTab);
            set => Activate(_content.Children().OfType<Tab>().ElementAtOrDefault(value));
        }

        internal void Activate(Tab tab)
        {
            var previous = activeTab;
            if (tab == null || tab == previous)
                return;
            _activeTab = tab;
            tab.RaiseSelected();
            activeTabChanged?.Invoke(previous, tab);
        }

        internal bool IsActive(Tab tab) => activeTab == tab;
    }
}
