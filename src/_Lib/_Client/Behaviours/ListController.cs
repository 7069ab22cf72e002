/*
 * Wraps a UI Toolkit ListView so that each row gets a controller, and a row selection becomes a
 * call to the open callback with that item. Setup installs makeItem, which builds a row from the
 * template and stores a controller from CreateController in its userData. It also installs
 * bindItem, which gives that controller Items[index], and the selection handler. AddItem,
 * RemoveItem and RestoreList change the data and refresh the view. AutoClearSelection and
 * DebounceSelectionTime make a chosen row selectable again, by clearing the selection later or by
 * treating a repeat pick as a deselect.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cysharp.Threading.Tasks;
using IZ.Core.Contexts;
using IZ.Core.Data;
using UnityEngine;
using UnityEngine.UIElements;

namespace Lib.Behaviours
{
	public abstract class ListController<TItem, TItemController> : TuneUiItemsController<TItem, ListView>
		where TItem : IItemizable
		where TItemController : ListItemController<TItem>
	{
		private bool _shouldClearSelection = false;

		protected readonly Action<TItem> _open;

		/// <summary>
		/// Index of the last opened row while DebounceSelectionTime is above zero, or -1 for none;
		/// picking that index again clears the selection instead of opening it.
		/// </summary>
		private int _debounceSelection = -1;

		private Action<IEnumerable<int>> _onSelectedIndices;

		protected abstract TItemController CreateController(VisualElement container);

		/// <summary>
		/// The list's own itemTemplate wins; the theme's ListTemplate is only the fallback.
		/// </summary>
		private VisualTreeAsset Template => Root.itemTemplate ?? TuneUnityApp.Singleton.Theme.ListTemplate;

		public bool AutoClearSelection { get; set; } = false;
		/// <summary>
		/// Delay in milliseconds before ClearSelection resets the debounce index; zero turns
		/// debouncing off.
		/// </summary>
		public int DebounceSelectionTime { get; set; } = 0;

		protected virtual bool IsSelectionAllowed => _open != null;

		protected ListController(IZContext context, ListView list, Action<TItem> callback, params TItem[] items) :
			base(context, list)
		{
			_open = callback;
			// Setup must run before any items are rendered, so that makeItem and bindItem exist
			// when RenderData refreshes the view.
			Setup();

			if (items.Any())
			{
				Items = items.ToList();
				RenderData();
			}

			// also see https://discussions.unity.com/t/clear-selection-is-not-fully-supported-events-are-lost/1711043/6
			Root.RegisterCallback<AttachToPanelEvent>(OnAttached);
		}

		#region Callbacks

		/// <summary>
		/// this would be called for pop targets: for USS hidden prefab lists, we actually want to clear the selection so that it
		/// allows them to be selected again
		/// </summary>
		protected override void OnBecameHidden()
		{
			base.OnBecameHidden();
			if (_shouldClearSelection)
			{
				// The 600 ms delay defers the clear; DoClearSelection checks the flag again, so a
				// clear already done on attach is not repeated.
				Root.schedule.Execute(DoClearSelection).ExecuteLater(600);
			}
		}

		public void ClearSelection()
		{
			Root.ClearSelection();
			if (DebounceSelectionTime > 0)
			{
				Root.schedule.Execute(() =>
				{
					_debounceSelection = -1;
				}).ExecuteLater(DebounceSelectionTime);
			}
		}

		public void EmptyList()
		{
			// Only the view's source is swapped for an empty list; Items is untouched, so
			// RestoreList can show it again.
			Root.selectedIndex = -1;
			Root.itemsSource = new List<TItem>();
			Root.RefreshItems();
		}

		public void RestoreList(List<TItem>? items = null)
		{
			if (items != null)
			{
				// Replaces the contents in place, so the view can be pointed back at the same
				// Items list.
				_items.Clear();
				_items.AddRange(items);
			}

			Root.itemsSource = Items;
			Root.RefreshItems();
		}

		private void DoClearSelection()
		{
			if (!_shouldClearSelection)
			{
				return;
			}

			Root.ClearSelection();
			_shouldClearSelection = false;
		}
		private void OnAttached(AttachToPanelEvent evt)
		{
			if (!_shouldClearSelection)
			{
				return;
			}

			// Clears shortly after the list is attached again, for a list that was detached rather
			// than hidden.
			Root.schedule.Execute(DoClearSelection).ExecuteLater(2);
		}

		#endregion

		#region Item Management methods

		public TItem AddItem(TItem attempt)
		{
			Items.Add(attempt);
			RenderData();
			return attempt;
		}

		public bool RemoveItem(TItem attempt)
		{
			if (!Items.Remove(attempt))
			{
				return false;
			}

			RenderData();
			return true;
		}

		#endregion

		#region TuneUiElementController

		public override void RenderData()
		{
			base.RenderData();
			Root.RefreshItems();
		}

		public override void Dispose()
		{
			// The handler was kept in a field only so it can be removed here.
			Root.selectedIndicesChanged -= _onSelectedIndices;
			base.Dispose();
		}

		protected virtual void Setup()
		{
			// Single selection only when a callback exists; otherwise the list cannot be selected
			// and gets the no-selection and no-hover classes.
			Root.selectionType = IsSelectionAllowed ? SelectionType.Single : SelectionType.None;
			if (!IsSelectionAllowed)
			{
				Root.AddToClassList("no-selection");
				Root.AddToClassList("no-hover");
			}

			Root.makeItem = () =>
			{
				var container = Template.Instantiate();
				container.userData = CreateController(container);
				return container;
			};

			Root.bindItem = (item, index) =>
			{
				// Rows can be bound while Items is shorter than the view's source, for example
				// after EmptyList; such rows are logged and left unbound.
				if (index >= Items.Count || index < 0)
				{
					ZContexts.Warning(Log, "[LIST] {type} got index {index} out of range {count}",
						GetType().Name, index, Items.Count);
					return;
				}

				((TItemController)item.userData).ItemData = Items[index];
			};

			// On selection change, invoke the handler
			Root.selectedIndicesChanged += _onSelectedIndices = idxs =>
			{
				var list = idxs.ToList();
				if (list.Any())
				{
					var idx = list.First();

					// the user deselected the last selected one
					if (idx == _debounceSelection)
					{
						Root.ClearSelection();
						return;
					}

					if (IsSelectionAllowed && _open != null)
					{
						_open(Items[idx]);
					}

					if (DebounceSelectionTime > 0)
					{
						_debounceSelection = idx;
					}

					if (AutoClearSelection)
					{
						// The flag only requests a clear; OnBecameHidden or OnAttached carries it
						// out.
						_shouldClearSelection = true;
					}
				}
			};


			Root.itemsSource = Items;
		}

		#endregion
	}
}
