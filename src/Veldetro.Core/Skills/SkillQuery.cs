using System.Collections.Generic;
using System.Linq;
using IZ.Core.Api;
using IZ.Core.Auth;
using IZ.Core.Contexts;
using IZ.Core.Data;
using IZ.Core.Exceptions;
using Veldetro.Core.Skills.Levels;
using Veldetro.Core.Songs;

namespace Veldetro.Core.Skills;

public class SkillQuery : ZQueryBase
{
    public SkillQuery(IZContext context) : base(context)
    {
    }

    /// <summary>The user's skills on the instrument (the current user's when no user is given).</summary>
    public IZResult<UserSkillSet> GetUserSkills(InstrumentType instrument = InstrumentType.Piano, string userId = null) =>
        Result<UserSkillSet>(nameof(GetUserSkills), _ => UserSkillSet.ForUser(Context, GetUserId(userId), instrument, null), instrument, userId);

    /// <summary>The user's skills in the scores (each score with its segments and measures).</summary>
    public IZResult<UserSkillSong[]> GetSkillScores(List<string> scoreIds, InstrumentType instrument = InstrumentType.Piano, string userId = null) =>
        Result<UserSkillSong[]>(nameof(GetSkillScores), async _ =>
        {
            var ids = scoreIds ?? new List<string>();
            var skills = await UserSkillSet.ForUser(Context, GetUserId(userId), instrument, null);
            return skills.Songs.Where(s => s.PlayableIndex == 0 && ids.Contains(s.ScorePartScoreId)).ToArray();
        }, scoreIds, instrument, userId);

    /// <summary>The user's skills in the playables (scores, segments or chunks by their uuid).</summary>
    public IZResult<UserSkillSong[]> GetSkillPlayables(List<string> playableUuids, InstrumentType instrument = InstrumentType.Piano, string userId = null) =>
        Result<UserSkillSong[]>(nameof(GetSkillPlayables), async _ =>
        {
            var ids = playableUuids ?? new List<string>();
            var skills = await UserSkillSet.ForUser(Context, GetUserId(userId), instrument, null);
            return skills.Songs.Where(s => ids.Contains(s.SkillId)).ToArray();
        }, playableUuids, instrument, userId);

    /// <summary>The user asked for: only the current user's skills may be read, unless by an admin.</summary>
    private string GetUserId(string userId)
    {
        var current = ZContexts.CurrentUserId(Context);
        var uid = userId ?? current ?? throw new ZUnauthorizedException("Sign in to see skills", Context);
        if (uid != current && (Context.CurrentIdentity?.Role ?? ZUserRole.Visitor) < ZUserRole.Admin)
            throw new ZUnauthorizedException($"The skills of {uid} are not for {current ?? "a visitor"}", Context);
        return uid;
    }
}
