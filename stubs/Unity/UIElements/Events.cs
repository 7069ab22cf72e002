// Stand-in for UIElements events: pooled event objects that VisualElement.SendEvent dispatches to the callbacks.
using System;
using System.Collections.Generic;

namespace UnityEngine.UIElements
{
    public delegate void EventCallback<in TEventType>(TEventType evt);

    public abstract class EventBase : IDisposable
    {
        public IEventHandler target { get; set; }
        public IEventHandler currentTarget { get; internal set; }
        public long timestamp { get; } = (long)(Time.realtimeSinceStartupAsDouble * 1000);
        public bool bubbles { get; protected set; } = true;
        public bool tricklesDown { get; protected set; } = true;
        public bool isPropagationStopped { get; private set; }
        public bool isImmediatePropagationStopped { get; private set; }
        public bool isDefaultPrevented { get; private set; }

        internal virtual bool IsPointerEvent => false;

        public void StopPropagation() => isPropagationStopped = true;

        public void StopImmediatePropagation()
        {
            isPropagationStopped = true;
            isImmediatePropagationStopped = true;
        }

        public void PreventDefault() => isDefaultPrevented = true;

        public virtual void Dispose()
        {
        }
    }

    public abstract class EventBase<T> : EventBase where T : EventBase<T>, new()
    {
        public static T GetPooled() => new();
    }

    public interface IPointerEvent
    {
        int pointerId { get; }
        Vector3 position { get; }
        Vector3 localPosition { get; }
        int button { get; }
    }

    public abstract class PointerEventBase<T> : EventBase<T>, IPointerEvent where T : PointerEventBase<T>, new()
    {
        public int pointerId { get; set; }
        public Vector3 position { get; set; }
        public Vector3 localPosition { get; set; }
        public Vector3 deltaPosition { get; set; }
        public int button { get; set; }
        public int pressedButtons { get; set; }
        public int clickCount { get; set; } = 1;
        internal override bool IsPointerEvent => true;

        public static T GetPooled(Vector3 position, int pointerId = 0) =>
            new() { position = position, localPosition = position, pointerId = pointerId };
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
        public PointerEnterEvent()
        {
            bubbles = false;
            tricklesDown = false;
        }
    }

    public sealed class PointerLeaveEvent : PointerEventBase<PointerLeaveEvent>
    {
        public PointerLeaveEvent()
        {
            bubbles = false;
            tricklesDown = false;
        }
    }

    public sealed class ClickEvent : PointerEventBase<ClickEvent>
    {
    }

    public abstract class KeyboardEventBase<T> : EventBase<T> where T : KeyboardEventBase<T>, new()
    {
        public KeyCode keyCode { get; set; }
        public char character { get; set; }
        public EventModifiers modifiers { get; set; }

        public static T GetPooled(char c, KeyCode keyCode, EventModifiers modifiers) =>
            new() { character = c, keyCode = keyCode, modifiers = modifiers };
    }

    public sealed class KeyDownEvent : KeyboardEventBase<KeyDownEvent>
    {
    }

    public sealed class KeyUpEvent : KeyboardEventBase<KeyUpEvent>
    {
    }

    public sealed class ChangeEvent<T> : EventBase<ChangeEvent<T>>
    {
        public T previousValue { get; private set; }
        public T newValue { get; private set; }

        public static ChangeEvent<T> GetPooled(T previousValue, T newValue) =>
            new() { previousValue = previousValue, newValue = newValue };
    }

    public sealed class AttachToPanelEvent : EventBase<AttachToPanelEvent>
    {
        public AttachToPanelEvent()
        {
            bubbles = false;
            tricklesDown = false;
        }
    }

    public sealed class DetachFromPanelEvent : EventBase<DetachFromPanelEvent>
    {
        public DetachFromPanelEvent()
        {
            bubbles = false;
            tricklesDown = false;
        }
    }

    public sealed class GeometryChangedEvent : EventBase<GeometryChangedEvent>
    {
        public GeometryChangedEvent()
        {
            bubbles = false;
            tricklesDown = false;
        }

        public Rect oldRect { get; internal set; }
        public Rect newRect { get; internal set; }
    }

    public sealed class FocusInEvent : EventBase<FocusInEvent>
    {
    }

    public sealed class FocusOutEvent : EventBase<FocusOutEvent>
    {
    }

    public sealed class NavigationSubmitEvent : EventBase<NavigationSubmitEvent>
    {
    }

    [Flags]
    public enum EventModifiers
    {
        None = 0,
        Shift = 1,
        Control = 2,
        Alt = 4,
        Command = 8
    }

    /// <summary>who has the keyboard focus on the panel</summary>
    public static class FocusController
    {
        public static VisualElement focusedElement { get; private set; }

        internal static void Focus(VisualElement element)
        {
            if (element == focusedElement)
                return;
            var old = focusedElement;
            focusedElement = element;
            old?.SendEvent(new FocusOutEvent { target = old });
            element?.SendEvent(new FocusInEvent { target = element });
        }
    }
}
