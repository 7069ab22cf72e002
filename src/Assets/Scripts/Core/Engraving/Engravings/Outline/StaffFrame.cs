/*
 * Builds the layout frame for one staff: measure frames, the span frames placed around them, and
 * the staff's vertical extent. The public constructor walks the staff's measures, registers each
 * with the outline's shared measure slice, records clef, key and time changes, and files marks
 * into beat slices. Spans are queued with AddSpan, and FinalizeSizes then places them above or
 * below the measures, sets lyric gaps and derives UnderflowY, OverflowY and Height. BeatNumber,
 * BeatDuration and FinalizeSizes need at least one measure frame, since First, Last, Min and Max
 * throw on an empty list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Songs.Scores.Changes;
using Veldetro.Core.Songs.Scores.Signatures;
using Veldetro.Core.Songs.Scores.Spans;
using Veldetro.Core.Time;

namespace Veldetro.Core.Engraving.Engravings.Outline
{
    internal class StaffFrame : IBeatSpan
    {
        private ScoreOutline _outline;
        private ScorePartFrame _scorePartFrame;
        public List<MeasureFrame> MeasureFrames { get; } = new List<MeasureFrame>();
        public List<SpanFrame> SpanFrames { get; } = new List<SpanFrame>();
        public List<SpanFrame> TopSpanFrames { get; } = new List<SpanFrame>();
        public List<SpanFrame> BottomSpanFrames { get; } = new List<SpanFrame>();
        public string Uuid { get; }

        public long BeatNumber => MeasureFrames.First().Measure.BeatNumber;
        /// <summary>
        /// Runs from the first measure's start to the last measure's end, e.g. measures starting at
        /// beat 0 and ending at beat 16 give 16.
        /// </summary>
        public long BeatDuration => MeasureFrames.Last().Measure.GetBeatEndNumber() - BeatNumber;

        private EngravingOptions Options => _outline.Options;

        public Staff Staff { get; }

        public float UnderflowY { get; private set; }
        public float OverflowY { get; private set; }
        public float Height { get; private set; }
        public float YPosition { get; set; }
        
        /// <summary>
        /// Moves every measure with Id at or above nextMeasureId into a new frame for the same
        /// staff, e.g. Ids 0–5 with nextMeasureId 4 leave 0–3 here and move 4 and 5; returns null
        /// when nothing moves.
        /// </summary>
        public StaffFrame SplitMeasures(ScorePartFrame partFrame, int nextMeasureId)
        {
            var leftovers = MeasureFrames
                .Where(mf => mf.Measure.Id >= nextMeasureId)
                .ToList();
            if (!leftovers.Any()) return null;
            MeasureFrames.RemoveAll(mf => mf.Measure.Id >= nextMeasureId);
            return new StaffFrame(_outline, partFrame, Staff, leftovers);
        }

        public void FinalizeSizes()
        {
            UnderflowY = MeasureFrames.Min(ms => ms.UnderflowY);
            OverflowY = MeasureFrames.Max(ms => ms.OverflowY);
            
            // Pedal frames go first so they enter the top and bottom lists ahead of other spans;
            // Union also drops duplicate entries.
            var pedals = SpanFrames.Where(f => f.Span is PedalSpan).ToList();
            var others = SpanFrames.ToList();
            others.RemoveAll(f => f.Span is PedalSpan);
            var frames = pedals.Union(others).ToList();
            
            // Padding scales with the engraving scale, e.g. a scale of 1.5 gives 15.
            var spanPad = 10 * Options.Scale;
            foreach (var frame in frames)
            {
                frame.Rect.X = _outline.GetPositionOfBeat(frame.BeatNumber, false);
                frame.FinalizeSize();
                // A frame covering no measure is logged and skipped, so it stays in SpanFrames but
                // is never placed in the top or bottom lists.
                frame.WithinMeasureFrames = MeasureFrames.Where(mf => mf.Measure.OverlapsWithBeatRange(frame.GetBeatRange())).ToList();
                if (!frame.WithinMeasureFrames.Any())
                {
                    Options.Log.Warning("{frame} not within any measures", frame);
                    continue;
                }

                if (frame.IsIndependent) continue;
                if (frame.IsOnTop)
                {
                    // Sits above the staff by the highest overflow of the covered measures (never
                    // below 0) plus padding, e.g. MeasureHeight 40, overflow 12 and pad 10 give
                    // 62.
                    frame.Rect.Y = frame.Baseline =
                        Options.MeasureHeight + Math.Max(frame.WithinMeasureFrames.Max(f => f.OverflowY), 0)
                        + spanPad;
                    TopSpanFrames.Add(frame);
                }
                else
                {
                    // Hangs below the lowest covered underflow by the frame's height plus padding,
                    // e.g. underflow -8, height 20 and pad 10 give -38.
                    frame.Rect.Y = frame.Baseline =
                        frame.WithinMeasureFrames.Min(f => f.UnderflowY) - frame.Rect.Height
                        - spanPad;
                    BottomSpanFrames.Add(frame);
                }
            }
            
            // need to sort these frames 
            var lyricFrames = SpanFrames.Where(f => f.Span is LyricSpan).ToList();
            // Time order lets the loop below compare each lyric with the one just before it.
            lyricFrames.Sort((a, b) => a.BeatNumber.CompareTo(b.BeatNumber));
            
            // A value of -1 means no lyric is open, so no gap is measured for the next one.
            var nextXStop = -1f;
            for (var i = 0; i < lyricFrames.Count; i++)
            {
                var x = lyricFrames[i].Rect.X;
                var x2 = lyricFrames[i].Rect.Width + x;
                var lyricSpan = (LyricSpan) lyricFrames[i].Span;
                // The gap from the previous lyric's right edge to this lyric's left edge is stored
                // on the previous frame, e.g. 120 to 135 gives 15; a gap below 1 only logs a
                // warning.
                if (nextXStop > 0) // lookback for dist adjustment
                {
                    var diff = x - nextXStop;
                    if (diff < 1) Options.Log.Warning("[LYRICS] negative dist elision");
                    else lyricFrames[i - 1].ElisionDist = (int) diff;
                }
                // Start or Resume opens a gap measurement; Stop is checked after it, so a frame
                // carrying both leaves none open.
                if (lyricSpan.Flags.HasFlag(SpanFlag.Start) || lyricSpan.Flags.HasFlag(SpanFlag.Resume))
                {
                    nextXStop = x2;
                }
                if (lyricSpan.Flags.HasFlag(SpanFlag.Stop))
                {
                    nextXStop = -1;
                }

            }
            
            // Top and bottom lists are resolved separately, and the value returned for the bottom
            // list is subtracted from every bottom frame's Y.
            FrameRectExtensions.ResolveOverlaps(TopSpanFrames, spanPad);
            var topDiff = FrameRectExtensions.ResolveOverlaps(BottomSpanFrames, spanPad);
            foreach (var f in BottomSpanFrames)
            {
                f.Rect.Y -= topDiff;
            }
            
            // top spans are anchored to top, bottom spans to bottom, recalc
            if (TopSpanFrames.Any())
            {
                // Placed spans change the staff's extent: overflow grows to cover the highest top
                // span above MeasureHeight, and the Height below adds only a negative UnderflowY.
                OverflowY = Math.Max(OverflowY, TopSpanFrames.Max(tf => tf.Rect.Top - Options.MeasureHeight));
            }
            if (BottomSpanFrames.Any())
            {
                // Replaces the measure-based underflow with the lowest bottom-span Y.
                UnderflowY = BottomSpanFrames.Min(bf => bf.Rect.Y);
            }

            // calculate height
            Height = Options.MeasureHeight - (UnderflowY < 0 ? UnderflowY : 0) + OverflowY;
            
        }

        /// <summary>
        /// Only creates and queues the frame; FinalizeSizes positions it later.
        /// </summary>
        public SpanFrame AddSpan(ScorePartSpan span, SpanBreak realBeatRange)
        {
            var frame = new SpanFrame(this._outline, span, realBeatRange);
            SpanFrames.Add(frame);
            return frame;
        }

        /// <summary>
        /// Used by SplitMeasures; it adopts the given list as is and does not register the measures
        /// with slices or recompute changes.
        /// </summary>
        StaffFrame(ScoreOutline outline, ScorePartFrame partFrame, Staff staff, List<MeasureFrame> measures)
        {
            Uuid = staff.GetScoreUuid();
            _scorePartFrame = partFrame;
            _outline = outline;
            Staff = staff;
            MeasureFrames = measures;
        }
        
        /// <summary>
        /// The loop index doubles as the measure id used to fetch or create the outline's shared
        /// slice.
        /// </summary>
        public StaffFrame(ScoreOutline outline, ScorePartFrame partFrame, Staff staff)
        {
            Uuid = staff.GetScoreUuid();
            _scorePartFrame = partFrame;
            _outline = outline;
            Staff = staff;

            MusicClef lastClef = null;
            KeySignature lastKey = null;
            TimeSignature lastTime = null;
            var part = partFrame.ScorePart;
            for (var measureId = 0; measureId < staff.Measures.Count; measureId++)
            {
                var measure = staff.Measures[measureId];
                var slice = outline.EnsureMeasureSlice(measureId);
                slice.Measures.Add(measure);

                var measureFrame = new MeasureFrame(outline, slice, measure, this);
                MeasureFrames.Add(measureFrame);
                slice.MeasureFrames.Add(measureFrame);

                // lastClef is also updated by clef marks below, so a clef change inside a measure
                // is carried into the next measure's comparison.
                if (lastClef?.Value != measureFrame.Clef.Value)
                {
                    lastClef = measureFrame.Clef;
                    measureFrame.ClefChange = measureFrame.Clef;
                }

                // lastKey starts null, so the first measure always gets a KeyChange; the time
                // signature follows the same rule.
                if (lastKey == null || !lastKey.Equals(measure.KeySignature))
                {
                    lastKey = measure.KeySignature;
                    measureFrame.KeyChange = measure.KeySignature;
                }

                if (lastTime == null || !lastTime.Equals(measure.TimeSignature))
                {
                    lastTime = measure.TimeSignature;
                    measureFrame.TimeChange = measure.TimeSignature;
                }

                foreach (var mark in measure.Marks)
                {
                    var tempo = part.GetTempoAtBeatNumber(mark.BeatNumber);
                    // Beat slices are shared by every staff in the measure slice, so an existing
                    // slice at the same beat is reused; a new one is first in its measure only
                    // when the slice had none yet.
                    var beatSlice = slice.BeatSlices
                        .FirstOrDefault(bf => bf.BeatNumber == mark.BeatNumber);
                    if (beatSlice == null)
                    {
                        slice.BeatSlices.Add(beatSlice = new BeatSlice()
                        {
                            BeatNumber = mark.BeatNumber,
                            Tempo = tempo,
                            IsFirstInMeasure = !slice.BeatSlices.Any(),
                            MeasureSlice = slice
                        });
                    }
                    
                    // The clef is updated before the MarkFrame is built, so this mark and later
                    // ones use the new clef.
                    if (mark.Clef != null)
                    {
                        lastClef = mark.Clef;
                    }

                    var markFrame = new MarkFrame(outline, measureFrame, mark, tempo, lastClef);

                    beatSlice.MarkFrames.Add(markFrame);
                    measureFrame.AddMark(markFrame);
                }
            }
        }
    }
}
