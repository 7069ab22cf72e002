/*
 * Maps MusicXML's <direction> element and its <direction-type> contents onto classes for
 * XmlSerializer. A Direction holds one or more DirectionType entries plus an optional offset,
 * staff and sound. Each DirectionType keeps its text-like marks in Children and its lines and
 * signs in named properties. Span types such as wedge, pedal and octave-shift share a type
 * attribute and an optional number, which the serializer sets through an ...Xml property; the
 * nullable stays null when the attribute is absent. Metronome and its nested note types describe
 * either a beat-unit equation or groups of metronome notes.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace Veldetro.Core.Xml.MusicXml.Generated
{
    /// <summary>A musical direction that is not tied to a note: words, tempo, dynamics, pedal, wedges...</summary>
    public class Direction
    {
        /// <summary>
        /// Above or below the staff.
        /// </summary>
        [XmlAttribute("placement")]
        public string Placement { get; set; }

        /// <summary>
        /// One direction may stack several direction-type entries, for example words followed by a
        /// wedge.
        /// </summary>
        [XmlElement("direction-type")]
        public List<DirectionType> DirectionType { get; set; } = new();

        /// <summary>Where the direction sits relative to the current time, in divisions.</summary>
        [XmlElement("offset")]
        public XmlValue<decimal> Offset { get; set; }

        /// <summary>
        /// Which staff of the part the direction applies to, counted from 1.
        /// </summary>
        [XmlElement("staff")]
        public XmlValue<uint> Staff { get; set; }

        /// <summary>
        /// Playback data that goes with the direction, such as a tempo.
        /// </summary>
        [XmlElement("sound")]
        public Sound Sound { get; set; }
    }

    /// <summary>
    /// One &lt;direction-type&gt;. The repeatable texts and signs (rehearsal, segno, coda, words, symbol) are kept in
    /// document order in <see cref="Children"/>; any other unmapped element lands there as an <see cref="XmlElement"/>.
    /// </summary>
    public class DirectionType
    {
        /// <summary>
        /// Elements mapped by the typed properties below go to those properties, not into this
        /// list.
        /// </summary>
        [XmlElement("rehearsal", typeof(Rehearsal))]
        [XmlElement("segno", typeof(Segno))]
        [XmlElement("coda", typeof(Coda))]
        [XmlElement("words", typeof(Words))]
        [XmlElement("symbol", typeof(Symbol))]
        [XmlAnyElement]
        public List<object> Children { get; set; } = new();

        /// <summary>
        /// Start, stop or continue of a hairpin; the number pairs a stop with its start when wedges
        /// overlap.
        /// </summary>
        [XmlElement("wedge")]
        public Wedge Wedge { get; set; }

        /// <summary>
        /// A list, because one direction-type may hold several dynamics elements.
        /// </summary>
        [XmlElement("dynamics")]
        public List<Dynamics> Dynamics { get; set; } = new();

        [XmlElement("dashes")]
        public Empty Dashes { get; set; }

        [XmlElement("bracket")]
        public Empty Bracket { get; set; }

        [XmlElement("pedal")]
        public Pedal Pedal { get; set; }

        /// <summary>
        /// The tempo mark shown in the score; the playback tempo sits in Direction.Sound instead.
        /// </summary>
        [XmlElement("metronome")]
        public Metronome Metronome { get; set; }

        [XmlElement("octave-shift")]
        public OctaveShift OctaveShift { get; set; }

        [XmlElement("harp-pedals")]
        public Empty HarpPedals { get; set; }

        [XmlElement("damp")]
        public Empty Damp { get; set; }

        [XmlElement("damp-all")]
        public Empty DampAll { get; set; }

        [XmlElement("eyeglasses")]
        public Empty Eyeglasses { get; set; }

        [XmlElement("string-mute")]
        public Empty StringMute { get; set; }

        [XmlElement("scordatura")]
        public Empty Scordatura { get; set; }

        [XmlElement("image")]
        public Empty Image { get; set; }

        [XmlElement("principal-voice")]
        public Empty PrincipalVoice { get; set; }

        /// <summary>
        /// Percussion may repeat, so it is a list, while the other Empty-typed marks are single
        /// properties.
        /// </summary>
        [XmlElement("percussion")]
        public List<Empty> Percussion { get; set; } = new();

        [XmlElement("accordion-registration")]
        public Empty AccordionRegistration { get; set; }

        [XmlElement("staff-divide")]
        public Empty StaffDivide { get; set; }

        [XmlElement("other-direction")]
        public Empty OtherDirection { get; set; }
    }

    public class Rehearsal : FormattedText
    {
    }

    public class Words : FormattedText
    {
    }

    public class Symbol : FormattedText
    {
    }

    /// <summary>
    /// Only the color attribute is mapped.
    /// </summary>
    public class Segno : IScoreSpanXml
    {
        [XmlAttribute("color")]
        public string Color { get; set; }
    }

    public class Coda : IScoreSpanXml
    {
        [XmlAttribute("color")]
        public string Color { get; set; }
    }

    /// <summary>
    /// Dynamics marks (p, mf, sfz...), each an empty element named after the mark, or &lt;other-dynamics&gt; text.
    /// </summary>
    public class Dynamics : IScoreSpanXml
    {
        [XmlAttribute("color")]
        public string Color { get; set; }

        /// <summary>
        /// Every child becomes an XmlElement named after its mark, so &lt;mf/&gt; arrives with
        /// LocalName "mf", and &lt;other-dynamics&gt; keeps its text.
        /// </summary>
        [XmlAnyElement]
        public List<XmlElement> Children { get; set; } = new();
    }

    public class Wedge : IScoreSpanXml
    {
        /// <summary>crescendo, diminuendo, stop or continue.</summary>
        [XmlAttribute("type")]
        public string Type { get; set; }

        /// <summary>
        /// Null when the attribute is absent, and written back as 0.
        /// </summary>
        [XmlAttribute("number")]
        public uint NumberXml { get => this.Number ?? 0; set => this.Number = value; }

        [XmlIgnore]
        public uint? Number { get; set; }

        [XmlAttribute("color")]
        public string Color { get; set; }
    }

    public class Pedal : IScoreSpanXml
    {
        /// <summary>start, stop, sostenuto, change, continue, discontinue or resume.</summary>
        [XmlAttribute("type")]
        public string Type { get; set; }

        [XmlAttribute("number")]
        public uint NumberXml { get => this.Number ?? 0; set => this.Number = value; }

        [XmlIgnore]
        public uint? Number { get; set; }

        /// <summary>
        /// Line and sign choose how the pedal is drawn; each reads true only from "yes", stays null
        /// when absent, and is written as No when null.
        /// </summary>
        [XmlAttribute("line")]
        public YesNo LineXml { get => this.Line == true ? YesNo.Yes : YesNo.No; set => this.Line = value == YesNo.Yes; }

        [XmlIgnore]
        public bool? Line { get; set; }

        [XmlAttribute("sign")]
        public YesNo SignXml { get => this.Sign == true ? YesNo.Yes : YesNo.No; set => this.Sign = value == YesNo.Yes; }

        [XmlIgnore]
        public bool? Sign { get; set; }

        [XmlAttribute("abbreviated")]
        public YesNo AbbreviatedXml { get => this.Abbreviated == true ? YesNo.Yes : YesNo.No; set => this.Abbreviated = value == YesNo.Yes; }

        [XmlIgnore]
        public bool? Abbreviated { get; set; }

        [XmlAttribute("color")]
        public string Color { get; set; }
    }

    public class OctaveShift : IScoreSpanXml
    {
        /// <summary>up, down, stop or continue.</summary>
        [XmlAttribute("type")]
        public string Type { get; set; }

        [XmlAttribute("number")]
        public uint NumberXml { get => this.Number ?? 0; set => this.Number = value; }

        [XmlIgnore]
        public uint? Number { get; set; }

        /// <summary>8, 15 or 22.</summary>
        [XmlAttribute("size")]
        public uint SizeXml { get => this.Size ?? 0; set => this.Size = value; }

        [XmlIgnore]
        public uint? Size { get; set; }

        [XmlAttribute("color")]
        public string Color { get; set; }
    }

    /// <summary>
    /// A metronome mark: beat-unit (+dots, tied units) = per-minute, or metronome-note(s) [relation metronome-note(s)].
    /// </summary>
    public class Metronome
    {
        /// <summary>
        /// The beat unit as text, such as "quarter"; BeatUnitDot adds one dot per element, so two
        /// entries mean a double-dotted unit.
        /// </summary>
        [XmlElement("beat-unit")]
        public XmlValue<string> BeatUnit { get; set; }

        [XmlElement("beat-unit-dot")]
        public List<Empty> BeatUnitDot { get; set; } = new();

        /// <summary>
        /// Extra beat units tied to the first one, each with its own dots.
        /// </summary>
        [XmlElement("beat-unit-tied")]
        public List<BeatUnitTied> BeatUnitTied { get; set; } = new();

        /// <summary>
        /// Kept as a string, so text such as "c. 120" is read as written.
        /// </summary>
        [XmlElement("per-minute")]
        public XmlValue<string> PerMinute { get; set; }

        /// <summary>
        /// In the note form, the notes before and after the MetronomeRelation (such as "=") all sit
        /// in this one list, in document order.
        /// </summary>
        [XmlElement("metronome-note")]
        public List<MetronomeNote> MetronomeNote { get; set; } = new();

        [XmlElement("metronome-relation")]
        public XmlValue<string> MetronomeRelation { get; set; }
    }

    public class BeatUnitTied
    {
        [XmlElement("beat-unit")]
        public XmlValue<string> BeatUnit { get; set; }

        [XmlElement("beat-unit-dot")]
        public List<Empty> BeatUnitDot { get; set; } = new();
    }

    public class MetronomeNote
    {
        [XmlElement("metronome-type")]
        public XmlValue<string> MetronomeType { get; set; }

        [XmlElement("metronome-dot")]
        public List<Empty> MetronomeDot { get; set; } = new();

        /// <summary>
        /// Start or stop of a tie between metronome notes, set by its type attribute.
        /// </summary>
        [XmlElement("metronome-tied")]
        public MetronomeTied MetronomeTied { get; set; }

        [XmlElement("metronome-tuplet")]
        public MetronomeTuplet MetronomeTuplet { get; set; }
    }

    public class MetronomeTied
    {
        [XmlAttribute("type")]
        public string Type { get; set; }
    }

    public class MetronomeTuplet
    {
        /// <summary>
        /// A triplet is 3 actual notes in the time of 2 normal notes of the NormalType.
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
}
