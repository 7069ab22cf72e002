/*
 * Holds the small value types shared by the generated MusicXML classes: the yes/no attribute enum,
 * a wrapper for text-only elements, a marker for empty elements, and formatted text whose optional
 * numeric attributes go through nullable shadow properties.
 */
using System.Xml.Serialization;

namespace Veldetro.Core.Xml.MusicXml.Generated
{
    /// <summary>MusicXML yes-no attribute values.</summary>
    public enum YesNo
    {
        /// <summary>
        /// XmlEnum maps the members to the lowercase text yes and no; any other attribute text
        /// makes XmlSerializer fail the whole read.
        /// </summary>
        [XmlEnum("no")] No,
        [XmlEnum("yes")] Yes,
    }

    /// <summary>An element that holds only a text value (e.g. &lt;staff&gt;2&lt;/staff&gt;).</summary>
    public class XmlValue<T>
    {
        [XmlText]
        public T Value { get; set; }

        /// <summary>
        /// Interpolation prints &lt;staff&gt;2&lt;/staff&gt; as 2, and a null reference-type Value
        /// prints as an empty string.
        /// </summary>
        public override string ToString() => $"{this.Value}";
    }

    /// <summary>An element whose presence is its meaning (e.g. &lt;chord/&gt;, &lt;dot/&gt;).</summary>
    public class Empty
    {
    }

    /// <summary>Text with the MusicXML print-style and text-decoration attributes.</summary>
    public class FormattedText : IScoreSpanXml, IScoreFontXml
    {
        [XmlText]
        public string Value { get; set; }

        [XmlAttribute("color")]
        public string Color { get; set; }

        [XmlAttribute("font-weight")]
        public string FontWeight { get; set; }

        [XmlAttribute("font-style")]
        public string FontStyle { get; set; }

        [XmlAttribute("font-size")]
        public string FontSize { get; set; }

        /// <summary>
        /// Follows the same shadow pattern as the yes-no attributes of MeasurePartwise: an absent
        /// attribute leaves Overline null, overline="1" sets it to 1, and serializing an unset
        /// value writes 0.
        /// </summary>
        [XmlAttribute("overline")]
        public uint OverlineXml { get => this.Overline ?? 0; set => this.Overline = value; }

        [XmlIgnore]
        public uint? Overline { get; set; }

        /// <summary>
        /// Works like OverlineXml, so a missing underline attribute leaves Underline null.
        /// </summary>
        [XmlAttribute("underline")]
        public uint UnderlineXml { get => this.Underline ?? 0; set => this.Underline = value; }

        [XmlIgnore]
        public uint? Underline { get; set; }

        /// <summary>
        /// Works like OverlineXml, so a missing line-through attribute leaves LineThrough null.
        /// </summary>
        [XmlAttribute("line-through")]
        public uint LineThroughXml { get => this.LineThrough ?? 0; set => this.LineThrough = value; }

        [XmlIgnore]
        public uint? LineThrough { get; set; }

        /// <summary>
        /// Returns Value itself, which is null for an element with no text.
        /// </summary>
        public override string ToString() => this.Value;
    }
}
