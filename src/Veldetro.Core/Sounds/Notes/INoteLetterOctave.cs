using Veldetro.Core.Time;

namespace Veldetro.Core.Sounds.Notes
{
    /// <summary>A note as written on a staff: its letter and the octave of that letter.</summary>
    public interface INoteLetterOctave : IBeatNumber
    {
        NoteLetter NoteLetter { get; }

        ushort NoteOctave { get; }
    }
}
