/*
 * Whether a user's lesson challenge is passed; None (0) is the default for a new row.
 */
namespace Veldetro.Core.Lessons;

public enum LessonProgressChallengeState
{
    None = 0,
    Succeeded,
}
