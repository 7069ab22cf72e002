// Stand-in for the UIElements panel and scheduler: the panel holds the UIDocuments' trees; scheduled items run each frame.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.UIElements
{
    public interface IPanel
    {
        VisualElement visualTree { get; }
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

        internal static void Detached(VisualElement element)
        {
            foreach (var e in element.SelfAndDescendants().ToList())
                e.SendEvent(new DetachFromPanelEvent { target = e });
        }
    }

    public interface IVisualElementScheduler
    {
        IVisualElementScheduledItem Execute(Action timerUpdateEvent);
        IVisualElementScheduledItem Execute(Action<TimerState> timerUpdateEvent);
    }

    public interface IVisualElementScheduledItem
    {
        VisualElement element { get; }
        bool isActive { get; }
        IVisualElementScheduledItem StartingIn(long delayMs);
        IVisualElementScheduledItem Every(long intervalMs);
        IVisualElementScheduledItem Until(Func<bool> stopCondition);
        IVisualElementScheduledItem ForDuration(long durationMs);
        void ExecuteLater(long delayMs);
        void Resume();
        void Pause();
    }

    public struct TimerState
    {
        public long start { get; set; }
        public long now { get; set; }
        public long deltaTime => now - start;
    }

    /// <summary>runs scheduled items of elements that are on the panel, once or every interval, after LateUpdate</summary>
    internal sealed class Scheduler : IVisualElementScheduler
    {
        private static readonly List<Item> _items = new();
        private readonly VisualElement _owner;

        static Scheduler() => PlayerLoop.LateFrame += Tick;

        internal Scheduler(VisualElement owner) => _owner = owner;

        private static long Now => (long)(Time.realtimeSinceStartupAsDouble * 1000);

        public IVisualElementScheduledItem Execute(Action timerUpdateEvent) => Execute(_ => timerUpdateEvent());

        public IVisualElementScheduledItem Execute(Action<TimerState> timerUpdateEvent)
        {
            var item = new Item(_owner, timerUpdateEvent);
            item.Resume();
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
            private readonly Action<TimerState> _action;
            private long _start;
            private long _delay;
            private long _interval = -1;
            private long _end = -1;
            private long _lastRun;
            private Func<bool> _until;

            internal Item(VisualElement element, Action<TimerState> action)
            {
                this.element = element;
                _action = action;
            }

            public VisualElement element { get; }
            public bool isActive => _items.Contains(this);

            public IVisualElementScheduledItem StartingIn(long delayMs)
            {
                _delay = delayMs;
                return this;
            }

            public IVisualElementScheduledItem Every(long intervalMs)
            {
                _interval = intervalMs;
                return this;
            }

            public IVisualElementScheduledItem Until(Func<bool> stopCondition)
            {
                _until = stopCondition;
                return this;
            }

            public IVisualElementScheduledItem ForDuration(long durationMs)
            {
                _end = durationMs;
                return this;
            }

            public void ExecuteLater(long delayMs)
            {
                _delay = delayMs;
                Resume();
            }

            public void Resume()
            {
                _start = Now;
                _lastRun = -1;
                if (!_items.Contains(this))
                    _items.Add(this);
            }

            public void Pause() => _items.Remove(this);

            internal void Tick(long now)
            {
                if (element.panel == null)
                    return;
                if (_until != null && _until())
                {
                    Pause();
                    return;
                }

                if (_end >= 0 && now - _start > _delay + _end)
                {
                    Pause();
                    return;
                }

                var due = _lastRun < 0 ? _start + _delay : _lastRun + Math.Max(0, _interval);
                if (now < due)
                    return;
                var last = _lastRun < 0 ? _start : _lastRun;
                _lastRun = now;
                if (_interval < 0)
                    Pause();
                _action(new TimerState { start = last, now = now });
            }
        }
    }
}
