using System.Collections.Generic;
using System.Linq;
using IZ.Core.Contexts;
using IZ.Core.Utils;
using Veldetro.Core.Grading.Graded;
using Veldetro.Core.Grading.Gradings;
using Veldetro.Core.Skills.Levels;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Songs.Scores.Playables;

namespace Veldetro.Core.Grading.Training.Trainers.PlayableTrainers;

/// <summary>
/// Trains the playable of one step up to its passing level: each attempt levels up, repeats or levels down,
/// until an attempt at (or above) the passing level levels up, or the step's attempts run out.
/// </summary>
public class PlayableTrainer : LogicBase, IPlayableTrainer
{
    private readonly ScoreStepTrainer _parent;
    private int _attempts;

    public PlayableTrainer(ScoreStepTrainer parent, IScoreTrainingStep step, IAmPlayable playable) : base(parent.Context)
    {
        _parent = parent;
        Step = step;
        Playable = playable;
    }

    public IScoreTrainingStep Step { get; }

    public IAmPlayable Playable { get; }

    public IUserTrainingState UserState => _parent.UserState;

    public ScorePart ScorePart => _parent.ScorePart;

    public GradePrepareOpts GradeOpts => _parent.GradeOpts;

    /// <summary>
    /// Whether the user is already above the step's passing level at the playable.
    /// </summary>
    public bool IsPassed => UserState.GetPlayableSkillLevel(Playable) > Step.PassingLevel;

    /// <summary>
    /// The introduction levels this step plays: the part's, less the melody intro unless the step begins with it.
    /// </summary>
    private SkillLevel[] Intros => ScorePart.IntroLevels
        .Where(l => l != SkillLevel.MelodyIntro || Step.Flags.HasFlag(TrainingStepFlags.MelodyIntro)).ToArray();

    public ZTask<GradingOptions> GetNextGradingOptions(GradedAttempt lastAttempt)
        => ZTask.FromResult(lastAttempt == null ? CreateOptions(GetStartingSkill()) : null);

    public ZTask<GradingOptions> GetRetryGradingOptions(GradedAttempt attempt)
    {
        _attempts++;
        var skill = attempt.Options.Skill;
        if (attempt.IsLevelUp && skill >= Step.PassingLevel)
        {
            ZContexts.Information(Log, "[TRAIN] {playable} passed at {skill}", Playable.PlayableId, skill);
            return ZTask.FromResult<GradingOptions>(null);
        }

        if (Step.MaxAttempts is { } max && _attempts >= max)
        {
            ZContexts.Information(Log, "[TRAIN] {playable} out of attempts ({max})", Playable.PlayableId, max);
            return ZTask.FromResult<GradingOptions>(null);
        }

        var next = attempt.IsLevelUp ? NextLevel(skill) : attempt.IsLevelDown ? PreviousLevel(skill) : skill;
        var options = CreateOptions(next);
        options.RetryAttempt = attempt.Options.RetryAttempt + 1;
        return ZTask.FromResult(options);
    }

    public Dictionary<string, SkillLevel> CreateSkillMap()
    {
        var playables = new List<IAmPlayable> { ScorePart };
        playables.AddRange(ScorePart.Segments);
        playables.AddRange(ScorePart.Segments.SelectMany(s => s.Chunks));
        return playables.GroupBy(p => p.PlayableId).ToDictionary(g => g.Key, g => UserState.GetPlayableSkillLevel(g.First()));
    }

    private GradingOptions CreateOptions(SkillLevel skill) => Playable.ToGradingOptions().WithSkillLevel(skill);

    /// <summary>
    /// The user's level at the playable (or the step's own start), moved up to a level this step plays.
    /// </summary>
    private SkillLevel GetStartingSkill()
    {
        var skill = Step.GetStartingSkill(UserState.GetPlayableSkillLevel(Playable));
        if (skill >= SkillLevel.TotalBeginner || Intros.Contains(skill))
            return skill;
        return Intros.Where(l => l > skill).DefaultIfEmpty(SkillLevel.TotalBeginner).Min();
    }

    /// <summary>
    /// The next level this step plays (introductions it does not play are skipped).
    /// </summary>
    private SkillLevel NextLevel(SkillLevel skill)
    {
        var next = skill.Next();
        while (next < SkillLevel.TotalBeginner && !Intros.Contains(next))
            next = next.Next();
        return next;
    }

    /// <summary>
    /// The level below, if this step plays it.
    /// </summary>
    private SkillLevel PreviousLevel(SkillLevel skill)
    {
        var previous = skill.Previous();
        return previous < SkillLevel.TotalBeginner && !Intros.Contains(previous) ? skill : previous;
    }

    public override string ToString() => $"<PlayableTrainer {Playable?.PlayableId} to {Step?.PassingLevel} />";
}
