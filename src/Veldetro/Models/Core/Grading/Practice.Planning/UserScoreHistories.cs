/*
 * Extension helpers turn a score-history record's score, part and playable index into identifiers,
 * and build a query for a user's history rows on one score part, optionally narrowed to given
 * playable indexes.
 */
using System;
using IZ.Core.Contexts;
using IZ.Core.Data;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Songs.Scores.Playables;

namespace Veldetro.Core.Grading.PracticePlanning
{
	public static partial class UserScoreHistories
	{
		public static string? GetScorePartUuid(this IUserScoreHistory history) => ModelId.CreateChildId(history.ScorePartScoreId, history.ScorePartId.ToString());

		/// <summary>
		/// Only negative playable indexes name a segment. The segment position is the magnitude
		/// minus one, so -1 gives child "0" and -3 gives child "2" under the part id. Zero and
		/// positive indexes return null.
		/// </summary>
		public static string? GetScoreSegmentUuid(this IUserScoreHistory history) => history.PlayableIndex < 0 ? ModelId.CreateChildId(history.GetScorePartUuid(), (Math.Abs(history.PlayableIndex) - 1).ToString()) : null;

		public static string GetPlayableUuid(this IUserScoreHistory history) => PlayableIdentifier.GetPlayableUuid(history.ScorePartScoreId, history.ScorePartId, history.PlayableIndex);

		public static IZQueryable<T> QueryForHistory<T>(this ScorePart scorePart, string userId, params long[] playables) where T : DataObject, IUserScoreHistory
		{
			return scorePart.Context.QueryFor<T>().FilterScorePart(userId, scorePart.ScoreId, scorePart.Id, playables);
		}
	}
}
