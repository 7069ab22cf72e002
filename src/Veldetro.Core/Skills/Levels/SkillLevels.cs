using System;
using System.Collections.Generic;
using System.Linq;

namespace Veldetro.Core.Skills.Levels;

public static class SkillLevels
{
    /// <summary>
    /// Every level, in order.
    /// </summary>
    public static readonly SkillLevel[] All = Enum.GetValues<SkillLevel>().OrderBy(l => (int)l).ToArray();

    /// <summary>
    /// The introduction levels (played before <see cref="SkillLevel.TotalBeginner"/>), in order.
    /// </summary>
    public static readonly SkillLevel[] Intros = All.Where(l => l < SkillLevel.TotalBeginner).ToArray();

    public static SkillLevel[] DefaultIntros => new[] { SkillLevel.MelodyIntro };

    /// <summary>
    /// Score (basis points) from which an attempt levels up, and below which it levels down.
    /// </summary>
    public const short LevelUpScore = 9000, LevelDownScore = 6000;

    /// <summary>
    /// Speed (percent of the written tempo) of each level from <see cref="SkillLevel.Beginner"/> on;
    /// lower levels wait for the player (speed 0).
    /// </summary>
    private static readonly Dictionary<SkillLevel, int> Speeds = new()
    {
        [SkillLevel.Beginner] = 50,
        [SkillLevel.LowerIntermediate] = 60,
        [SkillLevel.Intermediate] = 70,
        [SkillLevel.UpperIntermediate] = 80,
        [SkillLevel.Advanced] = 90,
        [SkillLevel.Expert] = 100,
        [SkillLevel.Master] = 100,
    };

    public static int GetPlaySpeed(SkillLevel level) => Speeds.GetValueOrDefault(level);

    /// <summary>
    /// The highest level played at no more than this speed (percent); <see cref="SkillLevel.TotalBeginner"/> below them all.
    /// </summary>
    public static SkillLevel GetLevelForSpeed(int percent)
        => Speeds.Where(s => s.Value <= percent).Select(s => s.Key).DefaultIfEmpty(SkillLevel.TotalBeginner).Max();

    public static string GetDescription(SkillLevel level) => level switch
    {
        SkillLevel.MelodyIntro => "Melody",
        SkillLevel.TotalBeginner => "Total Beginner",
        SkillLevel.LowerIntermediate => "Lower Intermediate",
        SkillLevel.UpperIntermediate => "Upper Intermediate",
        _ => level.ToString()
    };

    /// <summary>
    /// Only the melody (one staff) is played.
    /// </summary>
    public static bool IsSingleStaff(this SkillLevel level) => level == SkillLevel.MelodyIntro;

    public static bool AreDynamicsEnabled(this SkillLevel level) => level >= SkillLevel.Advanced;

    public static SkillLevel Next(this SkillLevel level)
    {
        var i = Array.IndexOf(All, level);
        return i < 0 || i >= All.Length - 1 ? level : All[i + 1];
    }

    public static SkillLevel Previous(this SkillLevel level)
    {
        var i = Array.IndexOf(All, level);
        return i <= 0 ? level : All[i - 1];
    }

    /// <summary>
    /// What a score (basis points) means for the level it was played at.
    /// </summary>
    public static ScoringOutcome GetOutcome(short score)
        => score >= LevelUpScore ? ScoringOutcome.LevelUp
            : score < LevelDownScore ? ScoringOutcome.LevelDown
            : ScoringOutcome.Repeat;

    /// <summary>
    /// Packs introduction levels into bits (one bit per <see cref="Intros"/> entry).
    /// </summary>
    public static int PackIntroductionLevels(params SkillLevel[] levels)
        => levels.Select(l => Array.IndexOf(Intros, l)).Where(i => i >= 0).Aggregate(0, (bits, i) => bits | (1 << i));

    public static SkillLevel[] UnpackIntroductionLevels(int packed)
        => Intros.Where((_, i) => (packed & (1 << i)) != 0).ToArray();
}
