/*
 * Shows hint notes on the virtual keyboard. ShowPrompt flattens every pending mark in the current
 * attempt's timer into its expected pitches and passes them along with the current key signature.
 * HidePrompt clears them again.
 */
using System.Threading.Tasks;
using Lib.Behaviours;
using System.Linq;
using Veldetro.Core.Grading.Gradings;
using Veldetro.Core.Grading.Prompts;
using Veldetro.Core.Recording;
using UnityEngine;

namespace Pages.Play.Prompts
{
    public class PlayNotesPrompt : TuneBehaviour, IPlayPrompt
    {
        public string ScreenName => "Hint";
        
        /// <summary>
        /// Always returns false for any press or release.
        /// </summary>
        public bool OnNotePressRelease(PlayedNote note, bool pressed, params PlayedNote[] pressedNotes)
        {
            return false;
        }

        public Task ShowPrompt(Grader grader)
        {
            var round = grader.CurrentAttempt.LastGrade;
            Tune.AppFlow.VirtualKeyboard.ShowHintNotes(round.Attempt.Timer.CurrentKeySignature,
                round.Attempt.Timer.PendingMarks.Values.SelectMany(n => n).Select(n => n.ExpectedNote.Pitch)
                    .ToArray());
            return Task.CompletedTask;
        }

        public void HidePrompt()
        {
            Tune.AppFlow.VirtualKeyboard.ClearHintNotes();
        }
    }
}
