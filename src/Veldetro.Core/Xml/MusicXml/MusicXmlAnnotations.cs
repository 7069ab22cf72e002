using System;
using System.Linq;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Songs.Scores.Notations;
using Veldetro.Core.Songs.Scores.Spans;
using Veldetro.Core.Sounds.Notes;
using Veldetro.Core.Xml.MusicXml.Generated;

namespace Veldetro.Core.Xml.MusicXml
{
    /// <summary>Reads MusicXML values (numbers, note types, tuplet portions, dynamics, enum names) into the score model.</summary>
    public static class MusicXmlAnnotations
    {
        public static bool TryParseInt(ScoreImport import, string s, out int n)
        {
            // Null or blank input fails here, is reported as a warning, and leaves n at 0.
            if (int.TryParse(s?.Trim(), out n))
                return true;
            import.AddWarning("Number", $"'{s}' is not a number");
            return false;
        }

        /// <summary>
        /// An enum value from a MusicXML name: "detached-legato" or "DetachedLegato" → DetachedLegato.
        /// An unknown name is reported as unsupported and gives the default value.
        /// </summary>
        public static T ParseEnum<T>(ScoreImport import, string s) where T : struct, Enum
        {
            // Keeps only letters and digits, so "detached-legato" becomes "detachedlegato", which
            // the case-insensitive parse accepts.
            var name = new string((s ?? "").Where(char.IsLetterOrDigit).ToArray());
            // A name starting with a digit is refused because Enum.TryParse would read it as a raw
            // number, e.g. "16" as the value 16.
            if (name.Length > 0 && !char.IsDigit(name[0]) && Enum.TryParse<T>(name, true, out var val))
                return val;
            import.AddUnsupported(typeof(T).Name + "." + s);
            return default;
        }

        /// <summary>A note type (whole, half, quarter, eighth, 16th...) as a beat fragment.</summary>
        public static BeatFragment GetBeatFragment(ScoreImport import, string s)
        {
            try
            {
                return BeatFragments.FromString(s);
            }
            catch (ArgumentException e)
            {
                import.AddWarning("NoteType", $"Unknown note type '{s}'", e);
                // An unknown note type is counted as a quarter so the import can go on.
                return BeatFragment.Quarter;
            }
        }

        /// <summary>The tuplet-actual or tuplet-normal portion of a tuplet (number of notes of a type), if complete.</summary>
        public static NoteLength GetTupletNormalActualBeats(ScoreImport import, TupletPortion x)
        {
            // Without a number or a type the portion is incomplete and gives null.
            if (x?.TupletNumber is null || string.IsNullOrWhiteSpace(x.TupletType?.Value))
                return null;
            return new NoteLength(GetBeatFragment(import, x.TupletType.Value), (byte) x.TupletDot.Count, (ushort) x.TupletNumber.Value);
        }

        /// <summary>
        /// The dynamics marks of a &lt;dynamics&gt; element (p, mf, sfz...); &lt;other-dynamics&gt; text goes to <paramref name="setText"/>.
        /// </summary>
        public static DynamicSymbol ToDynamicsFlags(Dynamics d, ScoreImport import, Action<string> setText)
        {
            // Unknown marks parse to the default value, which adds nothing to the flags.
            var dyn = DynamicSymbol.None;
            foreach (var el in d.Children)
            {
                if (el.LocalName == "other-dynamics")
                    setText(el.InnerText);
                else
                    dyn |= ParseEnum<DynamicSymbol>(import, el.LocalName);
            }
            return dyn;
        }
    }
}
