/*
 * Drives a draggable slider made of a bar, a knob and a label, with subclasses converting between
 * a value and its fraction of the bar width. A press handled on the knob whose target is the knob
 * or the label starts a drag. Each pointer move turns the pointer's x into a fraction, maps it to
 * a value, clamps it to Min..Max and redraws the knob and label. OnValueChanged fires with false
 * for each change during a drag and with true once on release. SliderIntController supplies a
 * linear integer mapping.
 */
using System;
using IZ.Core.Contexts;
using Lib.Behaviours;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UIElements;

namespace Components.Sliders
{
    public abstract class SliderController<TValue> : TuneUiController
        where TValue : struct, IComparable, IFormattable, IConvertible
    {
        #region fields

        /// <summary>
        /// Added to the knob and label when a drag starts and removed on release.
        /// </summary>
        public const string DraggingClass = "dragging";

        private readonly VisualElement _bar;
        private readonly VisualElement _knob;
        private readonly Label _label;

        private bool _isDragging;
        private string _units;
        private TValue _value;
        private TValue _min;
        private TValue _max;

        #endregion

        #region properties

        // abstract external props

        protected abstract TValue GetValue(float percent);
        /// <summary>
        /// GetValue receives a fraction already clamped to 0..1, and GetPercentage's result scales
        /// the bar width to place the knob.
        /// </summary>
        protected abstract float GetPercentage(TValue value);

        public string Units
        {
            get => _units;
            set
            {
                _units = value;
                SetLabelText(_value);
            }
        }

        public TValue Value
        {
            get => _value;
            // The field is assigned first, then UpdateValue runs with equality checks off, so the
            // value is still clamped and the label and knob redrawn.
            set => UpdateValue(_value = value, false);
        }

        public TValue Min
        {
            get => _min;
            // Changing a bound re-clamps and redraws the current value.
            set
            {
                _min = value;
                UpdateValue(_value, false);
            }
        }

        public TValue Max
        {
            get => _max;
            set
            {
                _max = value;
                UpdateValue(_value, false);
            }
        }

        private TValue Constrain(TValue val)
        {
            // Min is tested before Max, so if Min exceeds Max the result is Max.
            if (val.CompareTo(Min) < 0) val = Min;
            if (val.CompareTo(Max) > 0) val = Max;
            return val;
        }

        private bool IsDragTarget(IEventHandler eh)
            => eh == _knob
               || eh == _label;



        #endregion

        #region UI Events

        /// <summary>
        /// The bool is true only for the event raised on pointer release.
        /// </summary>
        public UnityEvent<TValue, bool> OnValueChanged = new UnityEvent<TValue, bool>();

        private void OnPointerDown(PointerDownEvent evt)
        {
            if (IsDragTarget(evt.target))
            {
                _isDragging = true;
                // Capturing keeps move and up events reaching the knob's handlers after the
                // pointer leaves it.
                _knob.CapturePointer(evt.pointerId);
                evt.StopPropagation();
                _knob.AddToClassList(DraggingClass);
                _label.AddToClassList(DraggingClass);
            }
        }

        private void OnPointerUp(PointerUpEvent evt)
        {
            if (!_isDragging) return;

            _isDragging = false;
            _knob.ReleasePointer(evt.pointerId);
            evt.StopPropagation();
            _knob.RemoveFromClassList(DraggingClass);
            _label.RemoveFromClassList(DraggingClass);
            // Fires on release with the final value even if no move changed it.
            OnValueChanged.Invoke(_value, true);
        }

        private void OnPointerMove(PointerMoveEvent evt)
        {
            if (!_isDragging) return;

            var pos = _bar.WorldToLocal(evt.position);
            var width = _bar.resolvedStyle.width;
            // For example, with a width of 200, an x of 250 gives 1 and an x of -10 gives 0.
            var newpercent = Mathf.Clamp(pos.x, 0f, width) / width;
            // Equality checking is on here, so moves that produce the current value raise no
            // event.
            bool changed = UpdateValue(GetValue(newpercent));
            if (changed)
            {
                OnValueChanged.Invoke(_value, false);
            }

            evt.StopPropagation();
        }

        #endregion

        #region UI Rendering

        private bool UpdateValue(TValue newValue, bool checkEquality = true)
        {
            newValue = Constrain(newValue);
            if (checkEquality && newValue.Equals(_value)) return false;
            _value = newValue;

            // Before the bar is laid out its width is 0, so drawing is retried on the scheduler
            // until the width is positive. The value is stored and true is returned right away.
            if (_bar.resolvedStyle.width <= 0.0f)
            {
                _ = _bar.schedule.Execute(() =>
                {
                    if (_bar.resolvedStyle.width > 0.0f)
                    {
                        UpdateValue(newValue, false);
                    }
                }).Until(() => _bar.resolvedStyle.width > 0.0f);
            }
            else
            {
                SetLabelText(_value);
                SetKnobPosition(_value);
            }

            return true;
        }

        private void SetLabelText(TValue newValue)
        {
            // Units, when set, are appended inside a sup tag after the value.
            _label.text = newValue + (Units==null ? "" : "<sup>"+Units+"</sup>");
        }

        private void SetKnobPosition(TValue newValue)
        {
            var percent = GetPercentage(newValue);
            // For example, a width of 200 and a fraction of 0.25 place the knob 50 from the left.
            _knob.style.left = _bar.resolvedStyle.width * percent;
        }

        #endregion

        #region lifecycle tied into TuningFork

        protected SliderController(
            IZContext context,
            VisualElement root)
            : base(context, root)
        {
            // The bar, knob and label are looked up by name here only and kept for the
            // controller's lifetime.
            _bar = this.Q<VisualElement>("bar");
            _knob = this.Q<VisualElement>("knob");
            _label = this.Q<Label>("label");

            _knob.RegisterCallback<PointerDownEvent>(OnPointerDown);
            _knob.RegisterCallback<PointerUpEvent>(OnPointerUp);
            _knob.RegisterCallback<PointerMoveEvent>(OnPointerMove);
        }

        public override void Dispose()
        {
            base.Dispose();

            // Removes the same three handlers the constructor registered.
            _knob.UnregisterCallback<PointerDownEvent>(OnPointerDown);
            _knob.UnregisterCallback<PointerUpEvent>(OnPointerUp);
            _knob.UnregisterCallback<PointerMoveEvent>(OnPointerMove);
        }

        #endregion
    }

    public class SliderIntController : SliderController<int>
    {
        private int Range => Max - Min;

        public SliderIntController(IZContext context, VisualElement root, int? min = null, int? max = null,
            string units = null)
            : base(context, root)
        {
            // Min is assigned while Max is still 0, so the value is first clamped against an
            // interim range. For example, a min of 10 gives a value of 0 after Min is set and 10
            // after Max is set.
            Min = min ?? 0;
            Max = max ?? 100;
            Units = units;
        }

        /// <summary>
        /// The cast truncates. For example, with Min 0 and Max 100, a fraction of 0.257 yields 25.
        /// </summary>
        protected override int GetValue(float percent) => (int)(percent * Range + Min);

        /// <summary>
        /// The float cast avoids integer division. For example, 25 with Min 0 and Range 100 gives
        /// 0.25.
        /// </summary>
        protected override float GetPercentage(int value) => (value - (float)Min) / Range;
    }
}
