using System;

namespace Veldetro.Core.Grading.Graded;

/// <summary>
/// What an attempt (or a hint) is about.
/// </summary>
[Flags]
public enum GradingGroup
{
    None = 0,
    Accuracy = 1,
    WarmUp = 2,
    Chordle = 4,
}
