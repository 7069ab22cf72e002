/*
 * Exposes two mutations on the signed-in user's lesson progress: marking a lesson complete and
 * moving to a step. Each loads its target by id and then calls UpdateProgress. UpdateProgress
 * loads the user and upserts the one LessonProgress row for that user and lesson. It fills keys on
 * creation or UpdatedAt otherwise, then applies the caller's change and logs the row.
 */
using System.Threading.Tasks;
using IZ.Core;
using IZ.Core.Api;
using IZ.Core.Auth;
using IZ.Core.Contexts;
using IZ.Core.Data;
using IZ.Core.Data.Attributes;
using IZ.Core.Exceptions;
using Veldetro.Core.Users;

namespace Veldetro.Core.Lessons;

public class LessonMutation : ZMutationBase
{
    public LessonMutation(IZContext context) : base(context)
    {
    }

    [ApiAuthorize(ZPolicy.VirtualUser)]
    public IZResult<LessonProgress> SetLessonComplete(string lessonId) =>
        Result<LessonProgress>(nameof(SetLessonComplete), async _ =>
        {
            var lesson = await DataModelLoader.LoadRequiredModelId<Lesson>(Context, lessonId);
            // The ??= keeps the first completion time, so completing the same lesson again leaves
            // CompletedAt unchanged.
            return await UpdateProgress(lesson, p => p.CompletedAt ??= ZEnv.Now);
        }, lessonId);

    [ApiAuthorize(ZPolicy.VirtualUser)]
    public IZResult<LessonProgress> SetLessonProgressStep(string stepId) =>
        Result<LessonProgress>(nameof(SetLessonProgressStep), async _ =>
        {
            var step = await DataModelLoader.LoadRequiredModelId<LessonStep>(Context, stepId);
            // Uses the step's already loaded Lesson when present and only otherwise loads the
            // lesson by the step's LessonId.
            var lesson = step.Lesson ?? await DataModelLoader.LoadRequiredModelId<Lesson>(Context, step.LessonId);
            return await UpdateProgress(lesson, p =>
            {
                // The navigation, id and order are set together so the stored order always matches
                // the step just chosen.
                p.CurrentStep = step;
                p.CurrentStepId = step.Id;
                p.CurrentStepOrder = step.Order;
            });
        }, stepId);

    /// <summary>The user's progress in the lesson (created on the first step), changed by the update.</summary>
    private async Task<LessonProgress> UpdateProgress(Lesson lesson, System.Action<LessonProgress> update)
    {
        // With no current user id this throws ZUnauthorizedException before any query runs.
        var user = await DataModelLoader.LoadRequiredModelId<TuneUser>(Context, ZContexts.CurrentUserId(Context)
            ?? throw new ZUnauthorizedException("Sign in to take lessons", Context));
        // Copied into locals so the filter lambda captures two strings instead of the user and
        // lesson objects.
        var (userId, lessonId) = (user.Id, lesson.Id);
        return await DataModelLoader.UpsertModel(Context, Context.QueryFor<LessonProgress>()
                .Filter(p => p.UserId == userId && p.LessonId == lessonId),
            (p, state) =>
            {
                // A new row gets its keys, navigations and CreatedAt, and is added to the loaded
                // user's Lessons list. An existing row only gets UpdatedAt.
                if (state == DataState.Created)
                {
                    p.User = user;
                    p.UserId = userId;
                    p.Lesson = lesson;
                    p.LessonId = lessonId;
                    p.CreatedAt = ZEnv.Now;
                    user.Lessons.Add(p);
                }
                else
                {
                    p.UpdatedAt = ZEnv.Now;
                }
                // Runs after the timestamps in both cases, so the caller's change and the logged
                // row include them.
                update(p);
                ZContexts.Information(Log, "[LESSON] {progress}", p);
                return Task.CompletedTask;
            });
    }
}
