/*
 * Lays out the beam over a chain of mark frames. The constructor links the frames to each other
 * and to this frame, builds a BeamPlan from their marks, and fits one straight line through the
 * stem ends. The line is flattened when the chain is narrow, the fit is poor or the chords repeat,
 * and is then pushed clear of every stem end. Each mark gets its stem end on that line, and the
 * plan's spans and hooks are wrapped, with the shared slope, for drawing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IZ.Core.Contexts;
using Veldetro.Core.Songs.Scores;

namespace Veldetro.Core.Engraving.Engravings.Outline;

internal class BeamSpanFrame
{
    public BeamSpan Span { get; }
    public int Level { get; }
    public float Slope { get; }
    
    /// <summary>
    /// Every span and hook frame of one BeamFrame receives the same slope, so all levels run
    /// parallel.
    /// </summary>
    public BeamSpanFrame(BeamSpan span, int level, float slope)
    {
        Span = span;
        Level = level;
        Slope = slope;
    }
}

internal class BeamHookFrame
{
    public BeamHook Hook { get; }
    public float Slope { get; }
    
    public BeamHookFrame(BeamHook hook, float slope)
    {
        Hook = hook;
        Slope = slope;
    }
}

internal class BeamFrame
{
    private readonly ScoreOutline _outline;

    public EngravingOptions Options => _outline.Options;
    public List<MarkFrame> MarkFrames { get; private set; } = new();
    public BeamPlan Plan { get; private set; }
    
    public List<BeamSpanFrame> SpanFrames { get; } = new();
    public List<BeamHookFrame> HookFrames { get; } = new();

    /// <summary>
    /// Solo means a single mark, or a plan with neither spans nor hooks.
    /// </summary>
    public bool IsSolo => MarkFrames.Count == 1 || (Plan.Spans.Count == 0 && Plan.Hooks.Count == 0);
    public bool IsStemDown { get; private set; }
    
    public float XOffset { get; private set; }
    public float LevelGap { get; private set; }

    /// <summary>
    /// markFrames must be non-empty, since First() throws on an empty list.
    /// </summary>
    public BeamFrame(ScoreOutline outline, List<MarkFrame> markFrames)
    {
        _outline = outline;
        MarkFrames = markFrames;
        for (var i = 0; i < MarkFrames.Count; i++)
        {
            var frame = MarkFrames[i];
            frame.Beams = this;
            // Both blocks set the same pair of links, leaving a doubly linked chain whose ends
            // keep their outer links untouched.
            if (i > 0)
            {
                MarkFrames[i - 1].NextBeamMark = MarkFrames[i];
                MarkFrames[i].LastBeamMark = MarkFrames[i - 1];
            }
            if (i < MarkFrames.Count - 1)
            {
                MarkFrames[i + 1].LastBeamMark = MarkFrames[i];
                MarkFrames[i].NextBeamMark = MarkFrames[i + 1];
            }
        }

        // The first mark's stem direction decides the whole beam; mixed directions are only
        // logged.
        IsStemDown = MarkFrames.First().IsStemDown;
        if (MarkFrames.Any(f => f.IsStemDown != IsStemDown))
        {
            ZContexts.Warning(Options.Log, "[BEAMS] shift {stems}", MarkFrames.Select(f => f.IsStemDown));
        }
        Plan = new BeamPlan(MarkFrames.Select(m => m.Mark).ToList());

        var gap = Options.GlyphNoteSize.Height / 2;
        
        float x0 = MarkFrames.First().XPosition;
        // Offsets are taken from the first mark, so x[0] is 0 and the fitted gy is the beam height
        // at that mark.
        var x = MarkFrames.Select(m => m.XPosition - x0).ToArray();
        var y = MarkFrames.Select(m => _outline.GetStemEndY(m.Mark, IsStemDown)).ToArray();
        (float gy, float slope) = BeamPlan.FitSlope(x, y);

        // A chain narrower than 1.2 note widths is beamed flat at the outermost stem end.
        if (x.LastOrDefault() - x.FirstOrDefault() < Options.GlyphNoteSize.Width * 1.2f)
        {
            slope = 0f;
            gy = IsStemDown ? y.Min() : y.Max();
        }
        // FitSlope yields NaN when all x are equal, as with a single mark.
        if (float.IsNaN(slope))
        {
            slope = 0f;
        }
        slope = Math.Clamp(slope, -0.35f, 0.35f);
        // If any stem end lies more than 24·Scale from the fitted line, the beam goes flat.
        if (BeamPlan.MaxDeviation(x, y, gy, slope) > 24f * Options.Scale)
        {
            gy = IsStemDown ? y.Min() : y.Max();
            slope = 0f;
        }

        if (ShouldFlattenForRepetition(MarkFrames))
        {
            slope = 0f;
            gy = IsStemDown ? y.Min() : y.Max();
        }
        
        // Lowers gy so the line sits at or below y[i] − 0.3·gap at every mark (or above y[i] +
        // 0.3·gap for stems up). For example, with y = [100, 110], slope 0 and gap 5, the
        // candidates are 98.5 and 108.5, so gy becomes at most 98.5.
        if (IsStemDown)
        {
            // compute global min of base - gap - slope*x within available range
            float gmin = float.PositiveInfinity;
            for (int i = 0; i < x.Length; i++)
            {
                float cand = y[i] - 0.30f * gap - slope * x[i];
                if (cand < gmin)
                {
                    gmin = cand;
                }
            }

            gy = Math.Min(gy, gmin);
        }
        else
        {
            float gmax = float.NegativeInfinity;
            for (int i = 0; i < x.Length; i++)
            {
                float cand = y[i] + 0.30f * gap - slope * x[i];
                if (cand > gmax)
                {
                    gmax = cand;
                }
            }

            gy = Math.Max(gy, gmax);
        }

        // Stems down attach half a stem width right of the note's left edge; stems up attach half
        // a stem width left of its right edge.
        XOffset = (IsStemDown ? 0f : 1f)  * Options.GlyphNoteSize.Width + (IsStemDown ? Options.StemLineThickness / 2f : -Options.StemLineThickness / 2f);
        for (int i = 0; i < MarkFrames.Count; i++)
        {
            float ySnapped = gy + slope * x[i];
            MarkFrames[i].StemActualY = ySnapped;
        }

        // For example, at Scale 1 with three marks, LevelGap is 22 · 2 = 44; a single mark uses 16
        // instead.
        float levelGap = ((MarkFrames.Count == 1 ? 16 : 22) * Options.Scale);
        LevelGap = levelGap * 2;
        // Span frames are ordered by level, ascending, and keep plan order within a level.
        foreach (var level in Plan.Spans.Select(s => s.Level).Distinct().OrderBy(l => l))
        {
            foreach (var span in Plan.Spans.Where(s => s.Level == level))
            {
                SpanFrames.Add(new BeamSpanFrame(span, level, slope));
            }
        }
        foreach (var hook in Plan.Hooks.OrderBy(h => h.Level))
        {
            HookFrames.Add(new BeamHookFrame(hook, slope));
        }
    }
    
    /// <summary>
    /// Quadratic count of matching pitch sets. For example, A B A gives A a count of 2, which is ≥
    /// n − 1 = 2, so the beam is flattened.
    /// </summary>
    private static bool ShouldFlattenForRepetition(IReadOnlyList<MarkFrame> chain)
    {
        int n = chain.Count;
        if (n < 3)
        {
            return false; // no real repetition pattern with <3 events
        }

        // Case A: 3+ events and at least (n-1) share an exact chordID => ABA type pattern
        // Count frequency of each chordID
        int maxDupCount = 0;
        for (int i = 0; i < n; i++)
        {
            int count = 0;
            for (int j = 0; j < n; j++)
            {
                if (SameChord(chain[i], chain[j]))
                {
                    count++;
                }
            }

            if (count > maxDupCount)
            {
                maxDupCount = count;
            }
        }

        // maxDupCount >= n - 1 means at least (n - 1) events share one chordID -> flatten
        if (maxDupCount >= n - 1)
        {
            return true;
        }

        // Case B: run of same chordID length >= 3 anywhere in the chain
        int run = 1, bestRun = 1;
        for (int i = 1; i < n; i++)
        {
            if (SameChord(chain[i], chain[i - 1]))
            {
                run++;
            }
            else
            {
                run = 1;
            }

            if (run > bestRun)
            {
                bestRun = run;
            }
        }

        if (bestRun >= 3)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Marks with no pitched notes compare equal. Note order and repeated pitches do not matter.
    /// </summary>
    private static bool SameChord(MarkFrame a, MarkFrame b)
        // two marks count as “same” if their note-pitch sets match
        => new HashSet<short>(a.NoteFrames
            .Where(n => n.Note.Pitch != null)
            .Select(n => n.Note.Pitch.ToSemitoneNumber()))
            .SetEquals(
                new HashSet<short>(b.NoteFrames
                    .Where(n => n.Note.Pitch != null)
                    .Select(n => n.Note.Pitch.ToSemitoneNumber()))
            );
}
