/*
 * Trains a score part through a single lesson challenge, which is the trainer's only step.
 */
using System.Collections.Generic;
using System.Linq;
using Serilog;
using Veldetro.Core.Grading.Gradings;
using Veldetro.Core.Grading.PracticePlanning;
using Veldetro.Core.Grading.Training.Trainers.PlayableTrainers;
using Veldetro.Core.Lessons;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Songs.Scores.Playables;

namespace Veldetro.Core.Grading.Training.Trainers
{
    public class LessonChallengeTrainer : ScoreStepTrainer
    {
        private readonly List<LessonChallenge> _challenges;

        public LessonChallenge Challenge { get; }

        /// <summary>
        /// The challenge id goes into the grade-prepare options passed to the base trainer.
        /// </summary>
        public LessonChallengeTrainer(IUserTrainingState user, ScorePart scorePart, LessonChallenge challenge)
            : base(user, scorePart, new GradePrepareOpts { Context = user.Context }.WithChallengeId(challenge.Id))
        {
            Challenge = challenge;
            _challenges = new List<LessonChallenge> { challenge };
        }
        
        /// <summary>
        /// Returns a new list on each call, so callers can't change _challenges through it.
        /// </summary>
        protected override List<IScoreTrainingStep> GetSteps()
        {
            return _challenges.Cast<IScoreTrainingStep>().ToList();
        }
    }
}
