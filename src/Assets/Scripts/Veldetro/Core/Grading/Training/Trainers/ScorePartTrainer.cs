/*
 * Builds and runs a training plan for a score part. ScorePartTrainer takes its steps from the
 * part's own plan or, when the part has none, from a default plan it builds once, and it can limit
 * training to chosen playables. ScorePartTrainingPlan assembles steps through chained builder
 * calls. BeginTraining must come first, because those calls read ScorePart. Each step is numbered
 * in the order it is created. ScorePlayableTrainingStep is the step model, and it also exposes its
 * flags as a plain number.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Threading.Tasks;
using Serilog;
using Veldetro.Core.Grading.PracticePlanning;
using Veldetro.Core.Grading.Training.Trainers.PlayableTrainers;
using Veldetro.Core.Skills.Levels;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Songs.Scores.Playables;
using Veldetro.Core.Songs.Scores.Segmentation;
using IZ.Core.Api;
using IZ.Core.Contexts;
using IZ.Core.Data;
using IZ.Core.Data.Attributes;

namespace Veldetro.Core.Grading.Training.Trainers
{
    public class ScorePartTrainer : ScoreStepTrainer
    {
        private readonly List<string> _restrictToPlayables = new ();
        public ScorePartTrainer(IUserTrainingState user, ScorePart scorePart, GradePrepareOpts opts, params PlayableIdentifier[] playIds) 
            : base(user, scorePart, opts)
        {
            // Identifiers with PlayableIndex 0 are skipped. If no ids are given, or every id has
            // index 0, the list stays empty and no restriction applies.
            _restrictToPlayables.AddRange(playIds.Where(id => id.PlayableIndex != 0).Select(id => id.ToString()));
        }

        private ScorePartTrainingPlan _trainingPlan;

        /// <summary>
        /// Computed on first access and cached; the default plan uses SkillLevels.DefaultIntros as
        /// its intro levels.
        /// </summary>
        public ScorePartTrainingPlan TrainingPlan => _trainingPlan 
                                                     ??= (ScorePart.TrainingPlan 
                                                          ?? Context.CreateModelId<ScorePartTrainingPlan>()
                                                              .BeginTraining(ScorePart).DefaultPlan(SkillLevels.DefaultIntros));

        protected override List<IScoreTrainingStep> GetSteps()
        {
            return TrainingPlan.Steps.Cast<IScoreTrainingStep>().ToList();
        }
        protected override List<IPlayableTrainer> GetStepTrainers(IScoreTrainingStep step)
        {
            // A step whose playable is not in a non-empty restriction list gets no trainers.
            if (_restrictToPlayables.Any() && !_restrictToPlayables.Contains(step.PlayableId))
                return new List<IPlayableTrainer>();
            return base.GetStepTrainers(step);
        }
    }
    
    public class ScorePartTrainingPlan : ModelId
    {
        public List<ScorePlayableTrainingStep> Steps { get; set; } = new List<ScorePlayableTrainingStep>();
        /// <summary>
        /// Fetches the steps that point back to this plan through ScorePartTrainingPlanId, ordered
        /// by Number.
        /// </summary>
        [ApiFormat("Score")] public Task<ScorePlayableTrainingStep[]> GetSteps() => ResolveArray<ScorePlayableTrainingStep>(Id, 
            nameof(Steps), nameof(ScorePlayableTrainingStep.ScorePartTrainingPlanId), 
            q => q.SortAsc(s => s.Number));
        public int WarmUpSkillLevels { get; set; }
        
        [ApiDocs("DB packed setting with the intro levels used by this song")]
        public int? IntroLevelsVal { get; set; }
        
        /// <summary>
        /// Unpacks the packed value; when no value is set, the defaults are returned.
        /// </summary>
        internal SkillLevel[] IntroLevels => IntroLevelsVal == null ? SkillLevels.DefaultIntros 
            :  SkillLevels.UnpackIntroductionLevels(IntroLevelsVal.Value);
        
        internal ScorePart ScorePart { get; set; }
        
        internal ScorePartTrainingPlan BeginTraining(ScorePart scorePart)
        {
            ScorePart = scorePart;
            return this;
        }
        /// <summary>
        /// Example with intro levels [MelodyIntro, A] and segments S1, S2: step 0 is S1 at A
        /// flagged MelodyIntro, 1 is S1 at TotalBeginner, 2 is S2 at A flagged, 3 is S2 at
        /// TotalBeginner, then 4 is the whole part at UpperIntermediate.
        /// </summary>
        internal ScorePartTrainingPlan DefaultPlan(params SkillLevel[] introLevels)
        {
            IntroLevelsVal = SkillLevels.PackIntroductionLevels(introLevels);
            return IntroduceEachSegmentToLevel(SkillLevel.TotalBeginner, introLevels)
                .TrainWholeScoreTo(SkillLevel.UpperIntermediate);
        }

        internal ScorePartTrainingPlan IntroduceEachSegmentToLevel(SkillLevel finalLevel, 
            System.Func<ScoreSegment, SkillLevel[]> getLevels)
        {
            // Only the first segment's levels are packed into IntroLevelsVal, overwriting any
            // earlier value; First() throws if the part has no segments.
            IntroLevelsVal = SkillLevels.PackIntroductionLevels(getLevels(ScorePart.Segments.First()));
            foreach (var segment in ScorePart.Segments)
            {
                // finalLevel is appended after the intro levels, so it is always the segment's
                // last step.
                var levels = getLevels(segment).ToList();
                levels.Add(finalLevel);
                var flags = TrainingStepFlags.None;
                // MelodyIntro becomes a flag rather than a step of its own; Remove drops only its
                // first occurrence.
                if (levels.Remove(SkillLevel.MelodyIntro)) flags |= TrainingStepFlags.MelodyIntro;
        
                for (var i = 0; i < levels.Count; i++)
                {
                    // The flag goes only on the segment's first remaining step.
                    CreateStep(levels[i], segment.PlayableId, i == 0 ? flags : TrainingStepFlags.None);
                }
            }
            return this;
        }
        internal ScorePartTrainingPlan IntroduceEachSegmentToLevel(SkillLevel finalLevel, params SkillLevel[] introLevels)
        {
            return IntroduceEachSegmentToLevel(finalLevel, _ => introLevels);
        }

        /// <summary>
        /// Adds one step per segment directly at finalLevel, with no intro levels.
        /// </summary>
        internal ScorePartTrainingPlan TrainEachSegmentTo(SkillLevel finalLevel)
        {
            foreach (var segment in ScorePart.Segments)
            {
                CreateStep(finalLevel, segment.PlayableId, TrainingStepFlags.None);
            }
            return this;
        }

        internal ScorePartTrainingPlan TrainWholeScoreTo(SkillLevel level)
        {
            // train the whole part once to the level
            CreateStep(level, ScorePart.PlayableId, TrainingStepFlags.None);
            return this;
        }

        private ScorePlayableTrainingStep CreateStep(SkillLevel level, string playableId, TrainingStepFlags flags = TrainingStepFlags.None)
        {
            var step = Context.CreateModelId<ScorePlayableTrainingStep>();
            // Number equals the step's index in Steps at creation, and that is the order GetSteps
            // sorts by.
            step.Number = Steps.Count;
            step.PlayableId = playableId;
            step.PassingLevel = level;
            step.Flags |= flags;
            Steps.Add(step);
            return step;
        }
    }

    public class ScorePlayableTrainingStep : ModelId, IScoreTrainingStep
    {
        public int Number { get; set; }
        [MaxLength(128)] public string PlayableId { get; set; }
        public SkillLevel PassingLevel { get; set; }
        public uint MinRewardCoins { get; set; }
        public uint MaxRewardCoins { get; set; }
        public uint? MaxAttempts { get; set; }
        public SkillLevel? StartingLevel { get; set; }
        
        [OutputIgnore] public TrainingStepFlags Flags { get; set; }

        /// <summary>
        /// Numeric view of Flags, excluded from database mapping itself.
        /// </summary>
        [NotMapped] public uint FlagVal
        {
            get => (uint) Flags; 
            set => Flags = (TrainingStepFlags) value;
        }
        
        [MaxLength(128)]
        [ApiFormat("Full")] public string ScorePartTrainingPlanId { get; set; }
        public ScorePartTrainingPlan ScorePartTrainingPlan { get; set; }

        public override string ToString()
        {
            return $"<{PlayableId} from={StartingLevel} to={PassingLevel} />";
        }
    }
}
