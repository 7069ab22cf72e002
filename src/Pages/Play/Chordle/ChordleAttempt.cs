/*
 * Builds one try's view of a chordle question. It keeps the attempt's graded marks whose expected
 * beat falls inside the chunk and that have graded notes, and walks them in beat order. Runs of
 * marks with the same pitches fold into one ChordleChord each, so Chords lists the chords in order
 * with their play counts, each in the key signature at its first beat.
 */
using System.Collections.Generic;
using System.Linq;
using IZ.Core.Contexts;
using Veldetro.Core.Grading.Graded;
using Veldetro.Core.Songs.Scores.Segmentation;
using Veldetro.Core.Songs.Scores.Signatures;

namespace Pages.Play.Chordle
{
    /// <summary>One try at a chordle question: the graded attempt and the chords of the chunk it asks about.</summary>
    public class ChordleAttempt
    {
        public ChordleAttempt(GradedAttempt grade, ScoreChunk chunk, int attemptIndex)
        {
            Grade = grade;
            AttemptIndex = attemptIndex;
            var part = grade.ExpectedScorePart;
            StartingKeySignature = part.GetKeySignature(chunk.BeatNumber);

            // The end is exclusive: a chunk at beat 4 lasting 4 beats takes marks from beat 4 up
            // to, but not including, beat 8.
            var end = chunk.BeatNumber + chunk.BeatDuration;
            foreach (var mark in grade.AllMarks
                         .Where(m => m.ExpectedMark != null && m.ExpectedMark.BeatNumber >= chunk.BeatNumber && m.ExpectedMark.BeatNumber < end)
                         .Where(m => m.GradedNotes.Any())
                         .OrderBy(m => m.ExpectedMark.BeatNumber))
            {
                // A mark joins the last chord when TryRepeat finds the same sorted pitches;
                // otherwise, and always for the first mark, it starts a new chord.
                if (Chords.LastOrDefault()?.TryRepeat(mark) != true)
                    Chords.Add(new ChordleChord(this, mark, part.GetKeySignature(mark.ExpectedMark.BeatNumber)));
            }
        }

        public IZContext Context => Grade.Context;

        public GradedAttempt Grade { get; }

        /// <summary>How many tries came before this one (0 for the first).</summary>
        public int AttemptIndex { get; }

        public KeySignature StartingKeySignature { get; }

        public List<ChordleChord> Chords { get; } = new();

        public override string ToString() => $"<ChordleAttempt #{AttemptIndex} {Chords.Count} chords />";
    }
}
