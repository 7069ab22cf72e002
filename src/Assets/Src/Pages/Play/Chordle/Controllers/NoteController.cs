/*
 * Base for a row of up to five note labels plus a superscript label, looked up under the "chord"
 * child of the given root. Subclasses supply the note list, the text for each note and the key
 * signature. RenderData calls UpdateLabels, which fills one label per note, hides the spare labels
 * and sets or hides the superscript. The shared class names mark container and note states.
 */
using System.Linq;
using System.Collections.Generic;
using Lib.Behaviours;
using Lib.UI;
using Veldetro.Core.Sounds.Notes;
using Veldetro.Core.Songs.Scores.Segmentation;
using Veldetro.Core.Songs.Scores.Signatures;
using UnityEngine.UIElements;

namespace Pages.Play.Chordle
{
    public abstract class NoteController<TNote> : TuneUiController
    {
        protected readonly ChordleAttempt Attempt;
        protected readonly Label[] Labels;
        protected readonly Label Superscript;
        /// <summary>
        /// The current beat is read from the attempt's grade timer, using its bounded value.
        /// </summary>
        protected long CurrentBeat => Attempt.Grade.Timer.CurrentBeatBounded;

        // list of note containers

        protected static readonly string PlayingContainerClass = "secondaryDarkBk";
        protected static readonly string InactiveContainerClass = "grayDarkBk";
        /// <summary>
        /// This has the same value as InactiveContainerClass, and PendingClass equals
        /// FutureContainerClass, so AllClasses holds repeated names.
        /// </summary>
        protected static readonly string AnsweringContainerClass = "grayDarkBk";
        protected static readonly string FutureContainerClass = "grayLightBk";

        // list of note state classes

        protected static readonly string CorrectClass = "successLightBk";
        protected static readonly string TooHighClass = "warnMedBk";
        protected static readonly string TooLowClass = "secondaryMedBk";
        protected static readonly string PendingClass = "grayLightBk";

        /// <summary>
        /// Lists every state class a label may carry, so ResetLabelClass can strip whatever state
        /// an earlier render left.
        /// </summary>
        protected static readonly string[] AllClasses =
        {
            PlayingContainerClass,
            InactiveContainerClass,
            AnsweringContainerClass,
            FutureContainerClass,

            CorrectClass,
            TooHighClass,
            TooLowClass,
            PendingClass
        };

        protected abstract string GetNoteText(int i, TNote note);
        protected abstract List<TNote> GetNotes();
        public abstract KeySignature KeySignature { get; }

        protected void ResetLabelClass(VisualElement label)
        {
            // Distinct removes each repeated class name only once.
            foreach (var clazz in AllClasses.Distinct().ToList()) label.RemoveFromClassList(clazz);
        }

        protected NoteController(ChordleAttempt attempt, VisualElement root) : base(attempt.Context,
            root.Q("chord"))
        {
            Attempt = attempt;
            Labels = new[]
            {
                this.Q<Label>("note1"),
                this.Q<Label>("note2"),
                this.Q<Label>("note3"),
                this.Q<Label>("note4"),
                this.Q<Label>("note5")
            };
            Superscript = this.Q<Label>("superscript");
            // Each label starts with no state class.
            foreach (var label in Labels) ResetLabelClass(label);
        }

        /// <summary>
        /// When true, pitches are shown as scale degrees instead of note names.
        /// </summary>
        protected virtual bool DisplayAsNumbers => false;

        protected virtual string GetSuperscript()
        {
            return null;
        }

        protected virtual void UpdateNoteLabel(int i, TNote note, Label label)
        {
            label.text = GetNoteText(i, note);
        }

        public override void RenderData()
        {
            UpdateLabels();
        }

        protected string GetNotePitchText(NotePitch pitch)
        {
            if (!DisplayAsNumbers)
                return KeySignature.Scale.GetNoteProperName(pitch.NoteName).ToNoteString();
            return KeySignature.Scale.GetNoteDegreeName(pitch.NoteName, true);
        }

        private void UpdateLabels()
        {
            var notes = GetNotes();
            for (var i = 0; i < Labels.Length; i++)
            {
                // Labels past the note count are hidden; a three-note chord shows note1 to note3
                // and hides note4 and note5, and notes beyond the fifth are never shown.
                if (i >= notes.Count)
                {
                    Labels[i].style.display = DisplayStyle.None;
                    continue;
                }

                UpdateNoteLabel(i, notes[i], Labels[i]);
                Labels[i].style.display = DisplayStyle.Flex;
            }

            var superscript = GetSuperscript();
            // A null superscript clears the text and hides the label; any other value is wrapped
            // in rich-text sup tags.
            Superscript.text = superscript == null ? "" : $"<sup>{superscript}</sup>";
            Superscript.style.display = superscript == null ? DisplayStyle.None : DisplayStyle.Flex;
        }
    }
}
