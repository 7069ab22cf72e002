/*
 * Walks a training session over the two-measure part through the default plan. Each segment
 * trainer raises its skill level while attempts pass. Then a trainer for the whole part starts at
 * Total Beginner and moves up or down with each attempt's grade. Ending the session leaves no
 * further trainer.
 */
using System.Linq;
using System.Threading.Tasks;
using Veldetro.Core.Grading;
using Veldetro.Core.Grading.Gradings;
using Veldetro.Core.Grading.Training;
using Veldetro.Core.Skills.Levels;
using Veldetro.Core.Songs;
using Xunit;

namespace Veldetro.Tests.Grading;

public class TrainingTests
{
    [Fact]
    public async Task AStepLevelsUpThroughItsLevelsUntilItPassesAndLevelsDownOnAPoorAttempt()
    {
        var (root, part, user, identity) = await GradeFinishTests.Setup();
        var context = root.CreateRequestContext(identity);
        var training = new TrainingSession(new UserTrainingState(context, user, null, InstrumentType.Piano)).WithScore(part.Score);

        // the default plan: each segment from the melody alone to Total Beginner, then the whole part to Upper Intermediate
        var segment = await training.GetNextScoreTrainer(null);
        var options = await segment.GetNextGradingOptions(null);
        Assert.Equal(SkillLevel.MelodyIntro, options.Skill);
        Assert.Equal(part.Segments.First().PlayableId, options.PlayableId);
        Assert.True(options.WaitForMe);

        var good = part.Grade(options, GradingTests.PlayedRight(part));
        // A good attempt at MelodyIntro leads to Total Beginner as the first retry.
        options = await segment.GetRetryGradingOptions(good);
        Assert.Equal(SkillLevel.TotalBeginner, options.Skill);
        Assert.Equal(1, options.RetryAttempt);
        good = part.Grade(options, GradingTests.PlayedRight(part));
        // Passing Total Beginner ends this segment: it offers no retry and no next options.
        Assert.Null(await segment.GetRetryGradingOptions(good));
        Assert.Null(await segment.GetNextGradingOptions(good));

        // The remaining segments are passed over by asking for the next trainer once per segment,
        // so the call after the loop returns the whole-part trainer.
        for (var step = 1; step < part.Segments.Count; step++)
            await training.GetNextScoreTrainer(segment);
        var whole = await training.GetNextScoreTrainer(segment);
        options = await whole.GetNextGradingOptions(null);
        Assert.Equal(part.PlayableId, options.PlayableId);
        Assert.Equal(SkillLevel.TotalBeginner, options.Skill);
        options = await whole.GetRetryGradingOptions(part.Grade(options, GradingTests.PlayedRight(part)));
        Assert.Equal(SkillLevel.Beginner, options.Skill);
        // Beginner plays the part at 50% speed.
        Assert.Equal(50, options.Speed);

        // a poor attempt at Beginner goes back to Total Beginner
        var poor = part.Grade(options, GradingTests.Played(part, 60, 0, 0.9m));
        Assert.True(poor.IsLevelDown);
        Assert.Equal(SkillLevel.TotalBeginner, (await whole.GetRetryGradingOptions(poor)).Skill);

        training.EndSessionNow();
        Assert.Null(await training.GetNextScoreTrainer(whole));
    }
}
