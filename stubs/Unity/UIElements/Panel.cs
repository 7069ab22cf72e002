// Stand-in for the UIElements panel and scheduler: the panel holds the UIDocuments' trees; scheduled items run each frame.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.UIElements
{
    public interface IPanel
    {
    }

    /// <summary>the one panel of the player: each enabled UIDocument's root is a child of its visual tree</summary>
    internal sealed class Panel : IPanel
    {
        internal static readonly Panel Main = new();

        public VisualElement visualTree { get; } = new() { name = "panel" };

        internal static IPanel Of(VisualElement e)
        {
            while (e.parent != null)
                e = e.parent;
            return e == Main.visualTree ? Main : null;
        }

        internal static void Attached(VisualElement element)
        {
            foreach (var e in element.SelfAndDescendants().ToList())
                e.SendEvent(new AttachToPanelEvent { target = e });
        }
    }

    public interface IVisualElementScheduler
    {
        IVisualElementScheduledItem Execute(Action timerUpdateEvent);
    }

    public interface IVisualElementScheduledItem
    {
        IVisualElementScheduledItem Until(Func<bool> stopCondition);
        void ExecuteLater(long delayMs);
    }

    /// <summary>runs scheduled items of elements that are on the panel after LateUpdate: once (Execute, ExecuteLater), or
    /// each frame until a condition holds (Until)</summary>
    internal sealed class Scheduler : IVisualElementScheduler
    {
        private static readonly List<Item> _items = new();
        private readonly VisualElement _owner;

        static Scheduler() => PlayerLoop.LateFrame += Tick;

        internal Scheduler(VisualElement owner) => _owner = owner;

        private static long Now => (long)(Time.realtimeSinceStartupAsDouble * 1000);

        public IVisualElementScheduledItem Execute(Action timerUpdateEvent)
        {
            var item = new Item(_owner, timerUpdateEvent);
            item.Schedule(0);
            return item;
        }

        internal static void Tick()
        {
            var now = Now;
            foreach (var item in _items.ToArray())
                item.Tick(now);
        }

        private sealed class Item : IVisualElementScheduledItem
        {
            private readonly VisualElement _element;
            private readonly Action _action;
            private long _due;
            private Func<bool> _until;

            internal Item(VisualElement element, Action action)
            {
                _element = element;
                _action = action;
            }

            /// <summary>with a stop condition the item runs on every tick until the condition holds after a run</summary>
            public IVisualElementScheduledItem Until(Func<bool> stopCondition)
            {
                _until = stopCondition;
                return this;
            }

            public void ExecuteLater(long delayMs) => Schedule(delayMs);

            internal void Schedule(long delayMs)
            {
                _due = Now + delayMs;
                if (!_items.Contains(this))
                    _items.Add(this);
            }

            internal void Tick(long now)
            {
                if (_element.panel == null || now < _due)
                    return;
                _action();
                if (_until == null || _until())
                    _items.Remove(this);
            }
        }
    }
}
