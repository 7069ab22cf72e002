using Veldetro.Core.Time;

namespace Veldetro.Core.Songs.Scores
{
    /// <summary>A piece of a score part that grades can be kept for (part, staff, measure, mark, note): a beat span with a uuid.</summary>
    public interface IScoreComponent : IBeatSpan
    {
        string GetScoreUuid();
    }
}
