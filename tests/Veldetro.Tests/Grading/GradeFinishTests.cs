/*
 * Runs the server's grading mutations as a client does, each step in a fresh request context that
 * is saved before the next: begin a practice session, prepare a score session for the two-measure
 * part, then finish with notes packed as the client sends them. The first test checks the attempt
 * and what finishing stores: histories per chunk and for the whole part, skill rows per playable
 * and per key, and minutes. The second repeats the finish on a lesson challenge to check its
 * state, attempt count and a coin reward paid once.
 */
using System.Linq;
using System.Threading.Tasks;
using IZ.Core;
using IZ.Core.Auth;
using IZ.Core.Contexts;
using Veldetro.Core.Grading;
using Veldetro.Core.Grading.Gradings;
using Veldetro.Core.Grading.PracticePlanning;
using Veldetro.Core.Lessons;
using Veldetro.Core.Skills.Levels;
using Veldetro.Core.Songs;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Users;
using Xunit;

namespace Veldetro.Tests.Grading;

public class GradeFinishTests
{
    [Fact]
    public async Task GradeFinishStoresTheHistoriesAndRaisesTheSkills()
    {
        var (root, part, user, identity) = await Setup();

        var (practice, session) = await Open(root, identity, part, null);

        // the whole part played right at the Beginner level (half speed: the score's seconds run at half the pace)
        var options = part.ToGradingOptions().WithSkillLevel(SkillLevel.Beginner);
        // The eight right notes of PlayedRight, packed into the form GradeFinishArgs carries.
        var notes = GradingTests.PlayedRight(part).Select(n => n.Pack(false)).ToList();
        var finish = root.CreateRequestContext(identity);
        var result = await finish.BeginRequest<GradeMutations>().GradeFinish(new GradeFinishArgs
        {
            Context = finish, ScoreSessionId = session.Id, Options = options, PackedNotes = notes,
        }).Execute();
        // The checks below run in a new request context, so they rely on this save.
        await finish.Data.SaveAsync();

        // All eight notes of both measures hit, which is a level-up at Beginner; it is the
        // session's first attempt.
        Assert.Equal(8u, result.Attempt.NotesHit);
        Assert.True(result.Attempt.IsLevelUp);
        Assert.Equal(1, result.Session.AttemptCount);

        // one history per chunk played, one for the whole part; all stored for the user
        var check = root.CreateRequestContext(identity);
        var histories = check.QueryFor<UserScoreHistory>().Where(h => h.UserId == user.Id).ToList();
        var chunks = part.Segments.SelectMany(s => s.Chunks).ToList();
        Assert.NotEmpty(chunks);
        // Every chunk of every segment gets a history, plus one for the whole part: with n chunks,
        // n + 1 rows.
        Assert.Equal(chunks.Count + 1, histories.Count);
        // The row at playable index 0 carries the attempt's own eight hits and score.
        Assert.Contains(histories, h => h.PlayableIndex == 0 && h.NotesHit == 8 && h.Score == result.Attempt.Score);
        Assert.All(histories, h => Assert.Equal(part.Id, h.ScorePartId));

        // a skill row per playable, new ones raised to the level passed; the key of the part and the instrument (key 0) counted once
        var songs = check.QueryFor<UserSkillSong>().Where(s => s.UserId == user.Id).ToList();
        // One skill row per distinct playable index among the histories, each at the Beginner
        // level just passed and played once.
        Assert.Equal(histories.Select(h => h.PlayableIndex).Distinct().OrderBy(i => i), songs.Select(s => s.PlayableIndex).OrderBy(i => i));
        Assert.All(songs, s => Assert.Equal(SkillLevel.Beginner, s.Skill));
        Assert.All(songs, s => Assert.Equal(1, s.PlayCount));
        var keys = check.QueryFor<UserSkillKey>().Where(k => k.UserId == user.Id).ToList();
        // Two key rows are expected, key 0 and the part's numeric key signature at index 0, each
        // with one play.
        Assert.Equal(new ushort[] { 0, part.GetKeySignature(0).Numeric }.OrderBy(k => k), keys.Select(k => k.KeySig).OrderBy(k => k));
        Assert.All(keys, k => Assert.Equal(1, k.PlayCount));

        // the minutes went to the score session, its practice session and the day
        var stored = check.QueryFor<UserScoreSession>().Single(s => s.Id == session.Id);
        Assert.True(stored.Minutes > 0);
        // The practice session's minutes equal the score session's, since it holds only this one
        // score session.
        Assert.Equal(stored.Minutes, check.QueryFor<UserPracticeSession>().Single(p => p.Id == practice.Id).MinutesPlayed);
    }

