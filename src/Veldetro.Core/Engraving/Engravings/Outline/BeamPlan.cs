using System;
using System.Collections.Generic;
using System.Linq;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Sounds.Notes;

namespace Veldetro.Core.Engraving.Engravings.Outline;

public sealed class BeamSpan
{
    public int Level { get; set; }
    public int Start { get; set; }
    public int End { get; set; }
    public BeamSpan(int level, int start, int end) { Level = level; Start = start; End = end; }
}

public sealed class BeamHook
{
    public int Level { get; set; }
    public int Index { get; set; }
    public HookDir Dir { get; set; }
    public BeamHook(int level, int index, HookDir dir) { Level = level; Index = index; Dir = dir; }
}

public enum HookDir
{
    Left,
    Right,
}

/// <summary>
/// The beams over a chain of marks: one span for each level (1 = eighths, 2 = sixteenths...) that two or more
/// neighbouring marks share, and a hook where a single mark has a level its neighbours lack.
/// </summary>
internal sealed class BeamPlan
{
    public List<BeamSpan> Spans { get; } = new();

    public List<BeamHook> Hooks { get; } = new();

    public BeamPlan(List<Mark> marks)
    {
        var levels = marks.Select(m => m.Notes.Any() ? m.Notes.Max(n => n.BeatFragment.FlagCount()) : 0).ToArray();
        var maxLevel = levels.Any() ? levels.Max() : 0;
        for (var level = 1; level <= maxLevel; level++)
        {
            var start = -1;
            for (var i = 0; i <= levels.Length; i++)
            {
                var has = i < levels.Length && levels[i] >= level;
                if (has && start < 0)
                {
                    start = i;
                }
                else if (!has && start >= 0)
                {
                    var end = i - 1;
                    if (end > start)
                    {
                        Spans.Add(new BeamSpan(level, start, end));
                    }
                    else if (level > 1 && levels.Length > 1)
                    {
                        Hooks.Add(new BeamHook(level, start, start == 0 ? HookDir.Right : HookDir.Left));
                    }

                    start = -1;
                }
            }
        }
    }

    /// <summary>Least-squares line through the points: its value at x = 0 and its slope (NaN when all x are equal)</summary>
    public static (float y0, float slope) FitSlope(float[] x, float[] y)
    {
        var mx = x.Average();
        var my = y.Average();
        float sxy = 0f, sxx = 0f;
        for (var i = 0; i < x.Length; i++)
        {
            sxy += (x[i] - mx) * (y[i] - my);
            sxx += (x[i] - mx) * (x[i] - mx);
        }

        var slope = sxy / sxx;
        return (my - slope * mx, slope);
    }

    /// <summary>Largest distance of a point from the line</summary>
    public static float MaxDeviation(float[] x, float[] y, float y0, float slope)
    {
        float max = 0f;
        for (var i = 0; i < x.Length; i++)
        {
            max = Math.Max(max, Math.Abs(y[i] - (y0 + slope * x[i])));
        }

        return max;
    }
}
