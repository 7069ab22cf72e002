/*
 * The base row for changes within a part, such as tempo and key. All of them share one table and
 * are told apart by Discriminator, which the constructor sets to the runtime type name. Each
 * change keeps its part and score both as objects and as ids. Its parent uuid comes from the
 * loaded part, or from the two ids when the part is not loaded.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using IZ.Core.Data;
using IZ.Core.Data.Attributes;
using Veldetro.Core.Time;

namespace Veldetro.Core.Songs.Scores.Changes
{
    /// <summary>Something of a part that changes at a beat and lasts until the next change of its kind (tempo, key).</summary>
    [Table("ScorePartChanges")]
    public class ScorePartChange : ScoreModelId, IBeatSpan
    {
        public ScorePartChange()
        {
            Discriminator = GetType().Name;
        }

        /// <summary>
        /// At most 32 characters, so a subclass name must fit.
        /// </summary>
        [MaxLength(32), OutputIgnore]
        public string Discriminator { get; set; }

        public long BeatNumber { get; set; }

        public long BeatDuration { get; set; }

        [MaxLength(16)]
        public string ScorePartId { get; set; }

        [OutputIgnore]
        public ScorePart ScorePart { get; set; }

        [MaxLength(128)]
        public string ScorePartScoreId { get; set; }

        [OutputIgnore]
        public Score ScorePartScore { get; set; }

        protected override string GetParentUuid() => ScorePart?.GetScoreUuid() ?? ModelId.CreateChildId(ScorePartScoreId, ScorePartId);

        protected internal override void SetParent(object parent)
        {
            // Only a ScorePart is accepted. Its id, score and score id are copied along with the
            // link so that objects and ids agree.
            if (parent is not ScorePart part) throw new ArgumentException($"A change belongs to a part, not {parent}");
            ScorePart = part;
            ScorePartId = part.Id;
            ScorePartScore = part.Score;
            ScorePartScoreId = part.ScoreId;
            ParentUuid = part.GetScoreUuid();
        }
    }
}
