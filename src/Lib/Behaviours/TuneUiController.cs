/*
 * Controller classes that wrap a VisualElement subtree and own child controllers, which they
 * render, attach, remove and dispose. Item controllers bind one data item and re-render whenever
 * it is set. List controllers hold items that implement IItemizable. The pool variant creates one
 * child controller per item, attaches it under the root, and rebuilds them all when the whole set
 * is replaced.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IZ.Core.Contexts;
using IZ.Core.Data;
using Lib.UI;
using UnityEngine.Events;
using UnityEngine.UIElements;

namespace Lib.Behaviours;

public abstract class TuneUiController<T> : TuneUiControllerBase where T : VisualElement
{
    public T Root { get; }
    public override VisualElement RootElement => Root;

    protected readonly List<TuneUiControllerBase> _controllers = [];
    readonly Dictionary<Button, Action> _buttonClickHandlers = new();

    protected TuneUiController(IZContext context, T root) : base(context)
    {
        // A null root fails at construction with an ArgumentException.
        Root = root ?? throw new ArgumentException($"NULL Root on {GetType()}");
        ZContexts.Debug(Log, "[UI] creating {type}", GetType().Name);
    }

    protected List<TC> GetControllers<TC>() where TC : TuneUiControllerBase =>
        _controllers.Where(c => c is TC).Cast<TC>().ToList();

    protected TE? Q<TE>(string? name = null, string? className = null) where TE : VisualElement =>
        Root.TuneQuery<TE>(Context, name, className);

    protected VisualElement? Q(string name) => Q<VisualElement>(name);

    /// <summary>
    /// Rendering cascades into every child controller in the order they were added.
    /// </summary>
    public override void RenderData()
    {
        foreach (var controller in _controllers)
            controller.RenderData();
    }

    protected TC? GetController<TC>() where TC : TuneUiControllerBase =>
        _controllers.Where(c => c is TC).FirstOrDefault() as TC;

    protected TC EnsureController<TC>(Func<TC> factory) where TC : TuneUiControllerBase
    {
        var existing = GetController<TC>();
        if (existing != null)
            return existing;

        var created = factory();
        AddController(created);
        return created;
    }

    protected TC AddController<TC>(TC controller) where TC : TuneUiControllerBase
    {
        _controllers.Add(controller);
        controller.RenderData();
        return controller;
    }

    /// <summary>
    /// The child is rendered when it is added, then its root element is appended to the given view,
    /// or to this controller's root.
    /// </summary>
    protected TC AddControllerToView<TC>(TC controller, VisualElement? view = null) where TC : TuneUiControllerBase
    {
        AddController(controller);

        view ??= Root;
        view.Add(controller.RootElement);
        return controller;
    }

    protected List<TC> RemoveAllControllers<TC>(bool removeFromHierarchy = false) where TC : TuneUiControllerBase
    {
        // Takes a snapshot first, because RemoveController changes _controllers. The returned
        // controllers are already disposed.
        var controllers = _controllers.Where(c => c is TC).Cast<TC>().ToList();

        foreach (var controller in controllers)
            RemoveController(controller, removeFromHierarchy);

        return controllers;
    }

    protected TC? RemoveController<TC>(TC? controller, bool removeFromHierarchy = false)
        where TC : TuneUiControllerBase
    {
        if (controller == null)
            return null;

        _controllers.Remove(controller);
        if (removeFromHierarchy)
            controller.RootElement.RemoveFromHierarchy();
        controller.Dispose();

        // Returns null in every case, so a field can be cleared as it is removed.
        return null;
    }

    public override void Dispose()
    {
        foreach (var c in _controllers.ToList())
            c.Dispose();
        _controllers.Clear();
        ClearButtonCallbacks();

        base.Dispose();
    }

    protected virtual void ClearButtonCallbacks()
    {
        // Takes a snapshot, clears the map, then unhooks, so AddButtonCallback can register the
        // same buttons again afterwards.
        var handlers = _buttonClickHandlers.ToList();

        _buttonClickHandlers.Clear();
        foreach (var (btn, callback) in handlers)
            btn.clicked -= callback;
    }

    protected void AddButtonCallback(Button btn, Action callback)
    {
        btn.clicked += callback;
        _buttonClickHandlers.Add(btn, callback);
    }
}

public abstract class TuneUiController(IZContext context, VisualElement root) : TuneUiController<VisualElement>(context, root)
{
    /// <summary>
    /// The empty override stops the base class from rendering child controllers; a subclass that
    /// needs this must override it again.
    /// </summary>
    public override void RenderData()
    {
    }
}

public abstract class TuneUiItemController<TItem, TView>(IZContext context, TView root)
    : TuneUiController<TView>(context, root) where TView : VisualElement
{
    TItem? _itemData;

    public TItem? ItemData
    {
        get => _itemData;

        set
        {
            // OnDataChanging sees the old and new values before the swap. Every assignment
            // re-renders, even when the value is the same.
            OnDataChanging(_itemData, value);
            _itemData = value;
            RenderData();
        }
    }

    protected virtual void OnDataChanging(TItem? oldData, TItem? newData)
    {
    }

    public TItem? Item
    {
        get
        {
            // Logs a warning but still returns null, so callers must handle a missing item.
            if (_itemData == null)
                ZContexts.Warning(Log, "[ITEM] {type} missing {dataType}", GetType(), typeof(TItem));

            return _itemData;
        }
    }
}

public abstract class TuneUiItemController<TItem>(IZContext context, VisualElement root) :
    TuneUiItemController<TItem, VisualElement>(context, root);

public abstract class TuneUiItemsController<TItem, TView>(IZContext context, TView root) :
    TuneUiController<TView>(context, root) where TView : VisualElement
    where TItem : IItemizable
{
    public List<TItem> Items
    {
        get => _items;

        set
        {
            // Merges by ItemId rather than replacing the list, and it does not render. From [A,B]
            // and a new list of [C,B], A is removed and C is appended, giving [B,C]. An item whose
            // ID is kept stays as the old instance, in its old place.
            var removedCount = _items.RemoveAll(oi => value.All(ni => oi.ItemId != ni.ItemId));

            var updates = value.Where(ni => _items.All(oi => oi.ItemId != ni.ItemId)).ToList();
            _items.AddRange(updates);

            ZContexts.Verbose(Log, "[UI] added {add}, removed {rem} from {type}", updates.Count, removedCount,
                GetType().Name);
        }
    }

    public virtual void AddItems(params TItem[] items)
    {
        _items.AddRange(items);
        RenderData();
    }

    public virtual void SetItems(params TItem[] items)
    {
        _items.Clear();
        _items.AddRange(items);
        RenderData();
    }

    /// <summary>
    /// Clears through SetItems, so the view re-renders with no items.
    /// </summary>
    public void ClearItems() => SetItems([]);

    protected readonly List<TItem> _items = [];
}

public abstract class TuneUiItemPoolController<T, TC, TV>(IZContext context, TV root) : TuneUiItemsController<T, TV>(context, root)
    where T : IItemizable
    where TC : TuneUiItemController<T>
    where TV : VisualElement
{
    protected abstract TC CreateControllerForItem(T item);

    protected List<TC> GetCurrentItemControllers() => GetControllers<TC>();

    public override void AddItems(params T[] data)
    {
        foreach (var item in data)
        {
            // AddControllerToView renders the new child at once. RenderData below then renders
            // every child again.
            var controller = AddControllerToView(CreateControllerForItem(item));
            controller.Root.AddToClassList("marginRightMd");

            // Items returns the backing list, so this appends without the merge done by the
            // setter.
            Items.Add(item);
        }

        RenderData();
    }

    public override void SetItems(params T[] data)
    {
        // Detaches and disposes the existing item controllers before the list is rebuilt, so no
        // stale views are left under the root.
        RemoveAllControllers<TC>(true);
        _items.Clear();
        AddItems(data);
    }
}
