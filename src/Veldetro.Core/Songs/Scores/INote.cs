using Veldetro.Core.Sounds.Notes;
using Veldetro.Core.Time;

namespace Veldetro.Core.Songs.Scores
{
    /// <summary>A note of a mark: its pitch (none for a rest) over a beat span.</summary>
    public interface INote : IBeatSpan
    {
        NotePitch Pitch { get; }

        NoteFlag Flags { get; }
    }
}
