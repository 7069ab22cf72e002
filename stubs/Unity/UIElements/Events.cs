// Stand-in for UIElements events: pooled event objects that VisualElement.SendEvent dispatches to the callbacks.
using System;

namespace UnityEngine.UIElements
{
    public delegate void EventCallback<in TEventType>(TEventType evt);

    public abstract class EventBase : IDisposable
    {
        public IEventHandler target { get; set; }
        public IEventHandler currentTarget { get; internal set; }
        public bool bubbles { get; protected set; } = true;
        public bool tricklesDown { get; protected set; } = true;
        public bool isPropagationStopped { get; private set; }

        internal virtual bool IsPointerEvent => false;

        public void StopPropagation() => isPropagationStopped = true;

        public virtual void Dispose()
        {
        }
    }

    public abstract class EventBase<T> : EventBase where T : EventBase<T>, new()
    {
    }

    public abstract class PointerEventBase<T> : EventBase<T> where T : PointerEventBase<T>, new()
    {
        public int pointerId { get; set; }
        public Vector3 position { get; set; }
        internal override bool IsPointerEvent => true;

        public static T GetPooled(Vector3 position, int pointerId = 0) =>
            new() { position = position, pointerId = pointerId };
    }

    public sealed class PointerDownEvent : PointerEventBase<PointerDownEvent>
    {
    }

    public sealed class PointerUpEvent : PointerEventBase<PointerUpEvent>
    {
    }

    public sealed class PointerMoveEvent : PointerEventBase<PointerMoveEvent>
    {
    }

    public sealed class PointerEnterEvent : PointerEventBase<PointerEnterEvent>
    {
    }

    public sealed class PointerLeaveEvent : PointerEventBase<PointerLeaveEvent>
    {
    }

    public sealed class ClickEvent : PointerEventBase<ClickEvent>
    {
    }

    public abstract class KeyboardEventBase<T> : EventBase<T> where T : KeyboardEventBase<T>, new()
    {
        public KeyCode keyCode { get; set; }
    }

    public sealed class KeyDownEvent : KeyboardEventBase<KeyDownEvent>
    {
    }

    public sealed class ChangeEvent<T> : EventBase<ChangeEvent<T>>
    {
        public T newValue { get; private set; }

        /// <summary>
        /// Drops the previous value (this event has no previousValue, unlike Unity's) and makes a
        /// new event each call, where Unity takes one from a pool.
        /// </summary>
        public static ChangeEvent<T> GetPooled(T previousValue, T newValue) =>
            new() { newValue = newValue };
    }

    public sealed class AttachToPanelEvent : EventBase<AttachToPanelEvent>
    {
        public AttachToPanelEvent()
        {
            bubbles = false;
            tricklesDown = false;
        }
    }
}
