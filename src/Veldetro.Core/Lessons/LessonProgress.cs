/*
 * Stores one row per user and lesson, as the unique index on UserId and LessonId requires. The row
 * holds the current step, the completion time and timestamps. The user, lesson and step getters
 * load their model on first use and cache it on the navigation property. The challenge and quiz
 * getters instead query their tables by the same user and lesson pair on every call and leave the
 * list properties untouched.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using IZ.Core.Auth;
using IZ.Core.Contexts;
using IZ.Core.Data;
using IZ.Core.Data.Attributes;
using Veldetro.Core.Users;

namespace Veldetro.Core.Lessons;

/// <summary>
/// Where a user is in a lesson, and how the user did in its challenges and quizzes.
/// </summary>
[Table("LessonProgresses")]
[ApiIndex("UserId", "LessonId", IsUnique = true)]
public class LessonProgress : DataObject, IAmOwned<TuneUser>, ITimeStampData
{
    [MaxLength(255), ForeignKey(nameof(User))]
    public string UserId { get; set; }

    public TuneUser User { get; set; }

    /// <summary>
    /// Loads only while User is null, then keeps the loaded user for later calls.
    /// </summary>
    public async Task<TuneUser> GetUser() => User ??= await DataModelLoader.LoadRequiredModelId<TuneUser>(Context, UserId);

    [MaxLength(128), ForeignKey(nameof(Lesson))]
    public string LessonId { get; set; }

    public Lesson Lesson { get; set; }

    public async Task<Lesson> GetLesson() => Lesson ??= await DataModelLoader.LoadRequiredModelId<Lesson>(Context, LessonId);

    [MaxLength(128), ForeignKey(nameof(CurrentStep))]
    public string CurrentStepId { get; set; }

    public LessonStep CurrentStep { get; set; }

    /// <summary>
    /// With no CurrentStepId this returns null without querying, so an unstarted lesson has no
    /// current step.
    /// </summary>
    public async Task<LessonStep> GetCurrentStep()
        => CurrentStepId == null ? null : CurrentStep ??= await DataModelLoader.LoadRequiredModelId<LessonStep>(Context, CurrentStepId);

    [ApiDocs("Order of the current step")]
    public int? CurrentStepOrder { get; set; }

    public DateTime? CompletedAt { get; set; }

    /// <summary>
    /// Derived, not stored: a lesson counts as complete once CompletedAt has any value.
    /// </summary>
    [NotMapped, JsonIgnore]
    public bool IsComplete => CompletedAt != null;

    public List<LessonProgressChallenge> Challenges { get; set; } = new();

    /// <summary>
    /// Matches rows on both key parts, because a challenge row points at its progress only through
    /// this user and lesson pair.
    /// </summary>
    public async Task<LessonProgressChallenge[]> GetChallenges()
    {
        var (userId, lessonId) = (UserId, LessonId);
        return (await DataModelLoader.LoadDataModelsAsync(Context.QueryFor<LessonProgressChallenge>()
            .Filter(c => c.LessonProgressUserId == userId && c.LessonProgressLessonId == lessonId))).ToArray();
    }

    public List<LessonProgressQuiz> Quizzes { get; set; } = new();

    public async Task<LessonProgressQuiz[]> GetQuizzes()
    {
        var (userId, lessonId) = (UserId, LessonId);
        return (await DataModelLoader.LoadDataModelsAsync(Context.QueryFor<LessonProgressQuiz>()
            .Filter(c => c.LessonProgressUserId == userId && c.LessonProgressLessonId == lessonId))).ToArray();
    }

    public DateTime CreatedAt { get; set; }

    public DateTime? UpdatedAt { get; set; }

    public override string ToString() => $"<LessonProgress {UserId} {LessonId} step={CurrentStepId} complete={IsComplete} />";
}
