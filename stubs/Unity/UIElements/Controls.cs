// Stand-in for the UIElements controls: text elements, buttons and value fields that raise ChangeEvent on new values.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.UIElements
{
    public interface INotifyValueChanged<T>
    {
        T value { get; set; }
        void SetValueWithoutNotify(T newValue);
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
        public bool enableRichText { get; set; } = true;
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
        public Button()
        {
        }

        public Button(Action clickEvent) => clicked += clickEvent;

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
        public TextField() : this(null)
        {
        }

        public TextField(string label) : base(label) => SetValueWithoutNotify("");

        public string text
        {
            get => value;
            set => this.value = value;
        }

        public bool isPasswordField { get; set; }
        public bool multiline { get; set; }
        public bool isReadOnly { get; set; }
        public bool isDelayed { get; set; }
        public int maxLength { get; set; } = -1;

        public override void SetValueWithoutNotify(string newValue) =>
            base.SetValueWithoutNotify(maxLength >= 0 && newValue?.Length > maxLength ? newValue[..maxLength] : newValue);
    }

    /// <summary>a check box: a click toggles its value</summary>
    public class Toggle : BaseField<bool>
    {
        public Toggle() : this(null)
        {
        }

        public Toggle(string label) : base(label)
        {
        }

        public string text { get; set; }

        protected override void ExecuteDefaultAction(EventBase evt)
        {
            if (evt is ClickEvent && enabledInHierarchy)
                value = !value;
        }
    }

    public abstract class BaseSlider<TValueType> : BaseField<TValueType> where TValueType : IComparable<TValueType>
    {
        protected BaseSlider(string label, TValueType start, TValueType end) : base(label)
        {
            lowValue = start;
            highValue = end;
        }

        public TValueType lowValue { get; set; }
        public TValueType highValue { get; set; }
        public bool showInputField { get; set; }

        public override void SetValueWithoutNotify(TValueType newValue) =>
            base.SetValueWithoutNotify(newValue.CompareTo(lowValue) < 0 ? lowValue
                : newValue.CompareTo(highValue) > 0 ? highValue : newValue);
    }

    public class Slider : BaseSlider<float>
    {
        public Slider() : this(null)
        {
        }

        public Slider(string label, float start = 0f, float end = 10f) : base(label, start, end)
        {
        }
    }

    public class SliderInt : BaseSlider<int>
    {
        public SliderInt() : this(null)
        {
        }

        public SliderInt(string label, int start = 0, int end = 10) : base(label, start, end)
        {
        }
    }

    /// <summary>a drop-down of text choices: index and value follow each other</summary>
    public class DropdownField : BaseField<string>
    {
        private List<string> _choices = new();

        public DropdownField() : this(null)
        {
        }

        public DropdownField(string label) : base(label)
        {
        }

        public DropdownField(List<string> choices, int defaultIndex) : this(null, choices, defaultIndex)
        {
        }

        public DropdownField(string label, List<string> choices, int defaultIndex) : base(label)
        {
            this.choices = choices;
            index = defaultIndex;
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

    public class ProgressBar : VisualElement
    {
        public string title { get; set; }
        public float lowValue { get; set; }
        public float highValue { get; set; } = 100f;
        public float value { get; set; }
    }

    public class Image : VisualElement
    {
        public Texture image { get; set; }
        public Sprite sprite { get; set; }
        public ScaleMode scaleMode { get; set; } = ScaleMode.ScaleToFit;
        public Color tintColor { get; set; } = Color.white;
    }

    public enum ScaleMode
    {
        StretchToFill,
        ScaleAndCrop,
        ScaleToFit
    }

    public class Foldout : VisualElement
    {
        private readonly VisualElement _content = new() { name = "unity-content" };

        public Foldout() => hierarchy.Add(_content);

        public string text { get; set; }
        public bool value { get; set; } = true;
        public override VisualElement contentContainer => _content;

        internal override bool ShowsChild(VisualElement child) => value || child != _content;
    }

    public class GroupBox : VisualElement
    {
        public string text { get; set; }
    }
}
