using System;
using IZ.Core.Utils;
using IZ.Core.Utils.Drawing;
using Veldetro.Core.Engraving.Engravings;
using Veldetro.Core.Grading.Graded;
using Veldetro.Core.Grading.Prompts;

namespace Veldetro.Core.Grading.Gradings;

/// <summary>
/// The engraver a <see cref="Grader"/> draws to while it grades: it also hears of sessions, attempts and grades.
/// </summary>
public interface IGradedEngraver : IEngraver, IHandleNotePress, IDisposable
{
    ZTask OnSessionBegan(Grader grader);

    ZTask OnSessionEnded(Grader grader);

    ZTask OnAttemptBeginning(Grader grader, GradedAttempt attempt);

    void OnAttemptFinished(Grader grader, GradedAttempt attempt);

    ZTask OnGoalComplete(Grader grader, GradedAttempt attempt);

    void OnGradeUpdated(Grader grader, IncrementalGrade grade, bool graded);

    void JumpToBeat(long beat);

    void EngraveExtraNote(ZPoint pos);
}
