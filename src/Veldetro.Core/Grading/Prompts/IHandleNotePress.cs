using Veldetro.Core.Recording;

namespace Veldetro.Core.Grading.Prompts;

/// <summary>
/// Something that sees each key press and release first; true means it took the note (it is not graded).
/// </summary>
public interface IHandleNotePress
{
    bool OnNotePressRelease(PlayedNote note, bool pressed, params PlayedNote[] pressedNotes);
}
