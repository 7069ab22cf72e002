/*
 * Defines one stored challenge inside a lesson step: the score-part playable the user must play,
 * the instrument, the skill level that counts as a pass, and the coin range it pays. Each
 * challenge links to both its lesson and its step by id. PlayableId is computed from the score,
 * part and index rather than stored.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;
using IZ.Core.Data;
using IZ.Core.Data.Attributes;
using Veldetro.Core.Grading.Training.Trainers;
using Veldetro.Core.Skills.Levels;
using Veldetro.Core.Songs;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Songs.Scores.Playables;

namespace Veldetro.Core.Lessons;

/// <summary>
/// A playable of a score part that a lesson step asks to pass at a level, for coins.
/// </summary>
[Table("LessonChallenges")]
public class LessonChallenge : ModelId, IScoreTrainingStep
{
    [MaxLength(128), ForeignKey(nameof(Lesson))]
    public string LessonId { get; set; }

    public Lesson Lesson { get; set; }

    [MaxLength(128), ForeignKey(nameof(Step))]
    public string StepId { get; set; }

    public LessonStep Step { get; set; }

    public InstrumentType InstrumentType { get; set; }

    [MaxLength(128)]
    public string ScorePartScoreId { get; set; }

    [OutputIgnore]
    public Score ScorePartScore { get; set; }

    [MaxLength(16)]
    public string ScorePartId { get; set; }

    [OutputIgnore]
    public ScorePart ScorePart { get; set; }

    /// <summary>
    /// The sign picks the kind of playable. For example, -2 is a segment, 0 is the whole score part
    /// and 3 is a chunk.
    /// </summary>
    [ApiDocs("Neg=Segment, 0=FullScore, Pos=Chunk")]
    public long PlayableIndex { get; set; }

    /// <summary>
    /// Not stored or serialized, and computed on every read. It therefore always matches the
    /// current ScorePartScoreId, ScorePartId and PlayableIndex.
    /// </summary>
    [NotMapped, JsonIgnore]
    public string PlayableId => PlayableIdentifier.GetPlayableUuid(ScorePartScoreId, ScorePartId, PlayableIndex);

    public SkillLevel PassingLevel { get; set; }

    public SkillLevel? StartingLevel { get; set; }

    [OutputIgnore]
    public TrainingStepFlags Flags { get; set; }

    public uint MinRewardCoins { get; set; }

    public uint MaxRewardCoins { get; set; }

    public uint? MaxAttempts { get; set; }

    public override string ToString() => $"<LessonChallenge#{Id} {PlayableId} pass={PassingLevel} />";
}
