/*
 * Builds and parses playable ids made of a score id, a part id and a playable index. Parsing
 * splits at the last two separators, so a score id containing '/' stays whole, while the part id
 * and the index cannot contain one.
 */
using System;
using IZ.Core.Data;

namespace Veldetro.Core.Songs.Scores.Playables
{
    /// <summary>Names a playable: "scoreId/partId/playableIndex" (see <see cref="IAmPlayable"/>).</summary>
    public class PlayableIdentifier
    {
        private const string Separator = "/";

        public PlayableIdentifier(string playableUuid)
        {
            var lastSep = playableUuid?.LastIndexOf(Separator, StringComparison.Ordinal) ?? -1;
            // Searching back from lastSep - 1 finds the separator before the part id; a missing
            // separator, or one at position 0, leaves -1.
            var partSep = lastSep <= 0 ? -1 : playableUuid!.LastIndexOf(Separator, lastSep - 1, StringComparison.Ordinal);
            // partSep <= 0 rejects null, too few separators or an empty score id before Substring
            // runs. For example, "s/p/3" gives lastSep 3, partSep 1, ScoreId "s", ScorePartId "p"
            // and index 3.
            if (partSep <= 0 || !long.TryParse(playableUuid!.Substring(lastSep + 1), out var index))
                throw new ArgumentException($"'{playableUuid}' is not a playable id");
            ScoreId = playableUuid.Substring(0, partSep);
            ScorePartId = playableUuid.Substring(partSep + 1, lastSep - partSep - 1);
            PlayableIndex = index;
        }

        public PlayableIdentifier(string scoreId, string scorePartId, long playableIndex)
        {
            ScoreId = scoreId;
            ScorePartId = scorePartId;
            PlayableIndex = playableIndex;
        }

        public string ScoreId { get; }

        public string ScorePartId { get; }

        public long PlayableIndex { get; }

        public static string GetPlayableUuid(string scoreId, string scorePartId, long playableIndex) =>
            ModelId.CreateChildId(ModelId.CreateChildId(scoreId, scorePartId), playableIndex.ToString());

        public override string ToString() => GetPlayableUuid(ScoreId, ScorePartId, PlayableIndex);
    }
}
