/*
 * Bit flags for lesson steps; only None is defined so far.
 */
using System;

namespace Veldetro.Core.Lessons;

[Flags]
public enum LessonStepFlags : uint
{
    None = 0,
}
