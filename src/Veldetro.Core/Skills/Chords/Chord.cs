using System.Collections.Generic;
using System.Linq;
using Veldetro.Core.Sounds.Intervals;
using Veldetro.Core.Sounds.Notes;

namespace Veldetro.Core.Skills.Chords
{
    /// <summary>A chord as stored with a score: root and kind.</summary>
    public class Chord : IChord
    {
        public Chord() { }

        public Chord(NoteProperName root, ChordQuality quality)
        {
            Root = root;
            Quality = quality;
        }

        public NoteProperName Root { get; set; }

        public ChordQuality Quality { get; set; }

        public List<NoteProperName> Notes => Spell(Root, ChordQualities.ToMusicIntervals(Quality).First(), null);

        public string Name => Root.ToNoteString() + Quality.ToSymbol();

        /// <summary>
        /// The notes of a chord: each interval's letter counted from the root, altered to its pitch; a note that would
        /// need more than two sharps or flats is spelled as the key (or with sharps) writes it.
        /// </summary>
        internal static List<NoteProperName> Spell(NoteProperName root, MusicIntervals intervals, Veldetro.Core.Songs.Scores.Signatures.KeySignature key)
        {
            var rootLetter = root.ToNoteLetter();
            var rootName = root.ToNoteName();
            return intervals.Intervals.Select(i =>
                {
                    var name = NoteNames.AddSemitones(rootName, (short) i.semitones);
                    var letter = NoteLetters.AddSteps(rootLetter, i.steps);
                    return NoteProperNames.FindByLetter(name, letter)
                           ?? key?.Scale.GetNoteProperName(name)
                           ?? NoteNames.GetPossibleNoteProperNames(name).First();
                })
                .Prepend(root)
                .ToList();
        }

        public override string ToString() => Name;
    }
}
