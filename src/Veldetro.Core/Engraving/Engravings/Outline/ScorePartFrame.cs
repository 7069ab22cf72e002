/*
 * Holds one part's staff frames and stacks them vertically. The constructor builds a frame per
 * staff, SplitMeasures moves measures from a given index into a fresh frame, AddSpan hands a span
 * to the staves it names, and FinalizeSizes sizes each staff, then sets their y offsets and the
 * part's height.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Songs.Scores.Spans;
using Veldetro.Core.Time;

namespace Veldetro.Core.Engraving.Engravings.Outline;

/// <summary>A complete staff from start to finish, even if it spans many lines</summary>
internal class ScorePartFrame : IBeatSpan
{
    private readonly ScoreOutline _outline;

    public ScorePartFrame(ScoreOutline outline, ScorePart part, bool create = true)
    {
        Uuid = part.GetScoreUuid();
        ScorePart = part;
        _outline = outline;
        // SplitMeasures builds with create false and fills the staff frames itself.
        if (!create)
            return;

        List<Staff> staves = part.Staves.ToList();
        // Highest Id first; FinalizeSizes stacks from the first frame, which StavesBottom reads as
        // the bottom, so the highest-numbered staff sits lowest.
        staves.Sort((a, b) => b.Id.CompareTo(a.Id));
        foreach (Staff staff in staves)
        {
            // When StaffIdx is set, only that staff gets a frame.
            if (Options.StaffIdx.HasValue && staff.Id != (long)Options.StaffIdx.Value)
                continue;

            StaffFrames.Add(new StaffFrame(outline, this, staff));
        }
    }

    public string Uuid { get; }
    /// <summary>
    /// Start and length run from the earliest measure start to the latest measure end over all
    /// staves.
    /// </summary>
    public long BeatNumber => StaffFrames.SelectMany(sf => sf.MeasureFrames.Select(mf => mf.Measure.BeatNumber)).Min();
    public long BeatDuration => StaffFrames.SelectMany(sf => sf.MeasureFrames.Select(mf => mf.Measure.GetBeatEndNumber())).Max() - BeatNumber;
    public ScorePart ScorePart { get; }

    private EngravingOptions Options => _outline.Options;

    public List<StaffFrame> StaffFrames { get; } = [];

    public float StavesBottom { get; private set; }
    public float StavesTop { get; private set; }
    /// <summary>Sum of y-heights of all staves post-finalize sizes</summary>
    public float Height { get; private set; }

    /// <summary>From parent... enhances page-flow with this enabled</summary>
    public float YPosition { get; set; }

    public ScorePartFrame? SplitMeasures(int nextMeasureId)
    {
        ScorePartFrame part = new(_outline, ScorePart, false);
        part.StaffFrames.AddRange(StaffFrames.Select(f => f.SplitMeasures(part, nextMeasureId)!).Where(f => f is not null));
        // No staff had measures from that index, so there is nothing to split off.
        if (!part.StaffFrames.Any())
            return null;

        return part;
    }

    public List<SpanFrame> AddSpan(ScorePartSpan span, SpanBreak realBeatRange)
    {
        if (Options.Flags.HasFlag(EngravingFlags.HideSections) && span.IsSection)
            return new();
        // An empty StaffIds list means the span applies to every staff.
        return StaffFrames.ToList().Where(s => !span.StaffIds.Any() || span.StaffIds.Contains((ushort)s.Staff.Id)).Select(s => s.AddSpan(span, realBeatRange)).ToList();
    }

    public void FinalizeSizes()
    {
        Height = 0;
        foreach (StaffFrame staffFrame in StaffFrames)
        {
            staffFrame.FinalizeSizes();
            // Height is the running stack offset here; a staff with negative UnderflowY is pushed
            // up by that amount.
            staffFrame.YPosition = Height - (staffFrame.UnderflowY < 0 ? staffFrame.UnderflowY : 0);
            Height += staffFrame.Height;
        }

        StavesBottom = StaffFrames.First().YPosition + Options.MeasureHeightAboveBelow;
        StavesTop = StaffFrames.Last().YPosition + Options.MeasureHeightAboveBelow + Options.StavesHeight;
        // Height is then recomputed from the top staff's top plus the margin and its OverflowY.
        Height = StavesTop + Options.MeasureHeightAboveBelow + StaffFrames.Last().OverflowY;
    }
}
