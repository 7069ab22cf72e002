using System;
using System.Collections.Generic;
using System.Linq;
using IZ.Core.Utils.Drawing;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Songs.Scores.Collections;
using Veldetro.Core.Songs.Scores.Marks;
using Veldetro.Core.Songs.Scores.Spans;
using Veldetro.Core.Time;
using Veldetro.Core.Utils;

namespace Veldetro.Core.Engraving.Engravings.Outline;

/// <summary>Aligned staves from three voices versus all staves in a part, over a single line</summary>
internal class StaffFrame(ScoreOutline outline, ScorePartFrame part, Staff staff) : IBeatSpan
{
    private readonly ScoreOutline _outline = outline;
    private readonly ScorePartFrame _part = part;

    public string Uuid { get; } = staff.GetScoreUuid();
    public long BeatNumber { get; } = staff.BeatNumber;
    public long BeatDuration { get; } = staff.BeatDuration;

    /// <summary>This staff, but with the entire row alignment context</summary>
    public List<MeasureFrame> MeasureFrames { get; } = new List<MeasureFrame>();

    public Staff Staff { get; } = staff;

    /// <summary>Staff height arbitrarily - can cut staves after</summary>
    public float Height { get; private set; }

    /// <summary>Gets how much of the height is on the wrong side of the bottom line. Only returns the negative part.</summary>
    public float UnderflowY { get; private set; }

    /// <summary>From parent... enhances page-flow with this enabled</summary>
    public float YPosition { get; set; }

    public float OverflowY { get; private set; }

    public float OverflowHeight { get; private set; }

    public StaffFrame? SplitMeasures(ScorePartFrame part, int nextMeasureId)
    {
        StaffFrame frame = new(_outline, part, Staff);
        frame.MeasureFrames.AddRange(MeasureFrames.Select(f => f.SplitMeasure(frame, nextMeasureId++)!).Where(f => f is not null)); 

        if (!frame.MeasureFrames.Any())
            return null;

        return frame;
    }
    public SpanFrame AddSpan(Span span, SpanBreak realBeatRange) => new(this, span, realBeatRange);

    public void FinalizeSizes()
    {
        // high and low point for stems and beams go beyond bottom line
        Height = _outline.GetStemEndY(Staff.Marks.MinBy(p => _outline.GetStepY(Staff, p.Notes.MinBy(n => n.Pitch))!)); // lowest = pitch is highest
        UnderflowY = _outline.GetStemEndY(Staff.Marks.MaxBy(p => _outline.GetStepY(Staff, p.Notes.MaxBy(n => n.Pitch))!), false); // highest = pitch is lowest

        YPosition -= UnderflowY;
        MeasureFrames.ForEach(f => f.FinalizeSizes());

        OverflowY = MeasureFrames.Min(s => s.OverflowY);
        OverflowHeight = MeasureFrames.Max(s => s.OverflowHeight);

        if (OverflowY < 0)
        {
            YPosition -= OverflowY;
            Height += OverflowHeight;
        }
    }
}
