/*
 * Takes a new user through the seeded major-scale lesson over HTTP. The lesson is listed, loaded
 * with its steps, set to its last step, then marked complete. The test checks the lesson's id and
 * title, the challenge's score part, and the progress returned by each mutation.
 */
using System.Linq;
using System.Threading.Tasks;
using IZ.Core.Contexts;
using Veldetro.Core.Lessons;
using Xunit;

namespace Veldetro.Tests.Server;

/// <summary>The lesson root fields over HTTP, on the seeded major-scale lesson.</summary>
[Collection(nameof(ApiClients))]
public class LessonApiTests
{
    private readonly ServerFixture _server;

    public LessonApiTests(ServerFixture server)
    {
        _server = server;
    }

    [Fact]
    public async Task ALessonIsTakenStepByStepToItsEnd()
    {
        var client = await _server.NewUser("ivy_learns");

        // A new user must see exactly one lesson, the seeded one.
        var listed = Assert.Single(await ZContexts.BeginRequest<LessonQuery>(client).GetLessons().Execute());
        var lesson = await ZContexts.BeginRequest<LessonQuery>(client).GetLesson(listed.Id).Execute();
        // Steps are sorted by Order, so Last is the final step whatever order the server sends
        // them in.
        var steps = lesson.Steps.OrderBy(s => s.Order).ToList();
        var challenge = Assert.Single(steps.Last().Challenges);
        var onStep = await ZContexts.BeginRequest<LessonMutation>(client).SetLessonProgressStep(steps.Last().Id).Execute();
        var done = await ZContexts.BeginRequest<LessonMutation>(client).SetLessonComplete(lesson.Id).Execute();

        Assert.Equal(("major-scale", "The Major Scale"), (lesson.Id, lesson.Title));
        Assert.Equal(("major-scale-c-major", "P1"), (challenge.ScorePartScoreId, challenge.ScorePartId));
        // Moving to the last step reports its order as 1 but does not yet mark the lesson
        // complete.
        Assert.Equal((steps.Last().Id, 1, false), (onStep.CurrentStepId, onStep.CurrentStepOrder, onStep.IsComplete));
        // Completing keeps the current step and sets IsComplete.
        Assert.Equal((steps.Last().Id, true), (done.CurrentStepId, done.IsComplete));
    }
}
