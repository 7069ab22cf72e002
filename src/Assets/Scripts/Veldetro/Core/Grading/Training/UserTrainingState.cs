/*
 * Holds one user's training state for one instrument: their skill set, the current practice and
 * score sessions, and a cache of song skills for each playable. BeginScore asks the server to
 * prepare grading and makes the result the current score session. LoadStateForPlayables fetches
 * skills only for playables not requested before. UpdateGradingState stores a grading result's
 * skills and its session. Skill-level queries then read the cache and fall back to MelodyIntro for
 * anything not loaded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Cysharp.Threading.Tasks;
using IZ.Core.Api;
using IZ.Core.Contexts;
using IZ.Core.Data;
using IZ.Core.Observability;
using IZ.Core.Utils;
using Serilog;
using Veldetro.Core.Grading.Gradings;
using Veldetro.Core.Grading.PracticePlanning;
using Veldetro.Core.Skills;
using Veldetro.Core.Skills.Levels;
using Veldetro.Core.Songs;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Songs.Scores.Playables;
using Veldetro.Core.Songs.Scores.Segmentation;
using Veldetro.Core.Users;

namespace Veldetro.Core.Grading.Training
{
    public interface IUserTrainingState : IHaveContext, IHaveLogger, IGetLogged
    {
        InstrumentType InstrumentType { get; }

        UserSkillSet Skills { get; }
        TuneUser User { get; }
        
        UserPracticeSession PracticeSession { get; }
        UserScoreSession ScoreSession { get; }
        
        /// <summary>
        /// Picks the named part, or the first part when none is named; throws when the score has no
        /// parts or lacks the named part.
        /// </summary>
        async ZTask<ScorePart> LoadPlayablePart(PlayableIdentifier id)
        {
            // load full score from cache or API
            var score = await Context.BeginRequest<SongsQuery>()
                // cache query because this could be used a lot during play
                .GetScore(id.ScoreId).Cache("Score");
            // Leaving out the part on a score with several parts still works, but only the first
            // part is used, so it is logged.
            if (id.ScorePartId == null && score.Parts.Count > 1)
                Log.Warning("[SCORE] {id} has more than one part but no part specified", id.ScoreId);
            return id.ScorePartId == null 
                ? score.Parts.FirstOrDefault() ?? throw new SystemException($"Score {id.ScoreId} has no parts")
                : score.Parts.FirstOrDefault(p => p.Id == id.ScorePartId) ?? throw new Exception($"Part {id.ScorePartId} does not exist in {score.Id}");
        }
        UserPracticePlan PracticePlan => PracticeDay.PracticePlan;
        UserPracticeDay PracticeDay => PracticeSession.PracticeDay;
        
        Task<UserScoreSession> BeginScore(ScorePart scorePart, GradePrepareOpts gradeOpts = null);
        Task LoadStateForPlayables(params IAmPlayable[] playables);
        /// <summary>
        /// Playables with no cached state report MelodyIntro.
        /// </summary>
        SkillLevel GetPlayableSkillLevel(IAmPlayable p) => GetStateForPlayable(p)?.Skill ?? SkillLevel.MelodyIntro;
        /// <summary>
        /// Returns the lower of the part's own level and the lowest chunk level, taking one chunk
        /// per PlayableIndex. Example: with the part at level C and chunk groups at B and D, where
        /// B ranks below C, the result is B. With no chunks, the chunk level used is MelodyIntro.
        /// </summary>
        SkillLevel GetScorePartSkillLevel(ScorePart scorePart, bool usingChunks = true)
        {
            var partLevel = GetPlayableSkillLevel(scorePart);
            if (usingChunks)
            {
                var chunkLevels = scorePart.Segments.SelectMany(s => s.Chunks).GroupBy(c => c.PlayableIndex)
                    .Select(p => GetPlayableSkillLevel(p.First())).ToList();
                var chunkLevel    = !chunkLevels.Any() ? SkillLevel.MelodyIntro : chunkLevels.Min();
                return chunkLevel >= partLevel ? partLevel : chunkLevel;
            }
            else return partLevel;
        }
        
        UserSkillSong GetStateForPlayable(IAmPlayable playable);
        void UpdateGradingState(GradingResult result, ScorePart scorePart); 
    }

    public class UserTrainingState : TransientObject, IUserTrainingState
    {
        /// <summary>
        /// Cached song skills filled by SaveScoreSkills; a later entry with the same key replaces
        /// the earlier one.
        /// </summary>
        private readonly Dictionary<string, UserSkillSong> _states = new();
        public InstrumentType InstrumentType { get; }
        public TuneUser User { get; }
        /// <summary>
        /// Follows the current score session's practice session once one is set, otherwise the
        /// session given at construction.
        /// </summary>
        public UserPracticeSession PracticeSession => ScoreSession?.PracticeSession ?? _origSession;
        public UserScoreSession ScoreSession { get; private set; }
        public UserSkillSet Skills { get; }
        
        private readonly UserPracticeSession _origSession;
        /// <summary>
        /// Playable ids already passed to LoadStateForPlayables, so each one is fetched at most
        /// once per instance.
        /// </summary>
        private readonly HashSet<string> _requestedPlayables = new ();
     
        public UserTrainingState(IZContext context, TuneUser user, UserPracticeSession practiceSession, InstrumentType instrumentType) : base(context)
        {
            InstrumentType = instrumentType;
            User = user;
            _origSession = practiceSession;
            
            Skills = user.Skills.FirstOrDefault(s => s.Instrument == instrumentType) 
                     ?? UserSkillSet.Create(Context, user.Id, instrumentType);
        }

        /// <summary>
        /// Needs a practice session; the returned session replaces ScoreSession and is linked to
        /// this user and the part.
        /// </summary>
        public async Task<UserScoreSession> BeginScore(ScorePart scorePart, GradePrepareOpts gradeOpts = null)
        {
            var session = await Context.BeginRequest<GradeMutations>()
                .GradePrepare(new GradePrepareArgs
                {
                    Context = Context,
                    PracticeSessionId = PracticeSession.Id,
                    ScoreId = scorePart.ScoreId,
                    ScorePartId = scorePart.Id,
                    ChallengeId = gradeOpts?.ChallengeId
                }).Execute();
            
            SetScoreSession(session, scorePart);
            Log.Information("[SESSION] play [ATTEMPT] began {session} on practice session {sessionId}", 
                PracticeSession.Id, ScoreSession.Id);
            return ScoreSession;
        }
        public async Task LoadStateForPlayables(params IAmPlayable[] playables)
        {
            // HashSet.Add returns false for ids already requested, which filters them out and
            // marks new ones in the same pass.
            SaveScoreSkills(await LoadUserSkills(Context, playables.Where(p => _requestedPlayables.Add(p.PlayableId)).ToArray()));
        }

        private void SaveScoreSkills(params UserSkillSong[] skills)
        {
            foreach (var state in skills)
            {
                 _states[state.GetPlayableUuid()] = state;
            }
        }

        public void UpdateGradingState(GradingResult result, ScorePart scorePart)
        {
            Log.Information("[GRADE] saving {count} song skills with {day}", 
                result.Skills.Songs.Count, result.Session.PracticeSession.PracticeDay);
            SaveScoreSkills(result.Skills.Songs.ToArray());
            // The result's skill set replaces whatever set the user had for this instrument.
            User.Skills.RemoveAll(s => s.Instrument == InstrumentType);
            User.Skills.Add(result.Skills);
            SetScoreSession(result.Session, scorePart);
        }

        /// <summary>
        /// Attaches the user, the part and the part's score to the session before it becomes
        /// current.
        /// </summary>
        private void SetScoreSession(UserScoreSession session, ScorePart scorePart)
        {
            session.UserId = User.Id;
            session.User = User;
            
            ScoreSession = session;
            ScoreSession.ScorePart = scorePart;
            ScoreSession.ScorePartScore = scorePart.Score;
        }

        public UserSkillSong GetStateForPlayable(IAmPlayable playable)
        {
            return _states.GetValueOrDefault(playable.PlayableId);
        }

        private static async Task<UserSkillSong[]> LoadUserSkills(IZContext context, params IAmPlayable[] playables)
        {
            // Skills are requested for each distinct score of the playables, using the first
            // playable's instrument, so the response can cover more than the playables asked for;
            // empty input makes no request.
            return playables.Any() ?
                await context.BeginRequest<SkillQuery>().GetSkillScores(
                    playables.Select(p => p.PracticeScorePart.ScoreId).Distinct().ToList(), 
                    playables.First().PracticeScorePart.Instrument).Execute()
                : Array.Empty<UserSkillSong>();
        }
    }
}
