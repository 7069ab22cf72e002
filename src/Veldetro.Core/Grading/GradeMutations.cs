/*
 * Exposes three mutations that carry a practice run from start to grade: PracticeSessionBegin
 * finds or creates a practice session for the caller's plan day and instrument, GradePrepare opens
 * a score session under that practice session, and GradeFinish grades the played notes for a score
 * session. Each later call needs an id returned by the earlier one, and each loads models through
 * the shared Context and checks ownership against Context.CurrentIdentity. GradeFinish also
 * updates lesson challenge progress and pays out coins when the session belongs to a challenge.
 * Every mutation body runs inside Result with its own name and argument object.
 */
namespace Veldetro.Core.Grading
{
    using System;
    using System.Collections.Generic;
    using System.Collections.Immutable;
    using System.Linq;
    using System.Threading.Tasks;
    using Melanchall.DryWetMidi.Common;
    using IZ.Core;
    using IZ.Core.Api;
    using IZ.Core.Auth;
    using IZ.Core.Contexts;
    using IZ.Core.Data;
    using IZ.Core.Observability;
    using Veldetro.Core.Coins;
    using Veldetro.Core.Lessons;
    using Veldetro.Core.Recording;
    using Veldetro.Core.Skills.Levels;
    using Veldetro.Core.Songs.Scores;
    using Veldetro.Core.Grading.Gradings;
    using Veldetro.Core.Grading.PracticePlanning;
    using Veldetro.Core.Users;
    using Veldetro.Core.Users.Instruments;

    public class GradeMutations : ZMutationBase
    {
        public GradeMutations(IZContext context) : base(context)
        {
        }

        /// <summary>
        /// Returns the practice session to use for this user, plan day, instrument type and
        /// instrument, reusing a recent one when it exists and creating one otherwise.
        /// </summary>
        public IZResult<UserPracticeSession> PracticeSessionBegin(PracticeBeginArgs pb) =>
            Result<UserPracticeSession>(nameof(PracticeSessionBegin), async set =>
            {
                var user = TuneEnv.GetTuneUser(Context.CurrentIdentity);
                await user.EnsureUsageCaps();

                UserPracticePlan? ppl;
                // An explicit plan must match the requested instrument type and belong to the
                // caller; without one, the user's active plan for that instrument type is ensured
                // instead.
                if (pb.PracticePlanId is not null)
                {
                    ppl = await DataModelLoader.LoadRequiredModelId<UserPracticePlan>(Context, pb.PracticePlanId);
                    if (ppl.InstrumentType != pb.InstrumentType)
                        throw new ArgumentException($"Practice plan was for {ppl.InstrumentType}, but {pb.InstrumentType} was requested");
                    ppl.EnsureOwnership(Context.CurrentIdentity);
                }
                else
                {
                    ppl = await user.EnsureActivePracticePlanForInstrument(pb.InstrumentType);
                }

                var day = await ppl.GetPracticeDay();
                UserInstrument? instr = null;
                // An InstrumentId not found among the user's instruments leaves instr null, so the
                // session is matched and created with a null InstrumentId rather than failing.
                if (pb.InstrumentId is not null)
                {
                    var instrs = await user.GetInstruments();
                    instr = instrs.FirstOrDefault(i => i.Id == pb.InstrumentId);
                }
                var iid = instr?.Id;
                // A session counts as recent if it was created or updated after this cutoff one
                // hour ago; for example, one created 90 minutes ago but updated 40 minutes ago is
                // still reused.
                var timeout = DateTime.UtcNow - TimeSpan.FromHours(1);
                var updated = await DataModelLoader.UpsertModel(Context, Context
                    .QueryFor<UserPracticeSession>()
                        .Filter(s =>
                            s.UserId == user.Id &&
                            s.PracticeDayId == day.Id &&
                            s.InstrumentType == pb.InstrumentType &&
                            s.InstrumentId == iid &&
                            (s.CreatedAt > timeout || s.UpdatedAt > timeout)), 
                    (s, state) =>
                    {
                        // Fields and the create metric are set only when the upsert made a new
                        // row; a matched session passes through this callback unchanged.
                        if (state == DataState.Created)
                        {
                            s.Id = ModelId.GenerateId(16);
                            s.User = user;
                            s.UserId = user.Id;
                            s.PracticeDay = day;
                            s.PracticeDayId = day.Id;
                            s.InstrumentType = pb.InstrumentType;
                            s.Instrument = instr;
                            s.InstrumentId = instr?.Id;
                            s.IncrementMetric(ZMetrics.PlaySessionGroup + "." + ZMetrics.VerbCreate, 1);
                        }
                        return Task.CompletedTask;
                    });
                return updated;
            }, pb);
        
