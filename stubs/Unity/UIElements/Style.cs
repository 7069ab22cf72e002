// Stand-in for UIElements styles: inline style values as set by code or a UXML style attribute, and the resolved values
// read back (no USS is applied; widths come from the inline style, the parent or the screen).
using System;
using System.Globalization;

namespace UnityEngine.UIElements
{
    public enum StyleKeyword
    {
        Undefined,
        Null,
        Auto,
        None,
        Initial
    }

    public enum DisplayStyle
    {
        Flex,
        None
    }

    public enum Visibility
    {
        Visible,
        Hidden
    }

    public enum FlexDirection
    {
        Column,
        ColumnReverse,
        Row,
        RowReverse
    }

    public enum Wrap
    {
        NoWrap,
        Wrap,
        WrapReverse
    }

    public enum Align
    {
        Auto,
        FlexStart,
        Center,
        FlexEnd,
        Stretch
    }

    public enum Justify
    {
        FlexStart,
        Center,
        FlexEnd,
        SpaceBetween,
        SpaceAround,
        SpaceEvenly
    }

    public enum Position
    {
        Relative,
        Absolute
    }

    public enum LengthUnit
    {
        Pixel,
        Percent
    }

    public struct Length : IEquatable<Length>
    {
        public Length(float value, LengthUnit unit = LengthUnit.Pixel)
        {
            this.value = value;
            this.unit = unit;
        }

        public float value { get; set; }
        public LengthUnit unit { get; set; }

        public static Length Percent(float value) => new(value, LengthUnit.Percent);

        public static implicit operator Length(float value) => new(value);

        public bool Equals(Length other) => value == other.value && unit == other.unit;
        public override bool Equals(object obj) => obj is Length l && Equals(l);
        public override int GetHashCode() => HashCode.Combine(value, unit);
        public static bool operator ==(Length a, Length b) => a.Equals(b);
        public static bool operator !=(Length a, Length b) => !a.Equals(b);

        public override string ToString() =>
            value.ToString(CultureInfo.InvariantCulture) + (unit == LengthUnit.Percent ? "%" : "px");
    }

    public struct StyleLength : IEquatable<StyleLength>
    {
        public StyleLength(Length v)
        {
            value = v;
            keyword = StyleKeyword.Undefined;
        }

        public StyleLength(StyleKeyword keyword)
        {
            value = default;
            this.keyword = keyword;
        }

        public Length value { get; set; }
        public StyleKeyword keyword { get; set; }

        public static implicit operator StyleLength(float v) => new(new Length(v));
        public static implicit operator StyleLength(Length v) => new(v);
        public static implicit operator StyleLength(StyleKeyword keyword) => new(keyword);

        public bool Equals(StyleLength other) => keyword == other.keyword && value == other.value;
        public override bool Equals(object obj) => obj is StyleLength l && Equals(l);
        public override int GetHashCode() => HashCode.Combine(value, keyword);
        public static bool operator ==(StyleLength a, StyleLength b) => a.Equals(b);
        public static bool operator !=(StyleLength a, StyleLength b) => !a.Equals(b);
        public override string ToString() => keyword == StyleKeyword.Undefined ? value.ToString() : keyword.ToString();
    }

    public struct StyleFloat : IEquatable<StyleFloat>
    {
        public StyleFloat(float v)
        {
            value = v;
            keyword = StyleKeyword.Undefined;
        }

        public StyleFloat(StyleKeyword keyword)
        {
            value = 0;
            this.keyword = keyword;
        }

        public float value { get; set; }
        public StyleKeyword keyword { get; set; }

        public static implicit operator StyleFloat(float v) => new(v);
        public static implicit operator StyleFloat(StyleKeyword keyword) => new(keyword);

        public bool Equals(StyleFloat other) => keyword == other.keyword && value == other.value;
        public override bool Equals(object obj) => obj is StyleFloat f && Equals(f);
        public override int GetHashCode() => HashCode.Combine(value, keyword);
        public static bool operator ==(StyleFloat a, StyleFloat b) => a.Equals(b);
        public static bool operator !=(StyleFloat a, StyleFloat b) => !a.Equals(b);
    }

    public struct StyleEnum<T> : IEquatable<StyleEnum<T>> where T : struct, IConvertible
    {
        public StyleEnum(T v)
        {
            value = v;
            keyword = StyleKeyword.Undefined;
        }

        public StyleEnum(StyleKeyword keyword)
        {
            value = default;
            this.keyword = keyword;
        }

        public T value { get; set; }
        public StyleKeyword keyword { get; set; }

        public static implicit operator StyleEnum<T>(T v) => new(v);
        public static implicit operator StyleEnum<T>(StyleKeyword keyword) => new(keyword);

        public bool Equals(StyleEnum<T> other) => keyword == other.keyword && value.Equals(other.value);
        public override bool Equals(object obj) => obj is StyleEnum<T> e && Equals(e);
        public override int GetHashCode() => HashCode.Combine(value, keyword);
        public static bool operator ==(StyleEnum<T> a, StyleEnum<T> b) => a.Equals(b);
        public static bool operator !=(StyleEnum<T> a, StyleEnum<T> b) => !a.Equals(b);
        public override string ToString() => keyword == StyleKeyword.Undefined ? value.ToString() : keyword.ToString();
    }

    public struct Background
    {
        public Texture2D texture { get; set; }
    }

    public struct StyleBackground
    {
        public StyleBackground(Background v)
        {
            value = v;
            keyword = StyleKeyword.Undefined;
        }

        public StyleBackground(StyleKeyword keyword)
        {
            value = default;
            this.keyword = keyword;
        }

        public Background value { get; set; }
        public StyleKeyword keyword { get; set; }

