using System.Collections.Generic;
using System.Linq;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Grading.Graded;
using Veldetro.Core.Songs.Scores.Signatures;

namespace Pages.Play.Chordle
{
    /// <summary>
    /// A chord of a chordle question: the attempt's graded marks of the same notes in a row (played <see cref="PlayCount"/>
    /// times), in the key it is written in.
    /// </summary>
    public class ChordleChord
    {
        private readonly ChordleAttempt _attempt;
        private readonly List<GradedMark> _marks = new();

        public ChordleChord(ChordleAttempt attempt, GradedMark mark, KeySignature keySignature)
        {
            _attempt = attempt;
            KeySignature = keySignature;
            _marks.Add(mark);
        }

        public KeySignature KeySignature { get; }

        public int PlayCount => _marks.Count;

        /// <summary>The notes that sound when the chord is played (not those tied over from the chord before).</summary>
        public List<GradedNote> SoundedNotes => _marks.First().GradedNotes
            .Where(n => n.ExpectedNote?.Pitch != null && !n.ExpectedNote.Flags.IsTiedToPriorNote())
            .ToList();

        /// <summary>The mark of the chord at the attempt's current beat (the first before it is reached).</summary>
        public GradedMark GetCurrentMark()
            => _marks.LastOrDefault(m => m.ExpectedMark?.BeatNumber <= _attempt.Grade.Timer.CurrentBeat) ?? _marks.First();

        /// <summary>Takes the mark as another play of the chord when it has the same notes.</summary>
        internal bool TryRepeat(GradedMark mark)
        {
            var pitches = Pitches(mark);
            if (pitches.Count == 0 || !pitches.SequenceEqual(Pitches(_marks.Last()))) return false;
            _marks.Add(mark);
            return true;
        }

        private static List<string> Pitches(GradedMark mark)
            => mark.GradedNotes.Select(n => n.ExpectedNote?.Pitch?.ToString()).Where(p => p != null).OrderBy(p => p).ToList();

        public override string ToString() => $"<ChordleChord {string.Join(",", Pitches(_marks.First()))} x{PlayCount} />";
    }
}
