using System.Collections.Generic;
using System.Linq;
using IZ.Core.Contexts;
using Veldetro.Core.Grading.Training.Trainers.PlayableTrainers;
using Veldetro.Core.Songs.Scores;

namespace Veldetro.Core.Grading.Training.Trainers;

/// <summary>
/// Trains a score part in steps (a playable to bring to a level each), one playable trainer a step.
/// </summary>
public abstract class ScoreStepTrainer : LogicBase
{
    protected ScoreStepTrainer(IUserTrainingState userState, ScorePart scorePart, GradePrepareOpts gradeOpts) : base(userState.Context)
    {
        UserState = userState;
        ScorePart = scorePart;
        GradeOpts = gradeOpts;
    }

    public IUserTrainingState UserState { get; }

    public ScorePart ScorePart { get; }

    public GradePrepareOpts GradeOpts { get; }

    protected abstract List<IScoreTrainingStep> GetSteps();

    /// <summary>
    /// The trainers of a step: one for the playable it names (none when the part has no such playable).
    /// </summary>
    protected virtual List<IPlayableTrainer> GetStepTrainers(IScoreTrainingStep step)
    {
        var playable = Grading.Graded.Grading.FindPlayable(ScorePart, step.PlayableId);
        if (playable == null)
        {
            ZContexts.Warning(Log, "[TRAIN] {part} has no playable {id}", ScorePart.Id, step.PlayableId);
            return new List<IPlayableTrainer>();
        }

        return new List<IPlayableTrainer> { new PlayableTrainer(this, step, playable) };
    }

    /// <summary>
    /// The trainers of every step, in order.
    /// </summary>
    internal List<IPlayableTrainer> GetTrainers() => GetSteps().SelectMany(GetStepTrainers).ToList();

    public override string ToString() => $"<{GetType().Name} {ScorePart?.Id} />";
}
