/*
 * A chord-symbol span holding a root chord, a bass chord and a list of alterations that starts
 * empty. The two IChord views return those same chord objects and are neither mapped nor
 * serialized.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;
using IZ.Core.Data.Attributes;
using Veldetro.Core.Skills.Chords;

namespace Veldetro.Core.Songs.Scores.Spans
{
    /// <summary>A chord symbol over the music (MusicXML harmony): its root chord, bass chord and alterations.</summary>
    public class HarmonySpan : ScorePartSpan
    {
        public Chord Root { get; set; }

        public Chord Bass { get; set; }

        public List<HarmonicAlteration> HarmonicAlterations { get; set; } = new();

        [NotMapped, JsonIgnore, OutputIgnore]
        public IChord RootHarmony => Root;

        [NotMapped, JsonIgnore, OutputIgnore]
        public IChord BassHarmony => Bass;

        /// <summary>
        /// Drawn at a known size on one row, whatever its beat duration.
        /// </summary>
        public override bool FixedSize => true;

        public override bool SplitLines => false;
    }
}
