using System.Collections.Generic;
using System.Linq;
using IZ.Core.Contexts;
using IZ.Core.Utils;
using Veldetro.Core.Grading.Training.Trainers;
using Veldetro.Core.Grading.Training.Trainers.PlayableTrainers;
using Veldetro.Core.Lessons;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Songs.Scores.Playables;

namespace Veldetro.Core.Grading.Training;

/// <summary>
/// One sitting of training on an instrument: the score parts (or lesson challenges) to train, step by step.
/// Steps the user has already passed are skipped (but never the last step of a part, nor a lesson challenge).
/// </summary>
public class TrainingSession : LogicBase
{
    private readonly List<ScoreStepTrainer> _scoreTrainers = new();
    private Queue<IPlayableTrainer> _trainers;
    private List<IPlayableTrainer> _lastSteps;
    private bool _isEnded;

    public TrainingSession(UserTrainingState userState) : base(userState.Context)
    {
        UserState = userState;
    }

    public UserTrainingState UserState { get; }

    private IUserTrainingState State => UserState;

    /// <summary>
    /// Trains the score's part for the user's instrument (else its first part).
    /// </summary>
    public TrainingSession WithScore(Score score)
    {
        var part = score.Parts.FirstOrDefault(p => p.Instrument == UserState.InstrumentType) ?? score.Parts.First();
        return Add(new ScorePartTrainer(UserState, part, new GradePrepareOpts { Context = Context }));
    }

    /// <summary>
    /// Trains the playable: its part, limited to the playable when it is a segment or a chunk.
    /// </summary>
    public async ZTask<TrainingSession> AddPlayableId(PlayableIdentifier playableId)
    {
        var part = await State.LoadPlayablePart(playableId);
        return Add(new ScorePartTrainer(UserState, part, new GradePrepareOpts { Context = Context }, playableId));
    }

    /// <summary>
    /// Trains each challenge (in its own score session, so that its result counts for the lesson).
    /// </summary>
    public async ZTask<TrainingSession> AddLessonChallenges(params LessonChallenge[] challenges)
    {
        foreach (var challenge in challenges)
        {
            var part = await State.LoadPlayablePart(
                new PlayableIdentifier(PlayableIdentifier.GetPlayableUuid(challenge.ScorePartScoreId, challenge.ScorePartId, 0)));
            Add(new LessonChallengeTrainer(UserState, part, challenge));
        }

        return this;
    }

    private TrainingSession Add(ScoreStepTrainer trainer)
    {
        _scoreTrainers.Add(trainer);
        return this;
    }

    /// <summary>
    /// The trainer of the next step to play (none when the session is over).
    /// </summary>
    public async ZTask<IPlayableTrainer> GetNextScoreTrainer(IPlayableTrainer lastTrainer)
    {
        if (_trainers == null)
        {
            var parts = _scoreTrainers.Select(t => t.ScorePart).Distinct().ToList();
            var playables = new List<IAmPlayable>(parts);
            playables.AddRange(parts.SelectMany(p => p.Segments));
            playables.AddRange(parts.SelectMany(p => p.Segments).SelectMany(s => s.Chunks));
            await State.LoadStateForPlayables(playables.ToArray());

            var steps = _scoreTrainers.Select(t => t.GetTrainers()).ToList();
            _trainers = new Queue<IPlayableTrainer>(steps.SelectMany(s => s));
            _lastSteps = steps.Where(s => s.Any()).Select(s => s.Last()).ToList();
        }

        while (!_isEnded && _trainers.TryDequeue(out var trainer))
        {
            if (trainer is PlayableTrainer { IsPassed: true } passed && passed.GradeOpts?.ChallengeId == null && !_lastSteps.Contains(trainer))
            {
                ZContexts.Debug(Log, "[TRAIN] skipping passed step {trainer}", trainer);
                continue;
            }

            return trainer;
        }

        return null;
    }

    /// <summary>
    /// Ends the session: no step follows the current one.
    /// </summary>
    public void EndSessionNow()
    {
        _isEnded = true;
    }
}
