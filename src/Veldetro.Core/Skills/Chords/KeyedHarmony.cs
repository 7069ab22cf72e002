using System.Linq;
using Veldetro.Core.Songs.Scores.Spans;
using Veldetro.Core.Sounds.Notes;

namespace Veldetro.Core.Skills.Chords
{
    /// <summary>A chord symbol read from sheet music: its root chord, its bass chord (slash chords) and alterations.</summary>
    public class KeyedHarmony
    {
        public KeyedHarmony(KeyedChord root, KeyedChord bass, HarmonicAlteration[] alterations)
        {
            Root = root;
            Bass = bass;
            Alterations = alterations ?? new HarmonicAlteration[0];
        }

        public KeyedChord Root { get; }

        public KeyedChord Bass { get; }

        public HarmonicAlteration[] Alterations { get; }

        /// <summary>Writes the harmony into a span.</summary>
        public HarmonySpan ToHarmonySpan(HarmonySpan span)
        {
            span.Root = Root?.ToChord();
            span.Bass = Bass?.ToChord();
            span.HarmonicAlterations = Alterations.ToList();
            return span;
        }

        public override string ToString() => $"{Root}{string.Concat(Alterations.Select(a => a.ToString()))}{(Bass == null ? "" : "/" + Bass.Root.ToNoteString())}";
    }
}
