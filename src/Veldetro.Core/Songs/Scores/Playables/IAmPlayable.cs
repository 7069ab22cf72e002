using System.Collections.Generic;
using Veldetro.Core.Songs.Scores.Signatures;
using Veldetro.Core.Time;

namespace Veldetro.Core.Songs.Scores.Playables
{
    /// <summary>
    /// A stretch of a part that can be practiced on its own: the whole part (index 0), a segment (negative index)
    /// or a chunk (positive index).
    /// </summary>
    public interface IAmPlayable : IBeatSpan
    {
        string PlayableId { get; }

        long PlayableIndex { get; }

        string PlayableHeading { get; }

        ScorePart PracticeScorePart { get; }

        List<KeySignature> PracticeKeySignatures { get; }
    }
}
