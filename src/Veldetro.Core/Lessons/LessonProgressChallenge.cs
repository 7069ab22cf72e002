/*
 * Records one user's result in one lesson challenge: the attempts so far, the highest level tried,
 * whether it succeeded and the coins paid. It belongs to a LessonProgress through the user and
 * lesson id pair that LessonProgress.GetChallenges filters on. Each Get method loads its related
 * model once and caches it on the navigation property.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using IZ.Core.Data;
using IZ.Core.Data.Attributes;
using Veldetro.Core.Skills.Levels;
using Veldetro.Core.Users;

namespace Veldetro.Core.Lessons;

/// <summary>
/// How a user did in one challenge of a lesson.
/// </summary>
[Table("LessonProgressChallenges")]
public class LessonProgressChallenge : DataObject
{
    /// <summary>
    /// Together with LessonProgressLessonId this names the owning progress row. Neither id carries
    /// a ForeignKey attribute, unlike ChallengeId.
    /// </summary>
    [MaxLength(255), Observable]
    public string LessonProgressUserId { get; set; }

    public TuneUser LessonProgressUser { get; set; }

    public async Task<TuneUser> GetLessonProgressUser()
        => LessonProgressUser ??= await DataModelLoader.LoadRequiredModelId<TuneUser>(Context, LessonProgressUserId);

    [MaxLength(128)]
    public string LessonProgressLessonId { get; set; }

    public Lesson LessonProgressLesson { get; set; }

    public async Task<Lesson> GetLessonProgressLesson()
        => LessonProgressLesson ??= await DataModelLoader.LoadRequiredModelId<Lesson>(Context, LessonProgressLessonId);

    [MaxLength(128), ForeignKey(nameof(Challenge))]
    public string ChallengeId { get; set; }

    public LessonChallenge Challenge { get; set; }

    public async Task<LessonChallenge> GetChallenge()
        => Challenge ??= await DataModelLoader.LoadRequiredModelId<LessonChallenge>(Context, ChallengeId);

    /// <summary>
    /// An unsigned count, so it starts at zero and cannot go negative.
    /// </summary>
    public uint AttemptCount { get; set; }

    [ApiDocs("The highest skill level attempted")]
    public SkillLevel? LastSkillLevel { get; set; }

    public LessonProgressChallengeState CompletionState { get; set; }

    public uint CoinReward { get; set; }

    public DateTime CreatedAt { get; set; }

    public DateTime? UpdatedAt { get; set; }
}
