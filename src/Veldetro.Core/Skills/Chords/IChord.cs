using System.Collections.Generic;
using Veldetro.Core.Sounds.Notes;

namespace Veldetro.Core.Skills.Chords
{
    /// <summary>A chord: its root, kind, and its notes spelled from the root.</summary>
    public interface IChord
    {
        NoteProperName Root { get; }

        ChordQuality Quality { get; }

        List<NoteProperName> Notes { get; }

        /// <summary>The chord symbol ("Ebmaj7").</summary>
        string Name { get; }
    }
}
