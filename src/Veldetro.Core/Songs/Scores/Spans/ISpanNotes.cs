using Veldetro.Core.Time;

namespace Veldetro.Core.Songs.Scores.Spans
{
    /// <summary>A span drawn from one note to another (their score uuids).</summary>
    public interface ISpanNotes : IBeatSpan
    {
        string StartId { get; set; }

        string StopId { get; set; }
    }
}
