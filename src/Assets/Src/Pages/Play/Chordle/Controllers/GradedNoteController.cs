/*
 * Specializes the note-label controller for the graded notes of one chord. The labels come from
 * the chord's current mark, and each shows the note's expected pitch named in the chord's own key
 * signature.
 */
using Veldetro.Core.Grading.Graded;
using Veldetro.Core.Songs.Scores.Signatures;
using UnityEngine.UIElements;

namespace Pages.Play.Chordle
{
    public abstract class GradedNoteController : NoteController<GradedNote>
    {
        public ChordleChord Chord { get; }

        public override KeySignature KeySignature => Chord.KeySignature;

        public GradedNoteController(ChordleAttempt attempt, ChordleChord chord, VisualElement root) : base(attempt, root)
        {
            Chord = chord;
        }

        protected override string GetNoteText(int i, GradedNote note)
        {
            return GetNotePitchText(note.ExpectedNote.Pitch);
        }

        protected override System.Collections.Generic.List<GradedNote> GetNotes()
        {
            // The size of this list decides how many of the five labels are shown.
            return Chord.GetCurrentMark().GradedNotes;
        }
    }
}
