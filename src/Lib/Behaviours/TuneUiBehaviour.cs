/*
 * Base MonoBehaviour for screens built on a UIDocument. Start, and OnEnable after start, call
 * DoInflate once. DoInflate runs the subclass's InflateUI, fits the root into the screen safe
 * area, sets the initial hidden state and renders the child controllers. OnDisable clears the
 * inflated flag, so re-enabling builds the UI again. While the screen is visible, Update keeps
 * reapplying the safe area and DPI class. Dispose disposes the child controllers and unhooks every
 * button handler registered here.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Cysharp.Threading.Tasks;
using UnityEngine;
using System.Diagnostics;
using IZ.Core.Contexts;
using IZ.Core.Exceptions;
using Lib.UI;
using UnityEngine.UIElements;

namespace Lib.Behaviours;

[RequireComponent(typeof(UIDocument))]
public abstract class TuneUiBehaviour : TuneBehaviour
{
    UIDocument _uiDocument = null!;
    protected readonly List<TuneUiControllerBase> _controllers = [];
    readonly Dictionary<Button, Action> _buttonClickHandlers = new();

    protected abstract void InflateUI();

    protected UIDocument UI => EnsureUI();

    /// <summary>
    /// Caches the UIDocument lookup and throws if the GameObject has none.
    /// </summary>
    UIDocument EnsureUI()
    {
        if (_uiDocument != null)
            return _uiDocument;

        return _uiDocument = GetComponent<UIDocument>() ??
            throw new InternalZException(Context, $"No UI Document on {GetType().Name}");
    }

    internal VisualElement Root => UI.rootVisualElement;
    TuneUnityNavigator? _nav;

    protected TuneUnityNavigator Navigator => _nav ??= Context.GetRequiredService<TuneUnityNavigator>();

    /// <summary>
    /// Needs both the flag and the cached document, so ResetUI, which clears both, makes the view
    /// count as not inflated.
    /// </summary>
    public bool IsInflated => _isInflated && _uiDocument != null;
    public virtual bool IsReady => IsInflated;

    bool _isInflated;

    protected virtual bool DefaultHidden => false;

    protected virtual void RenderData()
    {
        foreach (var controller in _controllers)
            controller.RenderData();
    }

    protected TE? Q<TE>(string? n = null, string? className = null) where TE : VisualElement =>
        Root.TuneQuery<TE>(Context, n, className);

    protected TC? GetController<TC>() where TC : TuneUiControllerBase =>
        _controllers.FirstOrDefault(c => c is TC) as TC;

    protected List<TC> GetControllers<TC>() where TC : TuneUiControllerBase =>
        _controllers.Where(c => c is TC).Cast<TC>().ToList();

    /// <summary>
    /// Matches the first controller assignable to TC, subclasses included. The factory runs only
    /// when there is no match.
    /// </summary>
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
    /// Returns null in every case, so callers can write field = RemoveController(field).
    /// </summary>
    protected TC? RemoveController<TC>(TC? controller) where TC : TuneUiControllerBase
    {
        if (controller == null)
            return null;

        _controllers.Remove(controller);
        controller.Dispose();

        return null;
    }

    protected void AddButtonCallback(Button btn, Action callback)
    {
        btn.clicked += callback;
        // Dictionary.Add throws if the same button is registered twice.
        _buttonClickHandlers.Add(btn, callback);
    }

    protected async UniTask Activate(bool show = true)
    {
        // Does nothing if the view is already active, inflated and, when showing is requested, not
        // hidden. Otherwise it activates the view and polls each Update until inflation finishes.
        if (gameObject.activeSelf && (!show || !IsHidden) && IsInflated)
            return;

        gameObject.SetActive(true);
        await UniTask.WaitUntil(() => IsInflated, PlayerLoopTiming.Update);

        if (show)
            IsHidden = false;
    }

    bool _isHidden;

    public bool IsHidden
    {
        get => _isHidden;
        // Showing a view reactivates its GameObject. Before inflation only the flag is stored and
        // no hooks run. OnBecameHidden fires only on a change to hidden. OnBecameVisible fires on
        // every set to visible, so it re-renders even when the view is already shown.
        set
        {
            var wasHidden = _isHidden;

            _isHidden = value;
            if (!_isHidden && !gameObject.activeSelf)
                gameObject.SetActive(true);

            if (!IsInflated)
                return;

            if (_isHidden && !wasHidden)
                OnBecameHidden();

            if (!_isHidden)
                OnBecameVisible();

            UpdateVisibility();
        }
    }

    public bool IsVisible
    {
        get => !IsHidden;
        set => IsHidden = !value;
    }

    protected virtual void UpdateVisibility()
    {
        UI.rootVisualElement.style.display = IsHidden ? DisplayStyle.None : DisplayStyle.Flex;
    }

    /// <summary>
    /// Screen.safeArea is in pixels with its origin at the bottom left, so the top margin is the
    /// height minus yMax. For a height of 2400 and a yMax of 2300, that is 100 pixels, then
    /// converted to points.
    /// </summary>
    protected virtual void ApplySafeArea(Rect safeArea)
    {
        Root.style.marginLeft = safeArea.xMin.PixelsToPoints();
        Root.style.marginTop = (Screen.height - safeArea.yMax).PixelsToPoints();
        Root.style.marginRight = (Screen.width - safeArea.xMax).PixelsToPoints();
        Root.style.marginBottom = safeArea.yMin.PixelsToPoints();
    }

    Rect _lastSafeArea;
    /// <summary>
    /// Static and shared by every view, so a safe-area change is logged once rather than once per
    /// view.
    /// </summary>
    static Rect _safeArea;

    void ApplySafeArea()
    {
        var current = Screen.safeArea;
        // The per-instance check makes the per-frame call from Update cheap when nothing has
        // changed.
        if (_lastSafeArea == current)
            return;

        ApplySafeArea(current);

        if (_safeArea != current)
        {
            ZContexts.Debug(Log, "[SAFE] {w}x{h} @{dpi} - {area} = {left} {top} {right} {bottom}",
                Screen.width, Screen.height, Screen.dpi, current,
                Root.style.marginLeft, Root.style.marginTop,
                Root.style.marginRight, Root.style.marginBottom);

            _safeArea = current;
        }

        _lastSafeArea = current;
    }

    void DoInflate()
    {
        if (IsInflated)
            return;

        InflateUI();

        if (Root == null)
            throw new NullReferenceException($"Root is null on {GetType().Name} with {UI}");

        ApplySafeArea();
        Root.SetDpiClass();
        // The root ignores pointer events itself, so its full-screen area does not block input to
        // elements under it.
        Root.pickingMode = PickingMode.Ignore;

        EnsureUI();

        // The view is not inflated yet, so this stores the default without firing the visibility
        // hooks; hidden views skip the first render.
        IsHidden = DefaultHidden;
        if (IsVisible)
            RenderData();

        UpdateVisibility();
        // Set last, so IsInflated stays false throughout, and any waiter in Activate resumes only
        // after the build has finished.
        _isInflated = true;
    }

    void ResetUI()
    {
        _uiDocument = null;
        _isInflated = false;
        DoInflate();
    }

    protected override IEnumerator Start()
    {
        yield return base.Start();

        var sw = Stopwatch.StartNew();
        ZContexts.Debug(Log, "[UI] starting {type}", GetType().Name);

        // A build that takes more than 50 ms is logged as a warning.
        if (!IsInflated)
            DoInflate();

        if (sw.ElapsedMilliseconds > 50)
            ZContexts.Warning(Log, "[UI] starting {type} took {ms}ms (visible={vis})", GetType().Name,
                sw.ElapsedMilliseconds, IsVisible);

        ZContexts.Debug(Log, "[UI] started {type}", GetType().Name);
    }

    public virtual void OnBecameVisible() => RenderData();

    public virtual void OnBecameHidden()
    {
    }

    protected virtual void OnDisable() => _isInflated = false;

    protected virtual void OnEnable()
    {
        // Before Start has run, enabling is left to Start, which does the first build.
        if (IsStarted && !IsInflated)
            DoInflate();
    }

    protected virtual void Update()
    {
        if (IsHidden || !IsInflated)
            return;

        ApplySafeArea();
        Root.SetDpiClass();
    }

    public override void Dispose()
    {
        // Iterates over a snapshot of the controller list, then clears it.
        foreach (var c in _controllers.ToList())
            c.Dispose();
        _controllers.Clear();

        var handlers = _buttonClickHandlers.ToList();

        // The map is cleared first, and the copied pairs are then unhooked.
        _buttonClickHandlers.Clear();
        foreach (var (btn, callback) in handlers)
            btn.clicked -= callback;

        base.Dispose();
    }
}