        public static implicit operator StyleBackground(Background v) => new(v);
        public static implicit operator StyleBackground(Texture2D v) => new(new Background { texture = v });
        public static implicit operator StyleBackground(StyleKeyword keyword) => new(keyword);
    }

    /// <summary>the inline style of an element; unset values have the keyword Null</summary>
    public sealed class InlineStyle
    {
        public StyleEnum<DisplayStyle> display { get; set; } = StyleKeyword.Null;
        public StyleEnum<Visibility> visibility { get; set; } = StyleKeyword.Null;
        public StyleEnum<Position> position { get; set; } = StyleKeyword.Null;
        public StyleEnum<FlexDirection> flexDirection { get; set; } = StyleKeyword.Null;
        public StyleEnum<Wrap> flexWrap { get; set; } = StyleKeyword.Null;
        public StyleEnum<Align> alignItems { get; set; } = StyleKeyword.Null;
        public StyleEnum<Justify> justifyContent { get; set; } = StyleKeyword.Null;
        public StyleFloat flexGrow { get; set; } = StyleKeyword.Null;
        public StyleFloat flexShrink { get; set; } = StyleKeyword.Null;
        public StyleLength width { get; set; } = StyleKeyword.Null;
        public StyleLength height { get; set; } = StyleKeyword.Null;
        public StyleLength left { get; set; } = StyleKeyword.Null;
        public StyleLength top { get; set; } = StyleKeyword.Null;
        public StyleLength right { get; set; } = StyleKeyword.Null;
        public StyleLength bottom { get; set; } = StyleKeyword.Null;
        public StyleLength marginLeft { get; set; } = StyleKeyword.Null;
        public StyleLength marginTop { get; set; } = StyleKeyword.Null;
        public StyleLength marginRight { get; set; } = StyleKeyword.Null;
        public StyleLength marginBottom { get; set; } = StyleKeyword.Null;
        public StyleLength paddingLeft { get; set; } = StyleKeyword.Null;
        public StyleLength paddingRight { get; set; } = StyleKeyword.Null;
        public StyleBackground backgroundImage { get; set; } = StyleKeyword.Null;

        /// <summary>applies a UXML style attribute ("display: none; width: 50%") as far as the stand-in keeps it</summary>
        internal void Parse(string css)
        {
            foreach (var decl in css.Split(';', StringSplitOptions.RemoveEmptyEntries))
            {
                var parts = decl.Split(':', 2);
                if (parts.Length != 2)
                    continue;
                var (prop, val) = (parts[0].Trim(), parts[1].Trim());
                switch (prop)
                {
                    case "display":
                        display = val == "none" ? DisplayStyle.None : DisplayStyle.Flex;
                        break;
                    case "visibility":
                        visibility = val == "hidden" ? Visibility.Hidden : Visibility.Visible;
                        break;
                    case "width" when TryLength(val, out var w):
                        width = w;
                        break;
                    case "height" when TryLength(val, out var h):
                        height = h;
                        break;
                }
            }
        }

        private static bool TryLength(string val, out Length length)
        {
            var percent = val.EndsWith("%");
            var ok = float.TryParse(val.TrimEnd('%').Replace("px", ""), NumberStyles.Float, CultureInfo.InvariantCulture,
                out var v);
            length = new Length(v, percent ? LengthUnit.Percent : LengthUnit.Pixel);
            return ok;
        }
    }

    /// <summary>the values an element ends up with: its inline style, else the default; sizes from the parent chain</summary>
    public sealed class ResolvedStyle
    {
        private readonly VisualElement _owner;

        internal ResolvedStyle(VisualElement owner) => _owner = owner;

        private InlineStyle Style => _owner.style;

        public DisplayStyle display => Style.display.keyword == StyleKeyword.Undefined ? Style.display.value : DisplayStyle.Flex;

        public Visibility visibility => Style.visibility.keyword == StyleKeyword.Undefined
            ? Style.visibility.value
            : _owner.parent?.resolvedStyle.visibility ?? Visibility.Visible;

        public float marginLeft => Pixels(Style.marginLeft);
        public float marginRight => Pixels(Style.marginRight);
        public float paddingLeft => Pixels(Style.paddingLeft);
        public float paddingRight => Pixels(Style.paddingRight);

        /// <summary>the inline width, else the width left by the parent (the screen for a panel's root); 0 when not shown</summary>
        public float width
        {
            get
            {
                if (_owner.panel == null || display == DisplayStyle.None)
                    return 0f;
                var available = _owner.parent == null
                    ? Screen.width * 96f / Screen.dpi
                    : _owner.parent.resolvedStyle.width - _owner.parent.resolvedStyle.paddingLeft -
                      _owner.parent.resolvedStyle.paddingRight;
                var w = Style.width;
                if (w.keyword == StyleKeyword.Undefined)
                    return w.value.unit == LengthUnit.Percent ? available * w.value.value / 100f : w.value.value;
                return Math.Max(0f, available - marginLeft - marginRight);
            }
        }

        /// <summary>the inline height (or a percentage of the parent's); the stand-in does not stack up content heights</summary>
        public float height
        {
            get
            {
                if (_owner.panel == null || display == DisplayStyle.None)
                    return 0f;
                var h = Style.height;
                if (h.keyword != StyleKeyword.Undefined)
                    return _owner.parent == null ? Screen.height * 96f / Screen.dpi : 0f;
                return h.value.unit == LengthUnit.Percent
                    ? (_owner.parent?.resolvedStyle.height ?? Screen.height * 96f / Screen.dpi) * h.value.value / 100f
                    : h.value.value;
            }
        }

        private static float Pixels(StyleLength l) =>
            l.keyword == StyleKeyword.Undefined && l.value.unit == LengthUnit.Pixel ? l.value.value : 0f;
    }
}
