/*
 * Maps a MusicXML note and what it carries (pitch, unpitched or rest, duration, ties, dots, beams,
 * notations, lyrics) onto classes that XmlSerializer fills by the element and attribute names on
 * each property. Each optional attribute is split in two: a serialized ...Xml property whose
 * getter supplies a value when the other is unset, and an [XmlIgnore] nullable one that stays null
 * when the attribute is absent on reading. Repeated elements are lists created empty, so a missing
 * element gives an empty list. Tied, Slur, Glissando and Slide get their attributes from SlipXml
 * and TieSlurXml, while ornaments, technical marks and articulations are kept as raw XML elements.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace Veldetro.Core.Xml.MusicXml.Generated
{
    /// <summary>A note, chord note, rest or grace note.</summary>
    public class Note
    {
        [XmlAttribute("print-object")]
        public YesNo PrintObjectXml { get => this.PrintObject == false ? YesNo.No : YesNo.Yes; set => this.PrintObject = value == YesNo.Yes; }

        [XmlIgnore]
        public bool? PrintObject { get; set; }

        [XmlElement("grace")]
        public Grace Grace { get; set; }

        [XmlElement("cue")]
        public Empty Cue { get; set; }

        /// <summary>This note sounds with the previous one (same onset, no advance of time).</summary>
        [XmlElement("chord")]
        public Empty Chord { get; set; }

        /// <summary>
        /// MusicXML expects at most one of Pitch, Unpitched and Rest on a note. The serializer
        /// fills whichever of them occur and does not enforce this.
        /// </summary>
        [XmlElement("pitch")]
        public Pitch Pitch { get; set; }

        [XmlElement("unpitched")]
        public Unpitched Unpitched { get; set; }

        [XmlElement("rest")]
        public Rest Rest { get; set; }

        /// <summary>In divisions of a quarter note.</summary>
        [XmlElement("duration")]
        public XmlValue<decimal> Duration { get; set; }

        /// <summary>
        /// A note may end one tie and start the next, so it can carry two tie elements, one stop
        /// and one start.
        /// </summary>
        [XmlElement("tie")]
        public List<Tie> Tie { get; set; } = new();

        [XmlElement("voice")]
        public XmlValue<string> Voice { get; set; }

        [XmlElement("type")]
        public XmlValue<string> Type { get; set; }

        /// <summary>
        /// One entry per augmentation dot; the count of entries is the number of dots.
        /// </summary>
        [XmlElement("dot")]
        public List<Empty> Dot { get; set; } = new();

        [XmlElement("accidental")]
        public Accidental Accidental { get; set; }

        [XmlElement("time-modification")]
        public TimeModification TimeModification { get; set; }

        [XmlElement("stem")]
        public XmlValue<string> Stem { get; set; }

        [XmlElement("notehead")]
        public XmlValue<string> Notehead { get; set; }

        [XmlElement("staff")]
        public XmlValue<uint> Staff { get; set; }

        /// <summary>
        /// One entry per beam level on this note; a sixteenth inside a run, for example, carries
        /// levels 1 and 2.
        /// </summary>
        [XmlElement("beam")]
        public List<Beam> Beam { get; set; } = new();

        /// <summary>
        /// A note may hold several notations elements, each read separately.
        /// </summary>
        [XmlElement("notations")]
        public List<Notations> Notations { get; set; } = new();

        [XmlElement("lyric")]
        public List<Lyric> Lyric { get; set; } = new();

        /// <summary>
        /// A pitched note prints as step, alter and octave run together: C with alter 1 in octave 4
        /// gives C14, and with no alter it gives C4.
        /// </summary>
        public override string ToString() =>
            $"<note {(this.Rest != null ? "rest" : $"{this.Pitch?.Step}{this.Pitch?.Alter}{this.Pitch?.Octave}")} {this.Duration} v{this.Voice}>";
    }

    public class Grace
    {
        /// <summary>
        /// Unlike PrintObjectXml, null counts as no here: only an explicit true writes yes.
        /// </summary>
        [XmlAttribute("slash")]
        public YesNo SlashXml { get => this.Slash == true ? YesNo.Yes : YesNo.No; set => this.Slash = value == YesNo.Yes; }

        [XmlIgnore]
        public bool? Slash { get; set; }
    }

    public class Pitch
    {
        [XmlElement("step")]
        public string Step { get; set; }

        /// <summary>
        /// An absent alter leaves Alter null on reading. Because this property is a value type,
        /// writing always emits the element, with 0 when Alter is null.
        /// </summary>
        [XmlElement("alter")]
        public decimal AlterXml { get => this.Alter ?? 0; set => this.Alter = value; }

        [XmlIgnore]
        public decimal? Alter { get; set; }

        /// <summary>
        /// An absent octave element leaves 0.
        /// </summary>
        [XmlElement("octave")]
        public int Octave { get; set; }
    }

    /// <summary>A note of no definite pitch (percussion), placed on the staff at display-step/display-octave.</summary>
    public class Unpitched
    {
        [XmlElement("display-step")]
        public string DisplayStep { get; set; }

        [XmlElement("display-octave")]
        public int DisplayOctave { get; set; }
    }

    /// <summary>
    /// Reuses display-step and display-octave, which place a rest on the staff the same way as an
    /// unpitched note.
    /// </summary>
    public class Rest : Unpitched
    {
        /// <summary>A whole-measure rest.</summary>
        [XmlAttribute("measure")]
        public YesNo MeasureXml { get => this.Measure == true ? YesNo.Yes : YesNo.No; set => this.Measure = value == YesNo.Yes; }

        [XmlIgnore]
        public bool? Measure { get; set; }
    }

    /// <summary>The sounding tie (start/stop); <see cref="Tied"/> is its notation.</summary>
    public class Tie
    {
        /// <summary>
        /// start or stop.
        /// </summary>
        [XmlAttribute("type")]
        public string Type { get; set; }
    }

    public class Accidental
    {
        [XmlText]
        public string Value { get; set; }
    }

    public class TimeModification
    {
        /// <summary>
        /// The actual-notes are played in the time of normal-notes. A triplet of eighths has 3 and
        /// 2, so each note lasts 2/3 of its written value.
        /// </summary>
        [XmlElement("actual-notes")]
        public XmlValue<uint> ActualNotes { get; set; }

        [XmlElement("normal-notes")]
        public XmlValue<uint> NormalNotes { get; set; }

        [XmlElement("normal-type")]
        public XmlValue<string> NormalType { get; set; }

        [XmlElement("normal-dot")]
        public List<Empty> NormalDot { get; set; } = new();
    }

    /// <summary>begin, continue, end, forward hook or backward hook of beam <see cref="Number"/> (1 = eighth).</summary>
    public class Beam
    {
        /// <summary>
        /// A missing number attribute leaves Number null; writing an unset Number puts 0.
        /// </summary>
        [XmlAttribute("number")]
        public uint NumberXml { get => this.Number ?? 0; set => this.Number = value; }

        [XmlIgnore]
        public uint? Number { get; set; }

        [XmlText]
        public string Value { get; set; }
    }

    /// <summary>
    /// Every kind except arpeggiate is a list, because one notations element may hold several marks
    /// of the same kind.
    /// </summary>
    public class Notations
    {
        [XmlElement("tied")]
        public List<Tied> Tied { get; set; } = new();

        [XmlElement("slur")]
        public List<Slur> Slur { get; set; } = new();

        [XmlElement("tuplet")]
        public List<Tuplet> Tuplet { get; set; } = new();

        [XmlElement("glissando")]
        public List<Glissando> Glissando { get; set; } = new();

        [XmlElement("slide")]
        public List<Slide> Slide { get; set; } = new();

        /// <summary>
        /// These three groups share NotationGroup, so their marks come back as raw elements and not
        /// as typed objects.
        /// </summary>
        [XmlElement("ornaments")]
        public List<NotationGroup> Ornaments { get; set; } = new();

        [XmlElement("technical")]
        public List<NotationGroup> Technical { get; set; } = new();

        [XmlElement("articulations")]
        public List<NotationGroup> Articulations { get; set; } = new();

        [XmlElement("dynamics")]
        public List<Dynamics> Dynamics { get; set; } = new();

        [XmlElement("fermata")]
        public List<Fermata> Fermata { get; set; } = new();

        [XmlElement("arpeggiate")]
        public Empty Arpeggiate { get; set; }
    }

    /// <summary>
    /// &lt;ornaments&gt;, &lt;technical&gt; or &lt;articulations&gt;: each mark is an element named after it
    /// (trill-mark, fingering, staccato...), kept as it was read.
    /// </summary>
    public class NotationGroup
    {
        /// <summary>
        /// Collects every child element the class does not map. Since it maps none, all marks land
        /// here, each with its name, attributes and content.
        /// </summary>
        [XmlAnyElement]
        public List<XmlElement> Children { get; set; } = new();
    }

    /// <summary>A line between notes: start, stop or continue, with its number, color and line type.</summary>
    public abstract class SlipXml : ISlipXml
    {
        [XmlAttribute("type")]
        public string Type { get; set; }

        /// <summary>
        /// The number tells apart lines of the same kind that overlap, so that each stop can be
        /// paired with its start. An absent number reads as null and is written as 0.
        /// </summary>
        [XmlAttribute("number")]
        public uint NumberXml { get => this.Number ?? 0; set => this.Number = value; }

        [XmlIgnore]
        public uint? Number { get; set; }

        [XmlAttribute("color")]
        public string Color { get; set; }

        [XmlAttribute("line-type")]
        public string LineType { get; set; }
    }

    /// <summary>
    /// Adds the over/under attributes, so Tied and Slur meet ITieSlurXml while Glissando and Slide
    /// stay plain SlipXml.
    /// </summary>
    public abstract class TieSlurXml : SlipXml, ITieSlurXml
    {
        [XmlAttribute("orientation")]
        public string Orientation { get; set; }

        [XmlAttribute("placement")]
        public string Placement { get; set; }
    }

    /// <summary>
    /// Tied and Slur carry the same attributes; only their type tells them apart.
    /// </summary>
    public class Tied : TieSlurXml
    {
    }

    public class Slur : TieSlurXml
    {
    }

    public class Glissando : SlipXml
    {
    }

    public class Slide : SlipXml
    {
    }

    /// <summary>
    /// Describes the bracket and number drawn for a tuplet; the timing itself lies in the note's
    /// TimeModification.
    /// </summary>
    public class Tuplet
    {
        [XmlAttribute("type")]
        public string Type { get; set; }

        [XmlAttribute("number")]
        public uint NumberXml { get => this.Number ?? 0; set => this.Number = value; }

        [XmlIgnore]
        public uint? Number { get; set; }

        /// <summary>
        /// As with Grace.SlashXml, null is written as no.
        /// </summary>
        [XmlAttribute("bracket")]
        public YesNo BracketXml { get => this.Bracket == true ? YesNo.Yes : YesNo.No; set => this.Bracket = value == YesNo.Yes; }

        [XmlIgnore]
        public bool? Bracket { get; set; }

        /// <summary>actual, both or none.</summary>
        [XmlAttribute("show-number")]
        public string ShowNumber { get; set; }

        /// <summary>actual, both or none.</summary>
        [XmlAttribute("show-type")]
        public string ShowType { get; set; }

        /// <summary>
        /// What the bracket displays on each side, for example 3 eighths against 2 eighths.
        /// </summary>
        [XmlElement("tuplet-actual")]
        public TupletPortion TupletActual { get; set; }

        [XmlElement("tuplet-normal")]
        public TupletPortion TupletNormal { get; set; }
    }

    public class TupletPortion
    {
        [XmlElement("tuplet-number")]
        public XmlValue<uint> TupletNumber { get; set; }

        [XmlElement("tuplet-type")]
        public XmlValue<string> TupletType { get; set; }

        [XmlElement("tuplet-dot")]
        public List<Empty> TupletDot { get; set; } = new();
    }

    public class Fermata
    {
        /// <summary>upright or inverted.</summary>
        [XmlAttribute("type")]
        public string Type { get; set; }
    }

    /// <summary>
    /// The number attribute tells verses apart, so a note sung in two verses carries two Lyric
    /// entries.
    /// </summary>
    public class Lyric
    {
        [XmlAttribute("number")]
        public string Number { get; set; }

        [XmlAttribute("name")]
        public string Name { get; set; }

        [XmlAttribute("placement")]
        public string Placement { get; set; }

        /// <summary>
        /// Same rule as Note.PrintObjectXml: an absent value is written as yes.
        /// </summary>
        [XmlAttribute("print-object")]
        public YesNo PrintObjectXml { get => this.PrintObject == false ? YesNo.No : YesNo.Yes; set => this.PrintObject = value == YesNo.Yes; }

        [XmlIgnore]
        public bool? PrintObject { get; set; }

        [XmlAttribute("time-only")]
        public string TimeOnly { get; set; }

        /// <summary>single, begin, middle or end.</summary>
        [XmlElement("syllabic")]
        public XmlValue<string> Syllabic { get; set; }

        [XmlElement("text")]
        public FormattedText Text { get; set; }

        /// <summary>
        /// Joins two syllables sung on one note; Value is the symbol shown between them.
        /// </summary>
        [XmlElement("elision")]
        public Elision Elision { get; set; }

        /// <summary>
        /// A melisma line drawn after the syllable.
        /// </summary>
        [XmlElement("extend")]
        public Extend Extend { get; set; }

        [XmlElement("laughing")]
        public Empty Laughing { get; set; }

        [XmlElement("humming")]
        public Empty Humming { get; set; }
    }

    public class Elision
    {
        [XmlText]
        public string Value { get; set; }

        /// <summary>
        /// Names a SMuFL glyph to draw in place of the text.
        /// </summary>
        [XmlAttribute("smufl")]
        public string Smufl { get; set; }
    }

    public class Extend
    {
        /// <summary>
        /// start, continue or stop of the extension line.
        /// </summary>
        [XmlAttribute("type")]
        public string Type { get; set; }
    }
}
