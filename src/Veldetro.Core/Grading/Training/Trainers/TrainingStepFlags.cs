using System;

namespace Veldetro.Core.Grading.Training.Trainers;

[Flags]
public enum TrainingStepFlags
{
    None = 0,

    /// <summary>
    /// The step begins with the melody alone (<see cref="Veldetro.Core.Skills.Levels.SkillLevel.MelodyIntro"/>).
    /// </summary>
    MelodyIntro = 1,
}
