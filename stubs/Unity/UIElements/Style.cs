// Stand-in for UIElements styles: inline style values as set by code, and the resolved values read back (no USS is
// applied; widths come from the inline style, the parent or the screen).
using System;
using System.Globalization;

namespace UnityEngine.UIElements
{
    public enum StyleKeyword
    {
        Undefined,
        Null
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
        Row
    }

    public enum Wrap
    {
        NoWrap
    }

    public enum Align
    {
        FlexEnd,
        Stretch
    }

    public enum Justify
    {
        Center
    }

    /// <summary>
    /// Holds pixels only, whereas Unity's Length also carries a unit that can be a percentage.
    /// </summary>
    public struct Length : IEquatable<Length>
    {
        public Length(float value) => this.value = value;

        public float value { get; set; }

        public bool Equals(Length other) => value == other.value;
        public override bool Equals(object obj) => obj is Length l && Equals(l);
        public override int GetHashCode() => value.GetHashCode();
        public static bool operator ==(Length a, Length b) => a.Equals(b);
        public static bool operator !=(Length a, Length b) => !a.Equals(b);

        public override string ToString() =>
            value.ToString(CultureInfo.InvariantCulture) + "px";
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
        public static implicit operator StyleLength(StyleKeyword keyword) => new(keyword);

        public bool Equals(StyleLength other) => keyword == other.keyword && value == other.value;
        public override bool Equals(object obj) => obj is StyleLength l && Equals(l);
        public override int GetHashCode() => HashCode.Combine(value, keyword);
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

        public static implicit operator StyleBackground(Texture2D v) => new(new Background { texture = v });
        public static implicit operator StyleBackground(StyleKeyword keyword) => new(keyword);
    }

    /// <summary>the inline style of an element; unset values have the keyword Null</summary>
    public sealed class InlineStyle
    {
        public StyleEnum<DisplayStyle> display { get; set; } = StyleKeyword.Null;
        public StyleEnum<Visibility> visibility { get; set; } = StyleKeyword.Null;
        public StyleEnum<FlexDirection> flexDirection { get; set; } = StyleKeyword.Null;
        public StyleEnum<Wrap> flexWrap { get; set; } = StyleKeyword.Null;
        public StyleEnum<Align> alignItems { get; set; } = StyleKeyword.Null;
        public StyleEnum<Justify> justifyContent { get; set; } = StyleKeyword.Null;
        public StyleFloat flexGrow { get; set; } = StyleKeyword.Null;
        public StyleFloat flexShrink { get; set; } = StyleKeyword.Null;
        public StyleLength width { get; set; } = StyleKeyword.Null;
        public StyleLength left { get; set; } = StyleKeyword.Null;
        public StyleLength marginLeft { get; set; } = StyleKeyword.Null;
        public StyleLength marginTop { get; set; } = StyleKeyword.Null;
        public StyleLength marginRight { get; set; } = StyleKeyword.Null;
        public StyleLength marginBottom { get; set; } = StyleKeyword.Null;
        public StyleLength paddingLeft { get; set; } = StyleKeyword.Null;
        public StyleLength paddingRight { get; set; } = StyleKeyword.Null;
        public StyleBackground backgroundImage { get; set; } = StyleKeyword.Null;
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
                // Computed on each read from inline styles, the parent chain and the screen,
                // whereas Unity reports the width its layout pass produced, which is NaN until
                // that pass has run.
                if (_owner.panel == null || display == DisplayStyle.None)
                    return 0f;
                var available = _owner.parent == null
                    ? Screen.width * 96f / Screen.dpi
                    : _owner.parent.resolvedStyle.width - _owner.parent.resolvedStyle.paddingLeft -
                      _owner.parent.resolvedStyle.paddingRight;
                var w = Style.width;
                if (w.keyword == StyleKeyword.Undefined)
                    return w.value.value;
                // Without an inline width the element fills its parent's width less its own
                // margins, whereas in Unity the width also depends on flex direction, alignment
                // and content.
                return Math.Max(0f, available - marginLeft - marginRight);
            }
        }

        private static float Pixels(StyleLength l) =>
            l.keyword == StyleKeyword.Undefined ? l.value.value : 0f;
    }
}
