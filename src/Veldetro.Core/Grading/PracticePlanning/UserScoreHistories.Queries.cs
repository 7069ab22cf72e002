using System.Linq;
using IZ.Core.Data;

namespace Veldetro.Core.Grading.PracticePlanning
{
    public static partial class UserScoreHistories
    {
        /// <summary>
        /// Rows of one user about one score part, limited to the given playable indexes (all when none are given).
        /// </summary>
        public static IZQueryable<T> FilterScorePart<T>(this IZQueryable<T> q, string userId, string scoreId, string partId,
            params long[] playables) where T : DataObject, IUserScoreHistory
        {
            q = q.Filter(h => h.UserId == userId && h.ScorePartScoreId == scoreId && h.ScorePartId == partId);
            if (!playables.Any())
                return q;
            var indexes = playables.ToList();
            return q.Filter(h => indexes.Contains(h.PlayableIndex));
        }

        /// <summary>
        /// What grading a score session needs: its user, its practice session with the instrument and the practice day,
        /// the full score part and the lesson challenge.
        /// </summary>
        public static IZQueryable<UserScoreSession> FetchScoreSessionDefault(this IZQueryable<UserScoreSession> q)
            => q.Fetch(s => s.User)
                .Fetch(s => s.PracticeSession).ThenFetch(p => p.Instrument)
                .Fetch(s => s.PracticeSession).ThenFetch(p => p.PracticeDay)
                .Fetch(s => s.ScorePart)
                .Fetch(s => s.LessonChallenge);
    }
}
