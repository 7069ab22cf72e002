/*
 * Maps a partwise MusicXML document onto objects for XmlSerializer. The root holds title data,
 * credits, a part list that names each part, and the parts themselves, each one a list of
 * measures. PartPartwise.Id and PartListPart.Id carry the same MusicXML id, which is how a part
 * pairs with its name, but this code does not pair them itself. Inside a measure, every music
 * element lands in one ordered Children list, so a consumer walks that list in document order.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Veldetro.Core.Xml.MusicXml.Generated
{
    /// <summary>The root of a partwise MusicXML document (&lt;score-partwise&gt;).</summary>
    [XmlRoot("score-partwise")]
    public class ScorePartwise
    {
        [XmlElement("work")]
        public Work Work { get; set; }

        [XmlElement("movement-number")]
        public string MovementNumber { get; set; }

        [XmlElement("movement-title")]
        public string MovementTitle { get; set; }

        [XmlElement("identification")]
        public Identification Identification { get; set; }

        /// <summary>
        /// XmlElement on a list maps repeated &lt;credit&gt; elements sitting directly under the
        /// root, with no wrapper element. The initializer leaves an empty list when none appear.
        /// </summary>
        [XmlElement("credit")]
        public List<Credit> Credit { get; set; } = new();

        [XmlElement("part-list")]
        public PartList PartList { get; set; }

        /// <summary>
        /// Each &lt;part&gt; becomes one item in document order; the same initializer rule gives an
        /// empty list for a score with no parts.
        /// </summary>
        [XmlElement("part")]
        public List<PartPartwise> Part { get; set; } = new();
    }

    public class Work
    {
        [XmlElement("work-title")]
        public string WorkTitle { get; set; }
    }

    public class Identification
    {
        [XmlElement("creator")]
        public List<Creator> Creator { get; set; } = new();
    }

    /// <summary>&lt;creator type="composer"&gt;Name&lt;/creator&gt;</summary>
    public class Creator
    {
        /// <summary>
        /// The type attribute tells creator roles apart; a creator without it leaves Type null.
        /// </summary>
        [XmlAttribute("type")]
        public string Type { get; set; }

        [XmlText]
        public string Value { get; set; }
    }

    public class Credit
    {
        /// <summary>
        /// credit-type and credit-words may repeat inside one credit, and each occurrence becomes
        /// one list item in order.
        /// </summary>
        [XmlElement("credit-type")]
        public List<string> CreditType { get; set; } = new();

        [XmlElement("credit-words")]
        public List<FormattedText> CreditWords { get; set; } = new();
    }

    public class PartList
    {
        [XmlElement("score-part")]
        public List<PartListPart> ScorePart { get; set; } = new();
    }

    /// <summary>A &lt;score-part&gt; of the part list: the name of a part.</summary>
    public class PartListPart
    {
        [XmlAttribute("id")]
        public string Id { get; set; }

        [XmlElement("part-name")]
        public string PartName { get; set; }
    }

    /// <summary>A &lt;part&gt; of a partwise score: its measures in order.</summary>
    public class PartPartwise
    {
        [XmlAttribute("id")]
        public string Id { get; set; }

        [XmlElement("measure")]
        public List<MeasurePartwise> Measure { get; set; } = new();
    }

    /// <summary>
    /// A &lt;measure&gt; of a part. <see cref="Children"/> keeps the music data in document order; an element that
    /// is not mapped here is kept as an <see cref="System.Xml.XmlElement"/> so the converter can reject it.
    /// </summary>
    public class MeasurePartwise
    {
        /// <summary>
        /// XmlSerializer calls this setter only when the attribute is present, so Implicit stays
        /// null when it is absent. implicit="yes" sets true and "no" sets false, and serializing
        /// writes "no" for both null and false.
        /// </summary>
        [XmlAttribute("implicit")]
        public YesNo ImplicitXml { get => this.Implicit == true ? YesNo.Yes : YesNo.No; set => this.Implicit = value == YesNo.Yes; }

        [XmlIgnore]
        public bool? Implicit { get; set; }

        /// <summary>
        /// Uses the same mapping as ImplicitXml, so an absent attribute keeps NonControlling null.
        /// </summary>
        [XmlAttribute("non-controlling")]
        public YesNo NonControllingXml { get => this.NonControlling == true ? YesNo.Yes : YesNo.No; set => this.NonControlling = value == YesNo.Yes; }

        [XmlIgnore]
        public bool? NonControlling { get; set; }

        /// <summary>
        /// Each XmlElement maps one element name to the type it deserializes into, for example
        /// &lt;backup&gt; becomes a Backup in Children. Keeping one list rather than a list per
        /// type is what keeps notes, backups and forwards interleaved as written.
        /// </summary>
        [XmlElement("note", typeof(Note))]
        [XmlElement("backup", typeof(Backup))]
        [XmlElement("forward", typeof(Forward))]
        [XmlElement("direction", typeof(Direction))]
        [XmlElement("attributes", typeof(Attributes))]
        [XmlElement("harmony", typeof(Harmony))]
        [XmlElement("figured-bass", typeof(FiguredBass))]
        [XmlElement("print", typeof(Print))]
        [XmlElement("sound", typeof(Sound))]
        [XmlElement("barline", typeof(Barline))]
        [XmlElement("bookmark", typeof(Bookmark))]
        [XmlAnyElement]
        public List<object> Children { get; set; } = new();
    }
}
