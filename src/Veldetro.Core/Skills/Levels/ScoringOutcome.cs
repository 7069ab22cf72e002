namespace Veldetro.Core.Skills.Levels;

/// <summary>
/// What an attempt means for the skill level it was played at.
/// </summary>
public enum ScoringOutcome
{
    Unknown = 0,
    LevelDown,
    Repeat,
    LevelUp,
}
