/*
 * Maps MusicXML's <attributes> element and the types nested in it onto classes for XmlSerializer.
 * Repeatable children become lists that start empty. Ordered groups of mixed elements, such as key
 * steps and time signatures, land in a List<object> Children in document order. Each optional
 * attribute uses two properties: an XmlIgnore nullable that callers read, and an ...Xml property
 * that the serializer sets, so an absent attribute leaves the nullable null. Divisions set the
 * scale for the durations that follow: with 4 divisions, a duration of 2 is an eighth note.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Veldetro.Core.Xml.MusicXml.Generated
{
    /// <summary>Musical attributes that change at a point of a measure: divisions, key, time, staves, clefs...</summary>
    public class Attributes
    {
        [XmlElement("footnote")]
        public Empty Footnote { get; set; }

        [XmlElement("level")]
        public Empty Level { get; set; }

        /// <summary>Divisions of a quarter note used by the durations that follow.</summary>
        [XmlElement("divisions")]
        public XmlValue<decimal> Divisions { get; set; }

        /// <summary>
        /// Several &lt;key&gt; or &lt;time&gt; elements may follow one another, and each one
        /// becomes its own entry.
        /// </summary>
        [XmlElement("key")]
        public List<Key> Key { get; set; } = new();

        [XmlElement("time")]
        public List<Time> Time { get; set; } = new();

        /// <summary>
        /// The number of staves in the part; clefs, staff details and transpositions refer to them
        /// by a 1-based number.
        /// </summary>
        [XmlElement("staves")]
        public XmlValue<uint> Staves { get; set; }

        [XmlElement("part-symbol")]
        public PartSymbol PartSymbol { get; set; }

        [XmlElement("instruments")]
        public XmlValue<uint> Instruments { get; set; }

        [XmlElement("clef")]
        public List<Clef> Clef { get; set; } = new();

        [XmlElement("staff-details")]
        public List<StaffDetails> StaffDetails { get; set; } = new();

        [XmlElement("transpose")]
        public List<Transpose> Transpose { get; set; } = new();

        [XmlElement("for-part")]
        public List<Empty> ForPart { get; set; } = new();

        [XmlElement("directive")]
        public List<Empty> Directive { get; set; } = new();

        [XmlElement("measure-style")]
        public List<MeasureStyle> MeasureStyle { get; set; } = new();
    }

    /// <summary>A traditional key (fifths, mode) or a non-traditional one (key-step/key-alter/key-accidental).</summary>
    public class Key
    {
        [XmlElement("fifths")]
        public XmlValue<int> Fifths { get; set; }

        [XmlElement("mode")]
        public XmlValue<string> Mode { get; set; }

        /// <summary>
        /// Non-traditional key content stays in document order, so a key-step "F" followed by a
        /// key-alter of 1 remains a pair; each element becomes its mapped class.
        /// </summary>
        [XmlElement("key-step", typeof(KeyStep))]
        [XmlElement("key-alter", typeof(KeyAlter))]
        [XmlElement("key-accidental", typeof(KeyAccidental))]
        public List<object> Children { get; set; } = new();

        public override string ToString() => $"<key fifths={this.Fifths} mode={this.Mode}>";
    }

    public class KeyStep : XmlValue<string>
    {
    }

    public class KeyAlter : XmlValue<decimal>
    {
    }

    public class KeyAccidental : XmlValue<string>
    {
    }

    public class Time
    {
        /// <summary>
        /// Beats and beat-type alternate in document order: beats "3" followed by beat-type "8" is
        /// 3/8, and a second pair forms a composite time. Both are strings, so values such as "3+2"
        /// are kept as written.
        /// </summary>
        [XmlElement("beats", typeof(Beats))]
        [XmlElement("beat-type", typeof(BeatType))]
        public List<object> Children { get; set; } = new();

        [XmlElement("interchangeable")]
        public Interchangeable Interchangeable { get; set; }
    }

    public class Interchangeable
    {
        [XmlElement("beats", typeof(Beats))]
        [XmlElement("beat-type", typeof(BeatType))]
        public List<object> Children { get; set; } = new();
    }

    public class Beats : XmlValue<string>
    {
    }

    public class BeatType : XmlValue<string>
    {
    }

    public class PartSymbol
    {
        [XmlText]
        public string Value { get; set; }

        /// <summary>
        /// The serializer sets this only when the attribute is present, which fills TopStaff; an
        /// absent attribute leaves TopStaff null. When writing, null comes out as 0.
        /// </summary>
        [XmlAttribute("top-staff")]
        public uint TopStaffXml { get => this.TopStaff ?? 0; set => this.TopStaff = value; }

        [XmlIgnore]
        public uint? TopStaff { get; set; }

        [XmlAttribute("bottom-staff")]
        public uint BottomStaffXml { get => this.BottomStaff ?? 0; set => this.BottomStaff = value; }

        [XmlIgnore]
        public uint? BottomStaff { get; set; }
    }

    public class Clef
    {
        /// <summary>The staff (1-based) this clef is for; all staves when absent.</summary>
        [XmlAttribute("number")]
        public uint NumberXml { get => this.Number ?? 0; set => this.Number = value; }

        /// <summary>
        /// Null when the attribute is absent, which the summary above reads as every staff.
        /// </summary>
        [XmlIgnore]
        public uint? Number { get; set; }

        [XmlElement("sign")]
        public XmlValue<string> Sign { get; set; }

        [XmlElement("line")]
        public XmlValue<int> Line { get; set; }

        /// <summary>
        /// Shifts the clef by octaves, for example -1 for a treble clef that sounds an octave
        /// lower.
        /// </summary>
        [XmlElement("clef-octave-change")]
        public XmlValue<int> ClefOctaveChange { get; set; }
    }

    public class StaffDetails
    {
        [XmlAttribute("number")]
        public uint NumberXml { get => this.Number ?? 0; set => this.Number = value; }

        [XmlIgnore]
        public uint? Number { get; set; }
    }

    public class Transpose
    {
        [XmlAttribute("number")]
        public uint NumberXml { get => this.Number ?? 0; set => this.Number = value; }

        [XmlIgnore]
        public uint? Number { get; set; }

        /// <summary>
        /// Diatonic -1 with chromatic -2 writes a part a whole tone above its sound, as for a
        /// B-flat instrument.
        /// </summary>
        [XmlElement("diatonic")]
        public XmlValue<int> Diatonic { get; set; }

        [XmlElement("chromatic")]
        public XmlValue<int> Chromatic { get; set; }

        [XmlElement("octave-change")]
        public XmlValue<int> OctaveChange { get; set; }

        [XmlElement("double")]
        public Empty Double { get; set; }
    }

    public class MeasureStyle
    {
        [XmlElement("multiple-rest")]
        public MultipleRest MultipleRest { get; set; }

        [XmlElement("measure-repeat")]
        public MeasureRepeat MeasureRepeat { get; set; }

        [XmlElement("beat-repeat")]
        public BeatRepeat BeatRepeat { get; set; }

        [XmlElement("slash")]
        public Slash Slash { get; set; }
    }

    public class MultipleRest
    {
        /// <summary>
        /// The number of measures that the multiple rest covers.
        /// </summary>
        [XmlText]
        public uint Value { get; set; }

        /// <summary>
        /// Only "yes" reads as true; "no" reads as false, and an absent attribute leaves null. When
        /// writing, both null and false come out as No.
        /// </summary>
        [XmlAttribute("use-symbols")]
        public YesNo UseSymbolsXml { get => this.UseSymbols == true ? YesNo.Yes : YesNo.No; set => this.UseSymbols = value == YesNo.Yes; }

        [XmlIgnore]
        public bool? UseSymbols { get; set; }
    }

    public class MeasureRepeat
    {
        [XmlAttribute("type")]
        public string Type { get; set; }

        [XmlAttribute("slashes")]
        public uint SlashesXml { get => this.Slashes ?? 0; set => this.Slashes = value; }

        [XmlIgnore]
        public uint? Slashes { get; set; }
    }

    /// <summary>The slash-type, slash-dot and except-voice content shared by beat-repeat and slash.</summary>
    public class SlashBase
    {
        /// <summary>
        /// Start or stop of the span of repeated beats or slashes.
        /// </summary>
        [XmlAttribute("type")]
        public string Type { get; set; }

        [XmlElement("slash-type")]
        public XmlValue<string> SlashType { get; set; }

        [XmlElement("slash-dot")]
        public List<Empty> SlashDot { get; set; } = new();

        /// <summary>
        /// The voices that the slashes do not apply to, one entry per element.
        /// </summary>
        [XmlElement("except-voice")]
        public List<XmlValue<string>> ExceptVoice { get; set; } = new();
    }

    public class BeatRepeat : SlashBase
    {
        [XmlAttribute("slashes")]
        public uint SlashesXml { get => this.Slashes ?? 0; set => this.Slashes = value; }

        [XmlIgnore]
        public uint? Slashes { get; set; }

        /// <summary>
        /// Uses the same yes/no mapping as MultipleRest.UseSymbolsXml.
        /// </summary>
        [XmlAttribute("use-dots")]
        public YesNo UseDotsXml { get => this.UseDots == true ? YesNo.Yes : YesNo.No; set => this.UseDots = value == YesNo.Yes; }

        [XmlIgnore]
        public bool? UseDots { get; set; }
    }

    /// <summary>
    /// Adds nothing to SlashBase; the separate type keeps &lt;slash&gt; apart from
    /// &lt;beat-repeat&gt; in MeasureStyle.
    /// </summary>
    public class Slash : SlashBase
    {
    }
}
