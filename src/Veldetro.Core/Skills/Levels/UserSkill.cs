using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;
using IZ.Core;
using IZ.Core.Auth;
using IZ.Core.Data;
using IZ.Core.Data.Attributes;
using Veldetro.Core.Grading.PracticePlanning;
using Veldetro.Core.Songs;
using Veldetro.Core.Users;

namespace Veldetro.Core.Skills.Levels;

/// <summary>
/// A user's skill at something on one instrument: the level, which each played history raises or lowers,
/// and which decays while the user does not play.
/// </summary>
public abstract class UserSkill : DataObject, IAmOwned<TuneUser>, ICreatedAt
{
    /// <summary>
    /// Days without playing that cost one level (never below <see cref="SkillLevel.TotalBeginner"/>).
    /// </summary>
    public const int DecayDays = 14;

    [MaxLength(255), ForeignKey(nameof(User))]
    public string UserId { get; set; }

    public TuneUser User { get; set; }

    [Observable]
    public InstrumentType InstrumentType { get; set; }

    public SkillLevel Skill { get; set; }

    [ApiDocs("The highest level reached")]
    public SkillLevel SkillMax { get; set; }

    [NotMapped, JsonIgnore, Observable]
    public string SkillName => Skill.ToString();

    [NotMapped, JsonIgnore]
    public abstract string SkillId { get; }

    public int PlayCount { get; set; }

    public ulong Points { get; set; }

    [ApiDocs("Score (basis points) of the last history")]
    public short Score { get; set; }

    [Observable]
    public double HoursPlayed { get; set; }

    public DateTime LastPlayedAt { get; set; }

    [ApiDocs("Until when the decay of the level has been applied")]
    public DateTime DecayedAt { get; set; }

    public DateTime CreatedAt { get; set; }

    [NotMapped, JsonIgnore]
    public int PracticeWeight => (int)SkillLevel.Master - Math.Max((int)Skill, (int)SkillLevel.TotalBeginner);

    /// <summary>
    /// Applies a played history: the level first decays for the time not played; then a history that levels up
    /// raises the level to the one it was played at, and one that levels down puts it below the one it was played at
    /// (so the histories of one attempt count once).
    /// </summary>
    public virtual void AddHistory(UserScoreHistory history)
    {
        var at = history.CreatedAt == default ? ZEnv.Now : history.CreatedAt;
        Decay(at);

        if (history.Outcome == ScoringOutcome.Unknown)
            history.Outcome = SkillLevels.GetOutcome(history.Score);

        if (history.Outcome == ScoringOutcome.LevelUp && history.Skill > Skill)
            Skill = history.Skill;
        else if (history.Outcome == ScoringOutcome.LevelDown && history.Skill <= Skill)
            Skill = history.Skill.Previous();

        if (Skill > SkillMax)
            SkillMax = Skill;
        Points += history.Points;
        Score = history.Score;
        HoursPlayed += history.MinutesPlayed / 60;
        LastPlayedAt = at;
    }

    private void Decay(DateTime at)
    {
        if (DecayedAt != default)
        {
            var levels = (int)((at - DecayedAt).TotalDays / DecayDays);
            for (var i = 0; i < levels && Skill > SkillLevel.TotalBeginner; i++)
                Skill = Skill.Previous();
        }
        DecayedAt = at;
    }
}