    [Fact]
    public async Task PassingALessonChallengeCompletesItAndRewardsItsCoinsOnce()
    {
        var (root, part, user, identity) = await Setup();
        // A challenge on this part whose passing level is Beginner, worth at least 10 coins.
        var challenge = new LessonChallenge
        {
            Context = root, Id = "challenge-1", LessonId = "lesson-1", InstrumentType = InstrumentType.Piano,
            ScorePartScoreId = part.ScoreId, ScorePartId = part.Id, PassingLevel = SkillLevel.Beginner, MinRewardCoins = 10,
        };
        await root.Data.AddAsync(challenge);
        var (_, session) = await Open(root, identity, part, challenge.Id);
        var notes = GradingTests.PlayedRight(part).Select(n => n.Pack(false)).ToList();

        // below the passing level the challenge is only tried; at it, it succeeds and pays; again, it pays nothing more
        foreach (var level in new[] { SkillLevel.TotalBeginner, SkillLevel.Beginner, SkillLevel.Beginner })
        {
            var finish = root.CreateRequestContext(identity);
            await finish.BeginRequest<GradeMutations>().GradeFinish(new GradeFinishArgs
            {
                Context = finish, ScoreSessionId = session.Id, Options = part.ToGradingOptions().WithSkillLevel(level), PackedNotes = notes,
            }).Execute();
            await finish.Data.SaveAsync();
            var progress = root.CreateRequestContext(identity).QueryFor<LessonProgressChallenge>().Single(c => c.ChallengeId == challenge.Id);
            // Total Beginner leaves the reward at 0. The first Beginner pass sets it to 10 and the
            // second leaves it at 10, so the user's coins below gain it once.
            Assert.Equal(level == SkillLevel.TotalBeginner ? 0u : 10u, progress.CoinReward);
        }

        var done = root.CreateRequestContext(identity).QueryFor<LessonProgressChallenge>().Single(c => c.ChallengeId == challenge.Id);
        Assert.Equal(LessonProgressChallengeState.Succeeded, done.CompletionState);
        // All three finishes count as attempts, the failed one included.
        Assert.Equal(3u, done.AttemptCount);
        Assert.Equal(SkillLevel.Beginner, done.LastSkillLevel);
        Assert.Equal(10u, user.Coins);
    }

    /// <summary>The client begins a practice session and opens the part in it (GradePrepare), each a request of its own.</summary>
    private static async Task<(UserPracticeSession, UserScoreSession)> Open(ZRootContext root, ZIdentity identity, ScorePart part, string challengeId)
    {
        // Begin and prepare are separate requests, each saved, so GradePrepare finds the practice
        // session by its id.
        var begin = root.CreateRequestContext(identity);
        var practice = await begin.BeginRequest<GradeMutations>()
            .PracticeSessionBegin(new PracticeBeginArgs { Context = begin, InstrumentType = InstrumentType.Piano }).Execute();
        await begin.Data.SaveAsync();
        var prepare = root.CreateRequestContext(identity);
        var session = await prepare.BeginRequest<GradeMutations>().GradePrepare(new GradePrepareArgs
        {
            Context = prepare, PracticeSessionId = practice.Id, ScoreId = part.ScoreId, ScorePartId = part.Id, ChallengeId = challengeId,
        }).Execute();
        await prepare.Data.SaveAsync();
        return (practice, session);
    }

    internal static async Task<(ZRootContext, ScorePart, TuneUser, ZIdentity)> Setup()
    {
        var root = TestContexts.Root();
        var part = GradingTests.LoadPart(GradingTests.TwoMeasures, root);
        // Piano, to match the instrument of the practice session and of the challenge.
        part.Instrument = InstrumentType.Piano;
        var user = new TuneUser { Context = root, Id = "user-1", CreatedAt = ZEnv.Now };
        await root.Data.AddAsync(user);
        await root.Data.AddAsync(part.Score);
        await root.Data.SaveAsync();
        // The identity wraps the stored user, so every request context made from it acts as that
        // user.
        return (root, part, user, new ZIdentity { IZUser = user });
    }
}
