using System.Collections.Generic;
using System.Linq;
using Veldetro.Core.Songs.Scores.Changes;
using Veldetro.Core.Time;

namespace Veldetro.Core.Engraving.Engravings.Outline;

/// <summary>
/// The column of one beat in a measure slice: the marks of every staff that start on it.
/// </summary>
internal class BeatSlice : IBeatSpan
{
    public long BeatNumber { get; set; }

    /// <summary>Beats until the next beat slice, or to the end of the measure</summary>
    public long BeatDuration =>
        (MeasureSlice.BeatSlices.Where(b => b.BeatNumber > BeatNumber).Select(b => (long?)b.BeatNumber).Min()
         ?? MeasureSlice.GetBeatEndNumber()) - BeatNumber;

    public ScoreTempo Tempo { get; set; }

    public bool IsFirstInMeasure { get; set; }

    public bool IsLastInMeasure { get; set; }

    public MeasureSlice MeasureSlice { get; set; }

    public List<MarkFrame> MarkFrames { get; } = new();

    /// <summary>X from the first beat of the measure slice</summary>
    public float LocalX { get; set; }

    public float Width { get; set; }

    public float LeftBearing => MarkFrames.Any() ? MarkFrames.Max(mf => mf.LeftBearing) : 0f;
}
