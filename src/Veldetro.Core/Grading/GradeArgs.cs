/*
 * Plain data holders for grading requests: one carries a challenge id plus session and score ids,
 * the other a score session id, grading options and packed notes.
 */
using System.Collections.Generic;
using IZ.Core.Data;
using Veldetro.Core.Grading.Gradings;
namespace Veldetro.Core.Grading
{
    public class GradePrepareOpts: TransientObject
    {
        public string ChallengeId { get; set; }

        /// <summary>
        /// Sets the id and returns this same instance for chaining, typed as the base class even
        /// when called on a derived object.
        /// </summary>
        public GradePrepareOpts WithChallengeId(string challengeId)
        {
            ChallengeId = challengeId;
            return this;
        }
    }
    public class GradePrepareArgs: GradePrepareOpts
    {
        public string PracticeSessionId { get; set; }
        public string ScoreId { get; set; }
        public string ScorePartId { get; set; }
    }
    
    public class GradeFinishArgs: TransientObject
    {
        public string ScoreSessionId { get; set; }
        public GradingOptions Options { get; set; }
        /// <summary>
        /// Starts as an empty list, so callers can add notes without creating one first.
        /// </summary>
        public List<string> PackedNotes { get; set; } = new();
    }
}
