using System;
using Veldetro.Core.Sounds.Notes;

namespace Veldetro.Midi.Recording
{
    /// <summary>
    /// An on-screen keyboard: its keys are pressed and released with the pointer.
    /// </summary>
    public interface IVirtualMidiUI
    {
        event EventHandler<NotePitch> OnNotePressed;

        event EventHandler<NotePitch> OnNoteReleased;

        /// <summary>Shows these notes as the keys to click (the notes that can be played next).</summary>
        void ShowClickableNotes(params NotePitch[] pitches);
    }
}
