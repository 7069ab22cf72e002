/*
 * The skill record for one playable of a score part, found by score id, part id and a signed
 * playable index. Negative is a segment, 0 is the whole part, positive is a chunk. Segments,
 * Measures and Histories are not mapped. UserSkillSet fills the first two when it loads a user's
 * skills. Histories collects what AddHistory applied to this object, while GetHistories reads the
 * stored rows again.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using IZ.Core.Contexts;
using IZ.Core.Data;
using IZ.Core.Data.Attributes;
using Veldetro.Core.Grading.PracticePlanning;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Songs.Scores.Segmentation;

namespace Veldetro.Core.Skills.Levels;

/// <summary>
/// A user's skill at one playable of a score part: the whole part (PlayableIndex 0), a segment (negative) or a chunk (positive).
/// </summary>
[Table("UserSkillSongs")]
[ApiIndex("UserId", "ScorePartScoreId", "ScorePartId", "PlayableIndex")]
public class UserSkillSong : UserSkill, IUserScoreHistory
{
    [MaxLength(128)]
    public string ScorePartScoreId { get; set; }

    [OutputIgnore]
    public Score ScorePartScore { get; set; }

    [MaxLength(16)]
    public string ScorePartId { get; set; }

    [OutputIgnore]
    public ScorePart ScorePart { get; set; }

    /// <summary>
    /// The sign alone picks the kind, so -1 is a segment and 1 is a chunk.
    /// </summary>
    [ApiDocs("Neg=Segment, 0=FullScore, Pos=Chunk")]
    public long PlayableIndex { get; set; }

    [NotMapped, JsonIgnore, Observable]
    public string PlayableType => PlayableIndex == 0 ? "score" : PlayableIndex < 0 ? "segment" : "chunk";

    public override string SkillId => this.GetPlayableUuid();

    [NotMapped]
    public ScoreSegment Segment { get; set; }

    [NotMapped, ApiDocs("Skills of the segments of the whole part")]
    public List<UserSkillSong> Segments { get; set; } = new();

    [NotMapped, ApiDocs("Skills of the chunks of the whole part")]
    public List<UserSkillSong> Measures { get; set; } = new();

    [NotMapped]
    public List<UserScoreHistory> Histories { get; set; } = new();

    /// <summary>
    /// The histories of this playable, newest first.
    /// </summary>
    public async Task<UserScoreHistory[]> GetHistories(int? limit = null)
    {
        // Loads every stored history of this user and playable, then sorts and trims them in
        // memory, so the limit does not narrow the query.
        var histories = await Context.QueryFor<UserScoreHistory>()
            .FilterScorePart(UserId, ScorePartScoreId, ScorePartId, PlayableIndex)
            .LoadDataModelsAsync();
        var newest = histories.OrderByDescending(h => h.CreatedAt);
        // A limit of 0 gives an empty array, and no limit gives all of them.
        return (limit.HasValue ? newest.Take(limit.Value) : newest).ToArray();
    }

    public override void AddHistory(UserScoreHistory history)
    {
        // The base runs first: it applies decay and sets an unknown outcome on the history before
        // the history is kept in the list.
        base.AddHistory(history);
        Histories.Add(history);
    }

    public override string ToString() => $"<SkillSong {SkillId} {Skill} x{PlayCount} />";
}
