// Stand-in for the UIElements controls: text elements, buttons and value fields that raise ChangeEvent on new values.
using System;
using System.Collections.Generic;

namespace UnityEngine.UIElements
{
    public interface INotifyValueChanged<T>
    {
    }

    public static class INotifyValueChangedExtensions
    {
        public static bool RegisterValueChangedCallback<T>(this INotifyValueChanged<T> control,
            EventCallback<ChangeEvent<T>> callback)
        {
            if (control is not CallbackEventHandler handler)
                return false;
            handler.RegisterCallback(callback);
            return true;
        }

        public static bool UnregisterValueChangedCallback<T>(this INotifyValueChanged<T> control,
            EventCallback<ChangeEvent<T>> callback)
        {
            if (control is not CallbackEventHandler handler)
                return false;
            handler.UnregisterCallback(callback);
            return true;
        }
    }

    public class TextElement : VisualElement
    {
        public virtual string text { get; set; } = "";
    }

    public class Label : TextElement
    {
        public Label()
        {
        }

        public Label(string text) => this.text = text;
    }

    /// <summary>a button: a click on it (or on an element inside it) calls clicked, unless it is disabled</summary>
    public class Button : TextElement
    {
        public event Action clicked;

        protected override void ExecuteDefaultAction(EventBase evt)
        {
            if (evt is ClickEvent && enabledInHierarchy)
                clicked?.Invoke();
        }
    }

    public abstract class BaseField<TValueType> : VisualElement, INotifyValueChanged<TValueType>
    {
        private TValueType _value;

        protected BaseField(string label) => this.label = label;

        public string label { get; set; }

        public virtual TValueType value
        {
            get => _value;
            set
            {
                if (EqualityComparer<TValueType>.Default.Equals(_value, value))
                    return;
                var previous = _value;
                SetValueWithoutNotify(value);
                using var evt = ChangeEvent<TValueType>.GetPooled(previous, _value);
                evt.target = this;
                SendEvent(evt);
            }
        }

        public virtual void SetValueWithoutNotify(TValueType newValue) => _value = newValue;
    }

    public class TextField : BaseField<string>
    {
        public TextField() : base(null) => SetValueWithoutNotify("");

        public string text
        {
            get => value;
            set => this.value = value;
        }

        /// <summary>
        /// Only stored: the stub draws nothing, so it has nothing like Unity's masking of a
        /// password field's text.
        /// </summary>
        public bool isPasswordField { get; set; }
        public bool multiline { get; set; }
    }

    /// <summary>a drop-down of text choices: index and value follow each other</summary>
    public class DropdownField : BaseField<string>
    {
        private List<string> _choices = new();

        public DropdownField() : base(null)
        {
        }

        public List<string> choices
        {
            get => _choices;
            set => _choices = value ?? new List<string>();
        }

        public int index
        {
            get => value == null ? -1 : _choices.IndexOf(value);
            set => this.value = value >= 0 && value < _choices.Count ? _choices[value] : null;
        }
    }

    public class Image : VisualElement
    {
        public Texture image { get; set; }
    }
}
