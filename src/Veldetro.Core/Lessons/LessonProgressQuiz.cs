/*
 * Records one user's result in one quiz of a lesson. It is linked to its LessonProgress by the
 * user and lesson id pair that LessonProgress.GetQuizzes filters on. The Get methods load related
 * models once and cache them.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using IZ.Core.Data;
using IZ.Core.Data.Attributes;
using Veldetro.Core.Users;

namespace Veldetro.Core.Lessons;

/// <summary>
/// How a user did in one quiz of a lesson.
/// </summary>
[Table("LessonProgressQuizzes")]
public class LessonProgressQuiz : DataObject
{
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

    [MaxLength(128), ForeignKey(nameof(Quiz))]
    public string QuizId { get; set; }

    public Quiz Quiz { get; set; }

    public async Task<Quiz> GetQuiz() => Quiz ??= await DataModelLoader.LoadRequiredModelId<Quiz>(Context, QuizId);

    /// <summary>
    /// A plain int here, whereas LessonProgressChallenge uses the LessonProgressChallengeState enum
    /// for a field of the same name.
    /// </summary>
    public int CompletionState { get; set; }

    public uint CoinReward { get; set; }

    public DateTime CreatedAt { get; set; }

    public DateTime? UpdatedAt { get; set; }
}
