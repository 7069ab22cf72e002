/*
 * Shows a single pitch as a label named in the attempt's starting key signature. It records
 * whether the pitch is primary or secondary and whether its note name belongs to that key's scale.
 */
using System.Collections.Generic;
using System.Linq;
using Lib.UI;
using Veldetro.Core.Sounds.Notes;
using Veldetro.Core.Songs.Scores.Segmentation;
using Veldetro.Core.Songs.Scores.Signatures;
using UnityEngine.UIElements;

namespace Pages.Play.Chordle
{
    public class RevealChordController : NoteController<NotePitch>
    {
        /// <summary>
        /// Holds exactly the one pitch given to the constructor, so Pitch returns it and only the
        /// note1 label is shown.
        /// </summary>
        private readonly List<NotePitch> _pitches;

        public NotePitch Pitch => _pitches.First();
        public override KeySignature KeySignature { get; }
        public bool HasPrimary { get; }
        public bool HasSecondary { get; }
        public bool IsWithinScale { get; }

        protected override bool DisplayAsNumbers => false;

        public RevealChordController(ScoreChunk chunk, ChordleAttempt attempt, NotePitch pitches, VisualElement root, bool isPrimary) : base(attempt,
            root)
        {
            _pitches = new List<NotePitch>() { pitches };
            var key = attempt.StartingKeySignature;
            // Both KeySignature and the scale check below use the attempt's starting key
            // signature.
            KeySignature = attempt.StartingKeySignature;
            HasPrimary = isPrimary;
            // HasSecondary is always the inverse of HasPrimary.
            HasSecondary = !isPrimary;
            // Only note names are compared, so a pitch counts as in the scale in any octave.
            IsWithinScale = key.Scale.NoteNames.Contains(Pitch.NoteName);
        }

        protected override string GetNoteText(int i, NotePitch note)
        {
            // Note names are always used here, matching DisplayAsNumbers being false.
            return KeySignature.Scale.GetNoteProperName(note.NoteName).ToNoteString();
        }

        protected override List<NotePitch> GetNotes()
        {
            return _pitches;
        }
    }
}