        /// <summary>
        /// Creates a score session for one score part, attaches it to an owned practice session and
        /// counts newly opened scores for the practice day.
        /// </summary>
        public IZResult<UserScoreSession> GradePrepare(GradePrepareArgs gs) =>
            Result<UserScoreSession>(nameof(GradePrepare), async set =>
            {
                var user = TuneEnv.GetTuneUser(Context.CurrentIdentity);
                await user.EnsureUsageCaps();

                Log.Information("[SESSION] begin {ps} {sid} {spid} {lcid}",
                    gs.PracticeSessionId, gs.ScoreId, gs.ScorePartId, gs.ChallengeId);

                // scorepart must provide instrument and usertuning for analysis.
                var part = await DataModelLoader.LoadDataModelAsync(
                    Context.QueryFor<ScorePart>()
                    .FetchScorePartDefault()
                    .Filter(p => p.Id == gs.ScorePartId && p.ScoreId == gs.ScoreId),
                    "Missing ScorePart");

                // The warm-up key signature is stored as zero on every session created here.
                ushort warmUpKeySig = 0;

                // create score session
                var scoreSession = new UserScoreSession()
                {
                    Id = ModelId.CreateChildId(user.Id, ModelId.GenerateId(16)),
                    Context = Context,
                    ScorePartScoreId = gs.ScoreId,
                    ScorePartId = gs.ScorePartId,
                    ScorePart = part,
                    User = user,
                    UserId = user.Id,
                    WarmUpKeySig = warmUpKeySig
                };

                // The day's sessions and their score sessions are fetched so that the
                // distinct-score count below covers the whole practice day, not just this session.
                var practiceSession = await DataModelLoader.LoadDataModelAsync(
                    Context.QueryFor<UserPracticeSession>()
                        .Fetch(s => s.PracticeDay)
                            .ThenFetch(d => d.Sessions)
                        .ThenFetch(s => s.ScoreSessions)
                        .Filter(s => s.Id.Equals(gs.PracticeSessionId)),
                    "Missing practice session");
                practiceSession.EnsureOwnership(Context.CurrentIdentity);
                // Adding before the count means the new score session is included in the
                // distinct-score tally.
                practiceSession.ScoreSessions.Add(scoreSession);

                // ensure score session is linked to practice session
                scoreSession.PracticeSessionId = practiceSession.Id;
                // Both the id and the navigation are set so the link holds whether the data layer
                // reads the key or the object.
                scoreSession.PracticeSession = practiceSession;

                // A challenge must point at the same score and score part as the session,
                // otherwise the call fails before anything is added.
                if (!string.IsNullOrWhiteSpace(gs.ChallengeId))
                {
                    scoreSession.LessonChallenge = await DataModelLoader.LoadRequiredModelId<LessonChallenge>(Context, gs.ChallengeId);
                    if (scoreSession.LessonChallenge.ScorePartScoreId != scoreSession.ScorePartScoreId)
                        throw new ArgumentException("Challenge/score score ID mismatch");
                    if (scoreSession.LessonChallenge.ScorePartId != scoreSession.ScorePartId)
                        throw new ArgumentException("Challenge/score part ID mismatch");
                }

                /* increment score opened */
                var scoreOpenCnt = (uint)practiceSession.PracticeDay.Sessions
                    .SelectMany(s => s.ScoreSessions)
                    .Select(s => s.ScorePartScoreId + s.ScorePartId)
                    .Distinct()
                    .Count();
                // Scores are keyed by concatenating score id and part id; with (S1,P1), (S1,P1)
                // and (S1,P2) the count is 2, so if ScoresOpened was 1 the open metric rises by 1
                // and ScoresOpened becomes 2. A count not above the stored value changes nothing.
                if (scoreOpenCnt > practiceSession.PracticeDay.ScoresOpened)
                {
                    ZMetrics.IncrementMetric(scoreSession, ZMetrics.PlaySessionGroup + "." + ZMetrics.VerbOpen,
                    (int)(scoreOpenCnt - practiceSession.PracticeDay.ScoresOpened), null);
                    practiceSession.PracticeDay.ScoresOpened = scoreOpenCnt;
                }

                // we have to be sure to add the session since only the practice session (and not the score session) is known
                await Context.Data.AddAsync(scoreSession);

                // The new session is returned after it has been queued with the data context.
                return scoreSession;
            }, gs);

