using System.Linq;
using Veldetro.Core.Songs.Scores.Spans;
using Veldetro.Core.Sounds.Notes;

namespace Veldetro.Core.Skills.Chords
{
    public static class Harmonies
    {
        /// <summary>The chord symbol of a harmony: "Cmaj7add9", with its bass after the separator ("C/E").</summary>
        public static string GetHarmonyChordName(HarmonySpan harmony, string bassSeparator)
        {
            var name = harmony.RootHarmony?.Name ?? "";
            name += string.Concat(harmony.HarmonicAlterations.Select(a => a.ToString()));
            if (harmony.BassHarmony != null)
                name += bassSeparator + harmony.BassHarmony.Root.ToNoteString();
            return name;
        }
    }
}
