// Stand-in for Unity's UIElements VisualElement: a real element tree (names, classes, inline style, children,
// callbacks, scheduling) without rendering; the layout is only as wide as the parents and the screen.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.UIElements
{
    public interface IEventHandler
    {
    }

    public abstract class CallbackEventHandler : IEventHandler
    {
        private readonly List<(Type Type, Delegate Callback, TrickleDown Phase)> _callbacks = new();

        public void RegisterCallback<TEventType>(EventCallback<TEventType> callback,
            TrickleDown useTrickleDown = TrickleDown.NoTrickleDown) where TEventType : EventBase<TEventType>, new()
        {
            if (!_callbacks.Contains((typeof(TEventType), callback, useTrickleDown)))
                _callbacks.Add((typeof(TEventType), callback, useTrickleDown));
        }

        public void UnregisterCallback<TEventType>(EventCallback<TEventType> callback,
            TrickleDown useTrickleDown = TrickleDown.NoTrickleDown) where TEventType : EventBase<TEventType>, new() =>
            _callbacks.Remove((typeof(TEventType), callback, useTrickleDown));

        internal void Invoke(EventBase evt, PropagationPhase phase)
        {
            evt.currentTarget = this;
            foreach (var (type, callback, trickle) in _callbacks.ToArray())
            {
                if (type != evt.GetType())
                    continue;
                if (phase == PropagationPhase.TrickleDown && trickle != TrickleDown.TrickleDown ||
                    phase == PropagationPhase.BubbleUp && trickle != TrickleDown.NoTrickleDown)
                    continue;
                callback.DynamicInvoke(evt);
            }
        }
    }

    public abstract class Focusable : CallbackEventHandler
    {
        public int tabIndex { get; set; }

        /// <summary>the stand-in has no keyboard focus to move: typing goes to the element the host names</summary>
        public virtual void Focus()
        {
        }
    }

    public class VisualElement : Focusable
    {
        private readonly List<VisualElement> _children = new();
        private readonly List<string> _classes = new();
        private IVisualElementScheduler _schedule;

        public VisualElement()
        {
            style = new InlineStyle();
            resolvedStyle = new ResolvedStyle(this);
        }

        public string name { get; set; }
        public object userData { get; set; }
        public PickingMode pickingMode { get; set; } = PickingMode.Position;
        public InlineStyle style { get; }
        public ResolvedStyle resolvedStyle { get; }

        public VisualElement parent { get; private set; }

        /// <summary>the element that Add/Insert/Remove and the indexer work on (an inner element for ScrollView, ListView...)</summary>
        public virtual VisualElement contentContainer => this;

        public IPanel panel => Panel.Of(this);

        public IVisualElementScheduler schedule => _schedule ??= new Scheduler(this);

        //- enabled and visible -------------------

        public bool enabledSelf { get; set; } = true;

        public bool enabledInHierarchy => enabledSelf && (parent == null || parent.enabledInHierarchy);

        public void SetEnabled(bool value) => enabledSelf = value;

        public bool visible
        {
            get => resolvedStyle.visibility == Visibility.Visible;
            set => style.visibility = value ? Visibility.Visible : Visibility.Hidden;
        }

        /// <summary>true when neither this element nor an ancestor is display:none or hidden</summary>
        public bool IsShown() =>
            resolvedStyle.display != DisplayStyle.None && resolvedStyle.visibility != Visibility.Hidden &&
            (parent == null || (parent.IsShown() && parent.ShowsChild(this)));

        internal virtual bool ShowsChild(VisualElement child) => true;

        //- classes -------------------

        public IEnumerable<string> GetClasses() => _classes.ToArray();

        public void AddToClassList(string className)
        {
            if (!string.IsNullOrEmpty(className) && !_classes.Contains(className))
                _classes.Add(className);
        }

        public void RemoveFromClassList(string className) => _classes.Remove(className);

        public bool ClassListContains(string cls) => _classes.Contains(cls);

        public void EnableInClassList(string className, bool enable)
        {
            if (enable)
                AddToClassList(className);
            else
                RemoveFromClassList(className);
        }

        //- hierarchy -------------------

        public int childCount => contentContainer._children.Count;

        public IEnumerable<VisualElement> Children() => contentContainer._children.ToArray();

        /// <summary>the physical children (inner containers of ScrollView/ListView included), as Unity's hierarchy</summary>
        public Hierarchy hierarchy => new(this);

        public void Add(VisualElement child) => Insert(childCount, child);

        public void Insert(int index, VisualElement element)
        {
            var target = contentContainer;
            if (target != this)
            {
                target.Insert(index, element);
                return;
            }

            InsertPhysical(index, element);
        }

        internal void InsertPhysical(int index, VisualElement element)
        {
            // A null element is ignored here, unlike Unity, which throws on a null child.
            if (element == null)
                return;
            var wasAttached = element.panel != null;
            element.parent?.RemovePhysical(element);
            element.parent = this;
            // An index past the end is clamped here, so index 5 with 2 children appends at
            // position 2; Unity throws ArgumentOutOfRangeException instead. A negative index still
            // throws, from List.Insert.
            _children.Insert(Math.Min(index, _children.Count), element);
            if (!wasAttached && element.panel != null)
                Panel.Attached(element);
        }

        public void Remove(VisualElement element)
        {
            if (!contentContainer._children.Contains(element))
                throw new ArgumentException("This VisualElement is not my child");
            contentContainer.RemovePhysical(element);
        }

        public void Clear()
        {
            foreach (var c in contentContainer._children.ToArray())
                contentContainer.RemovePhysical(c);
        }

        public void RemoveFromHierarchy() => parent?.RemovePhysical(this);

        internal void RemovePhysical(VisualElement element)
        {
            // Removing only unlinks the element, and nothing is told that it left the panel. Unity
            // sends DetachFromPanelEvent to the element and to everything below it.
            _children.Remove(element);
            element.parent = null;
        }

        internal bool Contains(VisualElement child)
        {
            for (var e = child; e != null; e = e.parent)
                if (e == this)
                    return true;
            return false;
        }

        /// <summary>this element and all below it, depth first</summary>
        internal IEnumerable<VisualElement> SelfAndDescendants()
        {
            yield return this;
            foreach (var c in _children.ToArray())
            foreach (var d in c.SelfAndDescendants())
                yield return d;
        }

        //- queries -------------------

        public UQueryBuilder<T> Query<T>(string name = null, params string[] classes) where T : VisualElement =>
            new(this, name, classes);

        public UQueryBuilder<T> Query<T>(string name, string className) where T : VisualElement =>
            new(this, name, className == null ? Array.Empty<string>() : new[] { className });

        public T Q<T>(string name = null, params string[] classes) where T : VisualElement =>
            Query<T>(name, classes).First();

        public T Q<T>(string name, string className) where T : VisualElement => Query<T>(name, className).First();

        public VisualElement Q(string name = null, params string[] classes) => Query<VisualElement>(name, classes).First();


        //- events -------------------

        /// <summary>dispatches an event: trickles down from the root, reaches this element, then bubbles up</summary>
        public void SendEvent(EventBase e)
        {
            e.target ??= this;
            var target = (VisualElement)e.target;
            if (e.IsPointerEvent && !target.enabledInHierarchy)
                return;
            var path = new List<VisualElement>();
            for (var p = target.parent; p != null; p = p.parent)
                path.Insert(0, p);

            if (e.tricklesDown)
                foreach (var p in path)
                {
                    if (e.isPropagationStopped)
                        return;
                    p.Invoke(e, PropagationPhase.TrickleDown);
                }

            if (e.isPropagationStopped)
                return;
            target.Invoke(e, PropagationPhase.AtTarget);
            target.ExecuteDefaultAction(e);

            if (e.bubbles)
                for (var i = path.Count - 1; i >= 0 && !e.isPropagationStopped; i--)
                {
                    path[i].Invoke(e, PropagationPhase.BubbleUp);
                    path[i].ExecuteDefaultAction(e);
                }
        }

        /// <summary>what a control does on an event at or below it (Button clicks, TextField keys...)</summary>
        protected virtual void ExecuteDefaultAction(EventBase evt)
        {
        }

        //- pointers and geometry -------------------

        public void CapturePointer(int pointerId) => PointerCapture.Captured[pointerId] = this;

        public bool HasPointerCapture(int pointerId) =>
            PointerCapture.Captured.TryGetValue(pointerId, out var e) && e == this;

        public void ReleasePointer(int pointerId)
        {
            if (PointerCapture.Captured.TryGetValue(pointerId, out var e) && e == this)
                PointerCapture.Captured.Remove(pointerId);
        }

        /// <summary>the stand-in does no layout: every element's box starts at the panel's origin</summary>
        public Vector2 WorldToLocal(Vector2 p) => p;

        public override string ToString() => $"{GetType().Name}{(name != null ? "#" + name : "")}";

        public readonly struct Hierarchy
        {
            private readonly VisualElement _owner;

            internal Hierarchy(VisualElement owner) => _owner = owner;

            public int childCount => _owner._children.Count;

            public VisualElement this[int key] => _owner._children[key];

            public IEnumerable<VisualElement> Children() => _owner._children.ToArray();

            public void Add(VisualElement child) => _owner.InsertPhysical(_owner._children.Count, child);

            public void Insert(int index, VisualElement child) => _owner.InsertPhysical(index, child);

        }

        private static class PointerCapture
        {
            /// <summary>
            /// Capturing or releasing a pointer only changes this table. No PointerCaptureEvent or
            /// PointerCaptureOutEvent is sent, unlike Unity, which sends both when the capture
            /// changes.
            /// </summary>
            internal static readonly Dictionary<int, VisualElement> Captured = new();
        }
    }

    public class TemplateContainer : VisualElement
    {
    }

    /// <summary>the results of Query: elements of type T with the name and classes asked for, in tree order</summary>
    public readonly struct UQueryBuilder<T> where T : VisualElement
    {
        private readonly VisualElement _root;
        private readonly string _name;
        private readonly string[] _classes;

        internal UQueryBuilder(VisualElement root, string name, string[] classes)
        {
            _root = root;
            _name = name;
            _classes = classes ?? Array.Empty<string>();
        }

        private IEnumerable<T> Matches()
        {
            var (name, classes) = (_name, _classes);
            return _root.SelfAndDescendants().OfType<T>()
                .Where(e => (name == null || e.name == name) && classes.All(e.ClassListContains));
        }

        public T First() => Matches().FirstOrDefault();

        public List<T> ToList() => Matches().ToList();
    }

    public enum PickingMode
    {
        Position,
        Ignore
    }

    public enum TrickleDown
    {
        NoTrickleDown,
        TrickleDown
    }

    public enum PropagationPhase
    {
        TrickleDown,
        AtTarget,
        BubbleUp
    }
}
