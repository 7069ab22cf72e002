/*
 * Holds the engraving state of one measure on one staff: its mark frames, its two bar frames, any
 * clef, key or time change, and the horizontal offsets around them. AddMark links voices that
 * share a beat and decides which accidentals to draw, checking them against a map seeded from the
 * key signature. ComputePadding measures the space before and after the notes. FinalizeSizes runs
 * once the slice width is known: it centers a lone rest, pins the right bar, builds beam frames
 * and records how far the marks reach above and below the staff.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IZ.Core.Utils.Drawing;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Songs.Scores.Notations;
using Veldetro.Core.Songs.Scores.Signatures;
using Veldetro.Core.Songs.Scores.Spans;
using Veldetro.Core.Sounds.Notes;
using Veldetro.Core.Time;

namespace Veldetro.Core.Engraving.Engravings.Outline
{
    internal class MeasureFrame
    {
        private readonly ScoreOutline _outline;
        private readonly StaffFrame _staffFrame;

        public string Uuid { get; }
        public Measure Measure { get; }
        public MeasureSlice MeasureSlice { get; }

        internal EngravingOptions Options => MeasureSlice.Options;

        public MarkFrame? FindMarkFrame(string uuid)
        {
            return MarkFrames.FirstOrDefault(f => f.Uuid == uuid);
        }

        public MusicClef Clef { get; set; }
        public MusicClef ClefChange { get; set; }
        public KeySignature KeyChange { get; set; }
        public TimeSignature TimeChange { get; set; }
        public List<MarkFrame> MarkFrames { get; } = new List<MarkFrame>();
        public List<BeamFrame> BeamFrames { get; } = new List<BeamFrame>();
        public MeasureBarFrame LeftBarFrame { get; private set; }
        public MeasureBarFrame RightBarFrame { get; private set; }

        public float ClefX { get; private set; }
        public float KeyX { get; private set; }
        public float TimeX { get; private set; }
        public float OverflowY { get; set; }
        public float UnderflowY { get; set; }

        /// <summary>
        /// Places the marks side by side, each after its own left bearing, and cancels the first
        /// mark's bearing so that mark starts at 0. For example, mark A (left 2, width 10, right 3)
        /// gets X 0, and mark B with left bearing 1 gets X 10+3+1 = 14.
        /// </summary>
        internal void CalculateFramePositions()
        {
            var firstPos = MarkFrames.FirstOrDefault()?.LeftBearing ?? 0;
            var xPosition = -firstPos;
            foreach (var markFrame in MarkFrames)
            {
                xPosition += markFrame.LeftBearing;
                markFrame.XPosition = xPosition;
                xPosition += markFrame.Width + markFrame.RightBearing;
            }
        }

        /// <summary>
        /// Lays out the left bar, clef change, key change and time change in that order, and
        /// records where each one starts. The padding and bar width are counted only when
        /// MeasurePadding is positive. A key with 3 accidentals adds 3 accidental widths plus
        /// KeyClefPad.
        /// </summary>
        private float GetLeftPadding(float leftNoteBearing)
        {
            var x = leftNoteBearing;

            if (Options.MeasurePadding > float.Epsilon)
            {
                x += Options.MeasurePadding * Options.Scale + LeftBarFrame.Width;
            }

            if (ClefChange != null)
            {
                ClefX = x;
                x += GlyphNames.GetZSize(ClefChange.Sign.ToGlyphName(), Options.Scale).Width + Options.KeyClefPad;
            }

            if (KeyChange != null)
            {
                KeyX = x;
                x += KeyChange.GetAccidentals().Count * Options.GlyphAccidentalSize.Width +
                     Options.KeyClefPad;
            }

            if (TimeChange != null)
            {
                TimeX = x;
                x += Options.GlyphNumberSize.Width + Options.KeyClefPad;
            }

            return x;
        }

        private float GetRightPadding(float rightNoteBearing)
        {
            // With no measure padding, the right bar's width is not reserved either, matching the
            // left side.
            if (Options.MeasurePadding < float.Epsilon)
            {
                return rightNoteBearing;
            }

            return Options.MeasurePadding * Options.Scale + RightBarFrame.Width +
                   rightNoteBearing;
        }

        /// <summary>
        /// Returns (left, right) padding. Calling it also updates ClefX, KeyX and TimeX.
        /// </summary>
        public Tuple<float, float> ComputePadding(float leftNoteBearing, float rightNoteBearing)
        {
            return new Tuple<float, float>(GetLeftPadding(leftNoteBearing), GetRightPadding(rightNoteBearing));
        }

        public void AddMark(MarkFrame markFrame)
        {
            // Every earlier mark at the same beat counts as another voice, and the link is
            // recorded in both directions.
            var priorVoices = MarkFrames.Where(f => f.Mark.BeatNumber == markFrame.Mark.BeatNumber).ToList();
            markFrame.PriorVoices.AddRange(priorVoices);
            foreach (var priorVoice in priorVoices)
            {
                priorVoice.FollowingVoices.Add(markFrame);
            }

            MarkFrames.Add(markFrame);

            // The accidental map keeps its state across calls, so the order of AddMark calls
            // decides which accidentals appear. A note whose accidental matches the one already in
            // force at that semitone is drawn without it. Any other explicit accidental becomes
            // the new one in force.
            foreach (var nf in markFrame.NoteFrames)
            {
                if (nf.Note.Pitch == null) continue;
                var point = nf.Note.Pitch.ToSemitoneNumber();
                if (nf.Note.Accidental == AccidentalSymbol.None) continue;
                if (_accidentalMap.ContainsKey(point) && nf.Note.Accidental == _accidentalMap[point])
                {
                    nf.RenderAccidental = AccidentalSymbol.None;
                }
                else
                {
                    _accidentalMap[point] = nf.Note.Accidental;
                }
            }
        }

        private readonly Dictionary<int, AccidentalSymbol> _accidentalMap = new Dictionary<int, AccidentalSymbol>();

        /// <summary>
        /// Acts only when the measure holds exactly one mark with one rest. That rest becomes an
        /// undotted whole rest centered between the slice paddings; for example, width 200,
        /// paddings 30 and 20 and note width 10 give X = 70.
        /// </summary>
        internal bool CenterSoloRest()
        {
            if (MarkFrames.Count != 1 || !MarkFrames.All(m => m.NoteFrames.Count == 1 && m.Mark.HasRest))
                return false;
            var nf = MarkFrames.First()
                .NoteFrames.First();
            nf.DotCount = 0;
            nf.GlyphName = GlyphName.RestWhole;
            nf.GlyphRect.Size = GlyphNames.GetZSize(nf.GlyphName, Options.Scale);
            nf.GlyphRect.Position.X = (MeasureSlice.Size.Width - MeasureSlice.Padding.Left - MeasureSlice.Padding.Right
                                       - Options.GlyphNoteSize.Width) / 2;
            return true;
        }

        public void FinalizeSizes()
        {
            CenterSoloRest();
            // Pins the right bar to the slice's right edge, so this depends on the slice width
            // already being final.
            RightBarFrame.SetX(MeasureSlice.Size.Width - RightBarFrame.Width);

            if (!MarkFrames.Any()) return;

            var groups = MarkFrames.Where(m => m.Mark.BeamChain != null).GroupBy(m => m.Mark.BeamChain)
                .ToDictionary(g => g.Key, g => g.ToList());
            foreach (var key in groups.Keys)
            {
                BeamFrames.Add(new BeamFrame(_outline, groups[key]));
            }

            foreach (var frame in MarkFrames)
            {
                frame.ComputeAnnotationPositions();
            }

            // OverflowY is how far the highest mark rises above the staff height. UnderflowY is
            // the lowest mark bottom.
            OverflowY = MarkFrames.Max(m => m.TopEdge) - Options.MeasureHeight;
            UnderflowY = MarkFrames.Min(m => m.BottomEdge);
        }

        public MeasureFrame(ScoreOutline outline, MeasureSlice measureSlice, Measure measure, StaffFrame staff)
        {
            Uuid = measure.GetScoreUuid();
            _outline = outline;
            MeasureSlice = measureSlice;
            _staffFrame = staff;
            Measure = measure;
            Clef = staff.Staff.GetClefAtBeat(measure.BeatNumber, null, true);
            // Options is read through MeasureSlice, so the slice has to be assigned before the bar
            // frames are built.
            LeftBarFrame = new MeasureBarFrame(Options, Measure, true);
            RightBarFrame = new MeasureBarFrame(Options, Measure, false);
            // Seeds the map with the key's accidentals in every octave, so notes that the key
            // already covers draw no accidental.
            for (ushort octave = 0; octave <= Octave.Highest.Number; octave++)
            {
                foreach (var properName in measure.KeySignature.GetAccidentals())
                {
                    var pitch = NotePitch.FromNoteName(properName.ToNoteName(), octave);
                    _accidentalMap[pitch.ToSemitoneNumber()] = properName.ToAccidental();
                }
            }
        }
    }
}
