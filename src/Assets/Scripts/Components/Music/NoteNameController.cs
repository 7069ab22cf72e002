/*
 * Shows a note's letter in a label and shows the accidental element only when the note has a
 * non-zero alteration. SetVisualElement must run before SetNote.
 */
using Veldetro.Core.Songs.Scores;
using UnityEngine.UIElements;

namespace Components.Music
{
    public class NoteNameController
    {
        Label _letterLabel;
        VisualElement _accidental;

        public void SetVisualElement(VisualElement visualElement)
        {
            _letterLabel = visualElement.Q<Label>("letter");
            _accidental = visualElement.Q<VisualElement>("accidental");
        }

        public void SetNote(Note note)
        {
            _letterLabel.text = note.NoteLetter.ToString();
            // Both sharps and flats show the same element. Only whether the alteration is zero
            // matters here.
            if( note.NoteAlter == 0 )
            {
                _accidental.visible = false;
            }
            else
            {
                _accidental.visible = true;
            }
        }
    }
}
