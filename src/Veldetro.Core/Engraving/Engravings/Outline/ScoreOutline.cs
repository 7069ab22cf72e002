/*
 * Lays out a whole score in memory. The constructor builds one part frame per part, then walks the
 * measure slices in order to size them, break them into rows by page width and place them. It then
 * attaches spans to rows, scales each row and finalizes sizes. Afterwards it answers layout
 * queries: note frames by id, the beat slice holding a beat, the x position of any beat
 * (interpolated between beat slices and cached), and y positions of staff steps and stem ends. The
 * x queries need the constructor to have finished, which the _sized flag enforces.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Songs.Scores.Changes;
using Veldetro.Core.Songs.Scores.Signatures;
using Veldetro.Core.Songs.Scores.Spans;
using Veldetro.Core.Time;
using IZ.Core.Contexts;
using IZ.Core.Utils.Drawing;
using Veldetro.Core.Sounds.Notes;

namespace Veldetro.Core.Engraving.Engravings.Outline
{
    /// <summary>
    /// Does layout, in-memory
    /// this component not only determines * how* something wil be played,
    /// it also manages positions for consumers when there are any
    /// </summary>
    internal class ScoreOutline
    {
        /// <summary>
        /// Note frames keyed by Uuid, filled as each slice is sized; a later frame with the same
        /// Uuid replaces an earlier one.
        /// </summary>
        private readonly Dictionary<string, NoteFrame> _noteFrames = new();
        /// <summary>
        /// Cache of x positions by beat number, filled by GetPositionOfBeat and never cleared, so
        /// entries hold only because layout is complete before the first query.
        /// </summary>
        private readonly ConcurrentDictionary<long, float> _beatPositions = new();
        /// <summary>
        /// Set once rows are scaled; GetPositionOfBeat throws while it is false.
        /// </summary>
        private bool _sized;
        /// <summary>
        /// Stem length counted in the same steps that GetStepY converts, added above or below the
        /// outer note.
        /// </summary>
        private const int StemLenSpaces = 7;

        public ScoreOutline(List<ScorePart> parts, EngravingOptions options)
        {
            Options = options;
            Parts = parts;

            if (!Parts.Any())
                throw new ArgumentException("No parts found for rendering");

            // Every measure is scaled against the largest Divisions of any tempo, and the largest
            // resulting scale becomes MaxTimeScale, which EnsureMeasureSlice gives to every slice
            // so all measures share one time scale.
            long maxDivisions = parts.SelectMany(p => p.Tempos).Max(t => t.Divisions);
            MaxTimeScale = parts.SelectMany(p => p.Staves).SelectMany(s => s.Measures).Max(m => EngravingOptions.ComputeTimeScale(maxDivisions, m.Marks.ToArray()));

            // The first row starts at FirstRowIndent; later rows use RowIndent.
            MeasureRows.Add(new(this, 0, Options.FirstRowIndent));

            // Parts are added to the first row in reverse order.
            for (int i = parts.Count - 1; i >= 0; i--)
                MeasureRows.Last().ScorePartFrames.Add(new ScorePartFrame(this, parts[i]));

            long endBeatNumber = 0;
            // maxWidth is a Letter page at the current scale and only limits the preview range;
            // maxRowWidth is the configured page minus both margins and decides row breaks.
            float maxWidth = PageSize.Letter.ToEngravingSize(Options.Scale).Width;
            float maxRowWidth = Options.PageSize.Width - Options.PageMargins * 2;
            float cumulRowWidth = Options.FirstRowIndent;
            // total keeps growing across rows, unlike cumulRowWidth, so it measures the score as
            // if on one line.
            float total = cumulRowWidth;
            bool mustBreakRows = false;
            // Only slices already in MeasureSlices are walked; in this class they are added only
            // by EnsureMeasureSlice.
            for (int m = 0; m < MeasureSlices.Count; m++)
            {
                MeasureSlice measureSlice = MeasureSlices[m];
                if (Options.BeatStart > 0 && measureSlice.ContainsBeatNumber(Options.BeatStart))
                    measureSlice.ShowKeyTimeClef();

                // Width starts at zero and comes from ComputeWidths; height is one measure height
                // per measure frame in the slice.
                measureSlice.Size = new(0, options.MeasureHeight * measureSlice.MeasureFrames.Count);
                // Beat slices must be in beat order, because GetBeatSlice and GetPositionOfBeat
                // pick the last slice at or before a beat.
                measureSlice.BeatSlices.Sort((a, b) => a.BeatNumber.CompareTo(b.BeatNumber));

                measureSlice.ComputeWidths();
                foreach (var nf in measureSlice.MeasureFrames.SelectMany(mf => mf.MarkFrames).SelectMany(mf => mf.NoteFrames).ToList())
                    _noteFrames[nf.Uuid] = nf;

                // A new row starts when this slice would overflow the row, or when it has a line
                // break and the row already has slices, so an explicit break never leaves an empty
                // row.
                if (cumulRowWidth + measureSlice.Size.Width > maxRowWidth || (measureSlice.HasLineBreak && MeasureRows.Last().MeasureSlices.Any()))
                {
                    // Without HasLineBreaks every slice stays in one row and cumulRowWidth keeps
                    // growing; mustBreakRows is still set so the preview range stops here.
                    if (Options.HasLineBreaks)
                    {
                        // The new row gets the next index and RowIndent, plus what SetEndOfLine
                        // returns for the previous row.
                        MeasureRows.Add(new(this, MeasureRows.Count, Options.RowIndent, MeasureRows.Last().SetEndOfLine()));
                        cumulRowWidth = Options.RowIndent;
                    }
                    mustBreakRows = true;
                }

                MeasureRows.Last().AddMeasureSlice(measureSlice);
                // X is relative to the row start, indent included.
                measureSlice.Position = new(cumulRowWidth, 0);
                cumulRowWidth += measureSlice.Size.Width;
                total += measureSlice.Size.Width;

                // Preview ends at the last slice that fits on a Letter-wide line before the first
                // break. Example: FirstRowIndent 40, widths 200, 300, 100, maxWidth 600: totals
                // 240 and 540 count, 640 does not.
                if (total <= maxWidth && !mustBreakRows)
                    endBeatNumber = Math.Max(endBeatNumber, measureSlice.GetBeatEndNumber());
            }

            // The last row can be empty only when no slices were laid out, since every new row
            // receives a slice right away.
            if (!MeasureRows.Last().MeasureSlices.Any())
                MeasureRows.RemoveAt(MeasureRows.Count - 1);

            PreviewBeatRange = new(0, endBeatNumber);
            // The cover range is the first measure, or 4 beats when there are no slices.
            CoverBeatRange = new(0, MeasureSlices.FirstOrDefault()?.BeatDuration ?? 4);

            if (Options.HasLineBreaks)
                MeasureRows.Last().SetEndOfLine();

            // Spans are attached only after all rows exist, since each span break is routed to the
            // row whose beat range holds it.
            AddSpans();

            foreach (var row in MeasureRows)
                row.ScaleSlices();

            // Set after scaling but before rows finalize sizes, so GetPositionOfBeat works from
            // here on.
            _sized = true;

            foreach (var row in MeasureRows)
                row.FinalizeSizes();
        }

        public EngravingOptions Options { get; private set; }
        public List<ScorePart> Parts { get; private set; }
        public List<MeasureRow> MeasureRows { get; } = new();
        public List<MeasureSlice> MeasureSlices { get; } = new();
        private float MaxTimeScale { get; }

        public BeatRange CoverBeatRange { get; private set; }

        public BeatRange PreviewBeatRange { get; private set; }

        public NoteFrame? GetNote(string noteUuid)
        {
            // A null id gives null; an id not registered during layout throws instead.
            if (noteUuid is null)
                return null;

            if (!_noteFrames.ContainsKey(noteUuid))
                throw new SystemException("Note not found: " + noteUuid);

            return _noteFrames[noteUuid];
        }

        public BeatSlice GetBeatSlice(long beatNumber)
        {
            // Negative beats clamp to 0; a beat before the first measure falls back to the first
            // measure, then the last beat slice at or before the beat is taken.
            beatNumber = Math.Max(beatNumber, 0);
            return (MeasureSlices.LastOrDefault(b => b.BeatNumber <= beatNumber) ?? MeasureSlices.First()).BeatSlices.Last(bs => bs.BeatNumber <= beatNumber);
        }

        /// <summary>This is the de facto layout of the score</summary>
        public float GetPositionOfBeat(long beatNumber, bool measureStart = false)
        {
            // The result is the measure's FirstBeatX plus the beat slice's LocalX, linearly
            // interpolated when the beat falls between beat slices.
            if (!_sized)
                throw new SystemException("Unsized");

            // measureStart skips the cache read because at a measure's own start it answers
            // differently; any interpolated result is still written to the cache below.
            if (!measureStart && _beatPositions.TryGetValue(beatNumber, out var positionFromBeat))
                return positionFromBeat;

            int measureId = MeasureSlices.FindLastIndex(b => b.BeatNumber <= beatNumber);
            MeasureSlice measureSlice = measureId < 0 ? MeasureSlices.First() : MeasureSlices[measureId];
            // Answers with the slice's Position.X rather than FirstBeatX, which every other path
            // builds on.
            if (measureStart && beatNumber == measureSlice.BeatNumber)
                return measureSlice.Position.X;

            BeatSlice? beatSlice = measureSlice.BeatSlices.LastOrDefault(bs => bs.BeatNumber <= beatNumber);
            float localX = beatSlice?.LocalX ?? 0;

            long lastBeatNumber = beatSlice?.BeatNumber ?? measureSlice.BeatNumber;
            // The beat lies between beat slices: interpolate toward the next slice, or when none
            // is left, toward the next measure's first beat as an offset from this FirstBeatX, or
            // toward LastBeatX in the final measure.
            if (lastBeatNumber < beatNumber)
            {
                BeatSlice? nextBeat = measureSlice.BeatSlices.FirstOrDefault(b => b.BeatNumber > beatNumber);
                float nextX = 0;
                if (nextBeat is null)
                {
                    if (measureId + 1 < MeasureSlices.Count)
                        nextX = MeasureSlices[measureId + 1].FirstBeatX - measureSlice.FirstBeatX;
                    else
                        nextX = measureSlice.LastBeatX - measureSlice.FirstBeatX;
                }
                else
                    nextX = nextBeat.LocalX;

                float deltaX = nextX - localX;
                long deltaBeat = (nextBeat?.BeatNumber ?? measureSlice.GetBeatEndNumber()) - lastBeatNumber;

                // Example: last slice at beat 8 with LocalX 10, next at beat 12 with LocalX 30,
                // beat 10: rate 2/4 = 0.5, localX 10 + 0.5 * 20 = 20.
                float rate = (float)(beatNumber - lastBeatNumber) / deltaBeat;
                localX += rate * deltaX;
            }

            return _beatPositions[beatNumber] = measureSlice.FirstBeatX + localX;
        }

        public float GetStemEndY(Mark mark, bool? stemDown = null)
        {
            // An explicit stemDown overrides the mark's direction; StaffFrame.FinalizeSizes passes
            // false to get the stem-up end.
            bool stemDownP = stemDown ?? mark.IsStemDown;

            // this arguably should be a setting in options, like when the "limit for stem up/down" is
            List<Note> pitchedNotes = mark.Notes.Where(n => n.Pitch is not null).OrderBy(n => n.Pitch.ToSemitoneNumber()).ToList();

            // With no notes at all the stem end sits at step 2.
            int steps = 2;
            if (pitchedNotes.Any())
            {
                // Stem down ends below the lowest pitch, stem up above the highest, StemLenSpaces
                // steps away.
                var stemEndNote = stemDownP ? pitchedNotes.First() : pitchedNotes.Last();
                int stemEndSign = stemDownP ? -1 : 1;
                int stemLengthSteps = StemLenSpaces;
                steps = GetSteps(mark.MeasureStaff, stemEndNote) + stemEndSign * stemLengthSteps;
            }
            else if (mark.Notes.Any())
            {
                // Unpitched notes are not ordered by semitone, so the outermost step is used, with
                // one extra step when the stem is up.
                if (stemDownP)
                    steps = mark.Notes.Min(n => GetSteps(mark.MeasureStaff, n));
                else
                    steps = mark.Notes.Max(n => GetSteps(mark.MeasureStaff, n)) + 1;
            }

            return GetStepY(steps);
        }

        internal float GetStepY(int steps)
            => Options.MeasureHeightAboveBelow + (Options.StaffLineThickness / 2) + ((steps - 1) * ((Options.GlyphNoteSize.Height + Options.StaffLineThickness) / 2));

        /// <summary>
        /// The clef in effect at the note's beat decides the step, so mid-staff clef changes are
        /// followed.
        /// </summary>
        internal int GetSteps(Staff staff, INoteLetterOctave note) => ClefSigns.GetStepsAboveBottomLine(staff.GetClefAtBeat(note.BeatNumber).Sign, note);
        internal float GetStepY(Staff staff, INoteLetterOctave note) => GetStepY(GetSteps(staff, note));

        /// <summary>
        /// Grows the list up to index m, each new slice indexed by its position and sharing
        /// MaxTimeScale; existing slices are returned unchanged.
        /// </summary>
        internal MeasureSlice EnsureMeasureSlice(int m)
        {
            while (MeasureSlices.Count <= m)
                MeasureSlices.Add(new() { Options = Options, MeasureIndex = MeasureSlices.Count, TimeScale = MaxTimeScale });

            return MeasureSlices[m];
        }

        /// <summary>
        /// Routes each span break to the row holding it, sorted by start beat so rows are walked
        /// only forward. A break reaching the row's last beat is cut there when its span has
        /// SplitLines, and the remainders go through a recursive call that starts again from the
        /// first row.
        /// </summary>
        private void AddSpans(ScorePart part, List<Tuple<SpanBreak, ScorePartSpan>> spans)
        {
            int rowIdx = 0;
            MeasureRow row = MeasureRows[rowIdx];
            BeatRange rowRange = row.GetScorePartFrame(part).GetBeatRange();
            var newSpans = new List<Tuple<SpanBreak, ScorePartSpan>>();
            spans.Sort((a, b) => a.Item1.BeatNumber.CompareTo(b.Item1.BeatNumber));
            foreach (var tup in spans)
            {
                SpanBreak spanBreak = tup.Item1;

                // determine row where span lies
                long rowLastBeat = Math.Min(rowRange.GetBeatEndNumber(), part.GetBeatEndNumber());
                while (!rowRange.ContainsBeatNumber(spanBreak.BeatRange))
                {
                    rowIdx++;
                    if (rowIdx >= MeasureRows.Count)
                    {
                        // Past the last row, a break starting beyond the part's length throws;
                        // otherwise it stays on the last row.
                        if (spanBreak.BeatRange.BeatNumber > part.BeatDuration)
                            throw new SystemException($"[SPAN] out-of-range for all measure rows: {tup} v. {part.BeatDuration}");

                        rowIdx--; // snap end to last row
                        break;
                    }

                    row = MeasureRows[rowIdx];
                    // Rows must be contiguous for this part: each row's frame has to start where
                    // the previous one ended.
                    if (row.GetScorePartFrame(part).BeatNumber != rowRange.GetBeatEndNumber())
                        throw new SystemException($"Row {rowRange} -> {row.GetScorePartFrame(part).GetBeatRange()}");

                    rowRange = row.GetScorePartFrame(part).GetBeatRange();
                    rowLastBeat = Math.Min(rowRange.GetBeatEndNumber(), part.GetBeatEndNumber());
                }

                // A break starting exactly at the last row's end is skipped silently; any other
                // unplaced break is logged, then skipped.
                if (!rowRange.ContainsBeatNumber(spanBreak.BeatRange))
                {
                    if (rowRange.GetBeatEndNumber() != spanBreak.BeatNumber)
                        Options.Log.Warning("[SPAN] no rows {rows} contain {spanrange} {span} in {dur} {durs}", rowRange, spanBreak, tup.Item2, part.BeatDuration, MeasureSlices.Last().GetBeatEndNumber());

                    // ends at the very end of the section, so no more rows contain it
                    continue;
                }

                if (tup.Item2.SplitLines && spanBreak.BeatRange.GetBeatEndNumber() >= rowLastBeat)
                {
                    // the span runs past the end of this row: keep the part on this row, carry the remainder to the next
                    var remainder = spanBreak.Break(rowLastBeat); // splits spanBreak
                    if (remainder is not null)
                        newSpans.Add(new(remainder, tup.Item2));
                }

                // Adds the break, already shortened to the row end if it was split.
                row.AddSpan(tup.Item2, spanBreak);
            }

            if (newSpans.Any())
                AddSpans(part, newSpans);
        }

        private void AddSpans()
        {
            // Each span starts as one unbroken SpanBreak over its full beat range.
            foreach (ScorePart part in Parts)
                AddSpans(part, part.Spans.Select(s => new Tuple<SpanBreak, ScorePartSpan>(new(s.GetBeatRange(), false), s)).ToList());
        }
    }
}
