namespace Veldetro.Core.Skills.Levels;

/// <summary>
/// How well a user plays something, in order. The introductions (negative) come before playing the whole thing;
/// from <see cref="TotalBeginner"/> on, the level sets the speed (see <see cref="SkillLevels.GetPlaySpeed"/>).
/// </summary>
public enum SkillLevel
{
    MelodyIntro = -30000,
    RhythmIntro = -20000,
    TotalBeginner = 0,
    Beginner = 1,
    LowerIntermediate = 2,
    Intermediate = 3,
    UpperIntermediate = 4,
    Advanced = 5,
    Expert = 6,
    Master = 7,
}
