/*
 * Maps a MusicXML chord symbol onto classes that XmlSerializer fills by the element and attribute
 * names on each property. It holds the root step with its alteration, the chord kind with an
 * optional display text, an optional bass note, and any number of degree elements that change
 * single chord tones.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Veldetro.Core.Xml.MusicXml.Generated
{
    /// <summary>A chord symbol: root, kind, bass and altered degrees.</summary>
    public class Harmony
    {
        [XmlElement("root")]
        public Root Root { get; set; }

        [XmlElement("kind")]
        public Kind Kind { get; set; }

        [XmlElement("bass")]
        public Bass Bass { get; set; }

        /// <summary>
        /// Each degree element becomes one entry, in document order; with none, the list stays
        /// empty.
        /// </summary>
        [XmlElement("degree")]
        public List<Degree> Degree { get; set; } = new();

        public override string ToString() => $"{this.Root?.RootStep}{this.Root?.RootAlter} {this.Kind?.Value}";
    }

    public class Root
    {
        [XmlElement("root-step")]
        public XmlValue<string> RootStep { get; set; }

        [XmlElement("root-alter")]
        public XmlValue<decimal> RootAlter { get; set; }
    }

    public class Bass
    {
        [XmlElement("bass-step")]
        public XmlValue<string> BassStep { get; set; }

        [XmlElement("bass-alter")]
        public XmlValue<decimal> BassAlter { get; set; }
    }

    public class Kind
    {
        /// <summary>
        /// Holds the text to show for the kind (for example a symbol), while Value holds the kind
        /// itself as the element's text content.
        /// </summary>
        [XmlAttribute("text")]
        public string Text { get; set; }

        [XmlText]
        public string Value { get; set; }
    }

    public class Degree
    {
        [XmlElement("degree-value")]
        public XmlValue<int> DegreeValue { get; set; }

        [XmlElement("degree-alter")]
        public XmlValue<decimal> DegreeAlter { get; set; }

        /// <summary>add, alter or subtract.</summary>
        [XmlElement("degree-type")]
        public XmlValue<string> DegreeType { get; set; }
    }
}
