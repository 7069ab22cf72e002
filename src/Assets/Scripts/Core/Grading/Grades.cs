/*
 * Grades played notes against a score part: the skill-level overload turns the part into grading
 * options at that skill and hands off to the options overload, which does the grading.
 */
using Veldetro.Core.Grading.Gradings;
using Veldetro.Core.Recording;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Songs.Scores.Playables;
using Veldetro.Core.Songs.Scores.Segmentation;
using Veldetro.Core.Skills.Levels;
using IZ.Core.Contexts;

namespace Veldetro.Core.Grading
{
    public static class Grades
    {
        public static Graded.GradedAttempt Grade(this ScorePart sheetMusic, SkillLevel skill, params PlayedNote[] notes)
        {
            var opts = sheetMusic.ToGradingOptions().WithSkillLevel(skill);
            return sheetMusic.Grade(opts, notes);
        }

        public static Graded.GradedAttempt Grade(this ScorePart sheetMusic, GradingOptions opts, params PlayedNote[] notes)
        {
            // A new attempt must load the part's grading setup before Grade is called on it.
            var grade = sheetMusic.Context.CreateModelId<Graded.GradedAttempt>();
            grade.LoadScorePartGrading(sheetMusic, opts);
            grade.Grade(notes);
            return grade;
        }

    }
}
