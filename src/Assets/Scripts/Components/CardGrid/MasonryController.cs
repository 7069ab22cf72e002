/*
 * Shows a flat item list as a virtualized ListView of rows, packing as many cards into each row as
 * the current width allows. SetItems stores the list and regroups it into MasonryRowItems chunks.
 * When the width changes, AutoResize triggers a regroup, but only if the per-row count actually
 * changes. Each pooled row element carries a MasonryRowController in its userData, and bindItem
 * hands it the chunk for its index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IZ.Core.Contexts;
using IZ.Core.Data;
using Lib.Behaviours;
using Lib.UI;
using UnityEngine.UIElements;

namespace Components.CardGrid
{
    internal class MasonryRowController<T, TC> : SectionController<T, TC, VisualElement> where T : IItemizable where TC : TuneUiItemController<T>
    {
        /// <summary>
        /// Uses the parent's width because the row element itself is sized by the ListView.
        /// </summary>
        protected override float AvailableWidth => Root.parent.resolvedStyle.width;

        public MasonryRowController(IDataControllerFactory<T, TC> sections, VisualElement root) : base(sections, root)
        {
        }
    }

    internal class MasonryRowItems<T> : IItemizable<string>
    {
        public List<T> Items { get; set; } = new List<T>();

        public MasonryRowItems(int idx, params T[] items)
        {
            // The row index doubles as the row's item id.
            ItemId = idx.ToString();
            Items.AddRange(items);
        }

        public string ItemId { get; }
    }

    public abstract class MasonryController<T, TC> : TuneUiController<ListView>
        where T : IItemizable where TC : TuneUiItemController<T>
    {
        private int _lastMaxPerRow;
        private bool _regroupQueued;

        public List<T> Items { get; private set; } = new ();
        List<MasonryRowItems<T>> Groups { get; set; } = new ();

        public void SetItems(params T[] items)
        {
            Items = items.ToList();
            // GetMaxItemsForWidth never returns less than 1, so -1 can never match and the next
            // regroup always runs.
            _lastMaxPerRow = -1;
            RegroupNow(false);
        }

        private void RegroupNow(bool attached)
        {
            var maxPerRow = CardSection.GetMaxItemsForWidth(Root.resolvedStyle.width);
            // The grouping depends only on the per-row count, so a resize that keeps the same
            // count leaves the rows untouched.
            if (_lastMaxPerRow == maxPerRow) return;
            _lastMaxPerRow = maxPerRow;

            Groups.Clear();
            // Groups the items by index divided by the per-row count. With 10 items and 4 per row,
            // this gives rows 0, 1 and 2 holding 4, 4 and 2 items. Groups is cleared and refilled
            // in place because it is the same list instance used as itemsSource.
            Groups.AddRange(Items.Select((item, index) => new
                {
                    item,
                    index
                })
                .GroupBy(x => x.index / maxPerRow).Select(g => new MasonryRowItems<T>(g.Key,
                    g.Select(x => x.item).ToArray())).ToList());
            Root.RefreshItems();
        }

        protected MasonryController(IDataControllerFactory<T, TC> createController, ListView root) : base(
            createController.Context, root)
        {
            Root.selectionType = SelectionType.None;
            Root.AddToClassList("no-selection");
            Root.AddToClassList("no-hover");
            // Every row has the same fixed height, one card plus its top and bottom padding.
            Root.fixedItemHeight = CardSection.TotalHeight;

            Root.makeItem = () =>
            {
                var holder = new VisualElement();
                // The row controller lives in userData so that bindItem can reach it when the
                // ListView reuses the element for another index.
                holder.userData = new MasonryRowController<T, TC>(createController, holder);
                return holder;
            };

            Root.bindItem = (item, index) =>
            {
                // Can happen if the ListView binds before or during a regroup. The row is then
                // left as it was.
                if (index >= Groups.Count || index < 0)
                {
                    ZContexts.Warning(Log,"[LIST] {type} got index {index} out of range {count}", GetType().Name, index, Groups.Count);
                    return;
                }
                (item.userData as MasonryRowController<T, TC>).SetItems(Groups[index].Items.ToArray());
            };

            Root.itemsSource = Groups;

            root.AutoResize(RegroupNow);
        }
    }
}
