namespace Veldetro.Core.Grading.PracticePlanning
{
    /// <summary>
    /// A row about one playable of one score part of one user: <see cref="UserScoreHistory"/> and the skill states.
    /// </summary>
    public interface IUserScoreHistory
    {
        string UserId { get; }
        string ScorePartScoreId { get; }
        string ScorePartId { get; }

        /// <summary>
        /// Neg=Segment, 0=FullScore, Pos=Chunk
        /// </summary>
        long PlayableIndex { get; }
    }
}