        /// <summary>
        /// Grades the packed notes for an owned score session and, for challenge sessions, records
        /// the attempt and any coin reward.
        /// </summary>
        public IZResult<GradingResult> GradeFinish(GradeFinishArgs gf) =>
            Result<GradingResult>(nameof(GradeFinish), async set =>
            {
                var user = TuneEnv.GetTuneUser(Context.CurrentIdentity);

                var session = await DataModelLoader.LoadDataModelAsync(
                    Context.QueryForModelId<UserScoreSession, string>(gf.ScoreSessionId)
                    .FetchScoreSessionDefault(),
                    "Missing session");
                session.EnsureOwnership(Context.CurrentIdentity);

                // Only sessions played on a known instrument bump its play count and mark it as
                // used.
                if (session.PracticeSession.Instrument is not null)
                {
                    session.PracticeSession.Instrument.NumPlaySessions += 1;
                    session.PracticeSession.Instrument.Flags |= UserInstrumentFlags.HasBeenUsed;
                }

                // The attempt id is a child of the score session id built from the current
                // AttemptCount, so every played note of this call shares one attempt id.
                var attemptId = ModelId.CreateChildId(gf.ScoreSessionId, session.AttemptCount.ToString());

                /* load note data */
                List<PlayedNote> playedNotes = gf.PackedNotes
                    .Select(n => new PlayedNote(Context, n, attemptId))
                    .ToList();

                // The options carry the skill level that grading uses and that the challenge rules
                // below compare against.
                var opts = gf.Options;

                /* run grading */
                GradingResult res = await GradingResult.ForSession(Context, session, playedNotes, opts);

                /* update the lesson challenge results if we have a challenge */
                if (session.LessonChallenge is not null)
                {
                    /* load progress data and matching lesson challenge */
                    var lesson = await DataModelLoader.LoadDataModelAsync(
                        Context.QueryFor<LessonProgress>()
                        .Filter(c => c.UserId == session.UserId && c.LessonId == session.LessonChallenge.LessonId)
                        .Fetch(s => s.Challenges));
                    // A user with no progress row for this lesson yet gets a new one, added to the
                    // data context before its challenges are touched.
                    if (lesson is null)
                    {
                        await Context.Data.AddAsync(lesson = new LessonProgress()
                        {
                            Context = Context,
                            User = user,
                            LessonId = session.LessonChallenge.LessonId
                        });
                    }

                    // Progress per challenge is found by the challenge id and created on first
                    // attempt, so later attempts accumulate on the same row.
                    var challenge = lesson.Challenges.FirstOrDefault(c => c.ChallengeId == session.LessonChallenge.Id);
                    /* ensure a lesson progress challenge */
                    if (challenge is null)
                    {
                        lesson.Challenges.Add(challenge = new LessonProgressChallenge()
                        {
                            Context = Context,
                            LessonProgressUserId = session.UserId,
                            LessonProgressLessonId = session.LessonChallenge.LessonId,
                            ChallengeId = session.LessonChallenge.Id
                        });
                    }

                    /* record challenge metadata */
                    challenge.AttemptCount = challenge.AttemptCount + 1;
                    // LastSkillLevel keeps the highest skill ever attempted: a null or lower value
                    // is replaced, a higher one is left alone.
                    if (challenge.LastSkillLevel is null || challenge.LastSkillLevel < opts.Skill)
                    {
                        challenge.LastSkillLevel = opts.Skill;
                    }

                    /* we have to be able to at least pass with this level,
                     * even if the skill state indicates it's higher */
                    if (res.Attempt.IsLevelUp && opts.Skill >= session.LessonChallenge.PassingLevel)
                    {
                        // Success needs both a level-up in this attempt and a skill at least at
                        // the challenge's passing level.
                        challenge.CompletionState = LessonProgressChallengeState.Succeeded;
                        // Casting to long keeps the difference signed; with MinRewardCoins 50 and
                        // CoinReward 20 the delta is 30, CoinReward becomes 50 and 30 coins are
                        // paid, while a CoinReward already at 50 or more gives no payout, so
                        // rewards never exceed the minimum in total.
                        var rewardableDelta = ((long)session.LessonChallenge.MinRewardCoins) - challenge.CoinReward;
                        if (rewardableDelta > 0)
                        {
                            challenge.CoinReward += (uint)rewardableDelta;
                            await CoinTransaction.Reward(user, CoinTransactionType.Lesson, (ushort)rewardableDelta, challenge.ChallengeId);
                        }
                    }
                }

                // The grading result is returned whether or not a challenge was updated.
                return res;
            }, gf);
    }
}
