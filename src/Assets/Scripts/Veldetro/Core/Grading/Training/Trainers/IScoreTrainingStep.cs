/*
 * Describes one training step: the playable to practise, the level that passes it, a reward coin
 * range, an optional attempt cap and an optional starting level.
 */
using IZ.Core.Data.Attributes;
using Veldetro.Core.Skills.Levels;

#nullable enable
namespace Veldetro.Core.Grading.Training.Trainers
{
    public interface IScoreTrainingStep
    {
        string PlayableId { get; }
        SkillLevel PassingLevel { get; set; }
        
        [OutputIgnore]
        TrainingStepFlags Flags { get; set; }
        
        uint MinRewardCoins { get; set; }
        uint MaxRewardCoins { get; set; }
        uint? MaxAttempts { get; set; }
        SkillLevel? StartingLevel { get; set; }
        
        /// <summary>
        /// A null StartingLevel falls back to the user's skill.
        /// </summary>
        SkillLevel GetStartingSkill(SkillLevel userSkill) => StartingLevel ?? userSkill;
    }
}
