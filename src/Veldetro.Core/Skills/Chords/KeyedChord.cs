using System.Collections.Generic;
using Veldetro.Core.Songs.Scores.Signatures;
using Veldetro.Core.Sounds.Intervals;
using Veldetro.Core.Sounds.Notes;

namespace Veldetro.Core.Skills.Chords
{
    /// <summary>A chord on a root in a key: its notes are spelled by their letters, as the key writes them when they must be.</summary>
    public class KeyedChord : IChord
    {
        public KeyedChord(NoteProperName root, MusicIntervals intervals, KeySignature key)
        {
            Root = root;
            Intervals = intervals;
            Key = key;
            Notes = Chord.Spell(root, intervals, key);
        }

        public NoteProperName Root { get; }

        public MusicIntervals Intervals { get; }

        public KeySignature Key { get; }

        public ChordQuality Quality => Intervals.Quality;

        public List<NoteProperName> Notes { get; }

        public string Name => Root.ToNoteString() + Quality.ToSymbol();

        public Chord ToChord() => new(Root, Quality);

        public override string ToString() => Name;
    }
}
