/*
 * Maps MusicXML's <barline> and several measure-level elements (print, backup, forward, bookmark
 * and sound) onto classes for XmlSerializer. Optional numeric and yes/no attributes follow the
 * same pairing: a nullable that stays null when the attribute is absent, behind an ...Xml property
 * that the serializer uses.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Veldetro.Core.Xml.MusicXml.Generated
{
    public class Barline
    {
        /// <summary>right (default), left or middle.</summary>
        [XmlAttribute("location")]
        public string Location { get; set; }

        /// <summary>
        /// These attribute forms are kept apart from the &lt;segno&gt; and &lt;coda&gt; elements
        /// below, which share their names.
        /// </summary>
        [XmlAttribute("segno")]
        public string SegnoAttribute { get; set; }

        [XmlAttribute("coda")]
        public string CodaAttribute { get; set; }

        [XmlElement("bar-style")]
        public XmlValue<string> BarStyle { get; set; }

        [XmlElement("footnote")]
        public Empty Footnote { get; set; }

        [XmlElement("wavy-line")]
        public Empty WavyLine { get; set; }

        [XmlElement("segno")]
        public Segno Segno { get; set; }

        [XmlElement("coda")]
        public Coda Coda { get; set; }

        /// <summary>
        /// A list, because a barline may carry more than one fermata.
        /// </summary>
        [XmlElement("fermata")]
        public List<Fermata> Fermata { get; set; } = new();

        [XmlElement("ending")]
        public Ending Ending { get; set; }

        /// <summary>
        /// A forward direction opens a repeated section, and a backward direction closes it.
        /// </summary>
        [XmlElement("repeat")]
        public Repeat Repeat { get; set; }
    }

    public class Repeat
    {
        /// <summary>forward or backward.</summary>
        [XmlAttribute("direction")]
        public string Direction { get; set; }

        /// <summary>
        /// How many times the repeat is played; null when the attribute is absent, and written back
        /// as 0.
        /// </summary>
        [XmlAttribute("times")]
        public uint TimesXml { get => this.Times ?? 0; set => this.Times = value; }

        [XmlIgnore]
        public uint? Times { get; set; }

        /// <summary>
        /// Only "yes" reads as true; an absent attribute leaves null.
        /// </summary>
        [XmlAttribute("after-jump")]
        public YesNo AfterJumpXml { get => this.AfterJump == true ? YesNo.Yes : YesNo.No; set => this.AfterJump = value == YesNo.Yes; }

        [XmlIgnore]
        public bool? AfterJump { get; set; }

        [XmlAttribute("winged")]
        public string Winged { get; set; }
    }

    public class Ending
    {
        /// <summary>One or more ending numbers, separated by commas ("1, 2").</summary>
        [XmlAttribute("number")]
        public string Number { get; set; }

        /// <summary>start, stop or discontinue.</summary>
        [XmlAttribute("type")]
        public string Type { get; set; }
    }

    public class Print
    {
        /// <summary>
        /// Yes/no page and system breaks; an absent attribute leaves the nullable null, and null is
        /// written back as No.
        /// </summary>
        [XmlAttribute("new-page")]
        public YesNo NewPageXml { get => this.NewPage == true ? YesNo.Yes : YesNo.No; set => this.NewPage = value == YesNo.Yes; }

        [XmlIgnore]
        public bool? NewPage { get; set; }

        [XmlAttribute("new-system")]
        public YesNo NewSystemXml { get => this.NewSystem == true ? YesNo.Yes : YesNo.No; set => this.NewSystem = value == YesNo.Yes; }

        [XmlIgnore]
        public bool? NewSystem { get; set; }
    }

    /// <summary>Moves the current time back by <see cref="Duration"/> divisions.</summary>
    public class Backup
    {
        /// <summary>
        /// With 4 divisions per quarter, a duration of 16 moves back a full 4/4 measure, for
        /// example to start a second voice.
        /// </summary>
        [XmlElement("duration")]
        public XmlValue<decimal> Duration { get; set; }
    }

    /// <summary>Moves the current time forward by <see cref="Duration"/> divisions.</summary>
    public class Forward
    {
        [XmlElement("duration")]
        public XmlValue<decimal> Duration { get; set; }
    }

    /// <summary>
    /// Has no members, so the serializer keeps none of a figured-bass element's content.
    /// </summary>
    public class FiguredBass
    {
    }

    public class Bookmark
    {
        [XmlAttribute("id")]
        public string Id { get; set; }

        [XmlAttribute("name")]
        public string Name { get; set; }
    }

    /// <summary>Playback data: <see cref="Tempo"/> is in quarter notes per minute.</summary>
    public class Sound
    {
        /// <summary>
        /// A tempo of 120 means a quarter note lasts half a second; an absent attribute leaves
        /// null, which is written back as 0.
        /// </summary>
        [XmlAttribute("tempo")]
        public decimal TempoXml { get => this.Tempo ?? 0; set => this.Tempo = value; }

        [XmlIgnore]
        public decimal? Tempo { get; set; }
    }
}
