using System.Collections.Generic;
using IZ.Core.Utils;
using Veldetro.Core.Grading.Graded;
using Veldetro.Core.Grading.Gradings;
using Veldetro.Core.Skills.Levels;
using Veldetro.Core.Songs.Scores;

namespace Veldetro.Core.Grading.Training.Trainers.PlayableTrainers;

/// <summary>
/// Trains one playable towards a goal: the options of each attempt, from the outcome of the one before.
/// </summary>
public interface IPlayableTrainer
{
    IUserTrainingState UserState { get; }

    ScorePart ScorePart { get; }

    GradePrepareOpts GradeOpts { get; }

    /// <summary>
    /// The options that start the goal (none once the goal the last attempt ended is reached).
    /// </summary>
    ZTask<GradingOptions> GetNextGradingOptions(GradedAttempt lastAttempt);

    /// <summary>
    /// The options of the next attempt after this one (none when the goal is reached).
    /// </summary>
    ZTask<GradingOptions> GetRetryGradingOptions(GradedAttempt attempt);

    /// <summary>
    /// The user's level at each playable of the part (by playable id).
    /// </summary>
    Dictionary<string, SkillLevel> CreateSkillMap();
}
