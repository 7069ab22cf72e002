/*
 * Lays out one engraved span, such as pedal, octave, dynamics, tuplet, words, lyric, slip or jump
 * marks, for the piece of its beat range given by a SpanBreak. The constructor reads the span's
 * type and flags to set an initial size and font size, and whether the span sits above or below,
 * using the outline's options for scale and metrics. FinalizeSize must run later, once the outline
 * can resolve note frames and beat positions. For spans tied to notes it derives start and stop
 * points and the rect from those notes; for other spans it stretches the width out to the piece's
 * end beat.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IZ.Core.Utils.Drawing;
using Veldetro.Core.Engraving.Engravings.Utils;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Songs.Scores.Notations;
using Veldetro.Core.Songs.Scores.Segmentation;
using Veldetro.Core.Songs.Scores.Spans;
using Veldetro.Core.Time;

namespace Veldetro.Core.Engraving.Engravings.Outline
{
    internal class SpanFrame : IBeatSpan, IFrameRect
    {
        /// <summary>
        /// Supplies options, note lookups by id and the x position of beats.
        /// </summary>
        private ScoreOutline _outline;
        /// <summary>
        /// Its broken start or end changes how FinalizeSize places the points.
        /// </summary>
        private SpanBreak _spanBreak;

        /// <summary>
        /// Starts at zero. The constructor sets only the size, and FinalizeSize adjusts position
        /// and width.
        /// </summary>
        public ZRect Rect { get; set; } = new ZRect(0, 0, 0, 0);
        public EngravingFontFace FontFace { get; set; }
        public ScorePartSpan Span { get; }

        public float Baseline { get; set; }
        public bool IsOnTop { get; } = true;
        public int ElisionDist { get; set; }
        public List<MeasureFrame> WithinMeasureFrames { get; set; } = new List<MeasureFrame>();
        public bool IsBaseline { get; }
        public bool IsIndependent { get; }
        public float FontSize { get; }
        public NoteFrame StartNote { get; private set; }
        public NoteFrame StopNote { get; private set; }
        public ZPoint StartPoint { get; private set; } = new ZPoint(0, 0);
        public ZPoint StopPoint { get; private set; } = new ZPoint(0, 0);
        public long BeatNumber { get; }
        public long BeatDuration { get; }
        internal EngravingOptions Options => _outline.Options;

        public SpanFrame(ScoreOutline outline, ScorePartSpan span, SpanBreak spanBreak)
        {
            Span = span;
            _spanBreak = spanBreak;
            _outline = outline;

            // Taken from the break rather than the whole span, so a span split across rows reports
            // only this row's portion.
            BeatNumber = spanBreak.BeatNumber;
            BeatDuration = spanBreak.BeatRange.BeatDuration;

            // Default for text measurement; WordsSpan replaces it with its own size times the
            // scale.
            FontSize = Options.WordsFontSize;

            // optimistic
            FontFace = span.FontFace;

            if (span is PedalSpan pedalSpan) {
                // A line-style pedal takes the pedal glyph's size; otherwise only the height is
                // set.
                if (pedalSpan.Flags.HasFlag(SpanFlag.Line))
                {
                    Rect.Size = GlyphNames.GetZSize(GlyphName.Pedal, Options.Scale);
                }
                else
                {
                    Rect.Size.Height = Options.PedalLineHeight;
                }

                IsOnTop = GetOnTop(false);
                IsBaseline = true;
            }
            else if (span is OctaveSpan)
            {
                Rect.Size.Height = Options.BracketHeight * 2;
                IsOnTop = GetOnTop(true);
            }
            else if (span is DynamicsSpan dynamicsSpan)
            {
                var glyphs = DynamicSymbols.ToGlyphNames(dynamicsSpan.Dynamics);
                // Glyphs overlap, so each join removes one overlap. For example, widths 10, 12 and
                // 10 with overlap 2 give 32 - 4 = 28.
                Rect.Size.Width = glyphs.Sum(g => GlyphNames.GetZSize(g, Options.Scale).Width) -
                                  ((glyphs.Count - 1) * Options.DynamicsOverlap);
                Rect.Size.Height = Options.DynamicsHeight;
                IsOnTop = GetOnTop(false);
            }
            else if (span is TupletSpan)
            {
                Rect.Size.Height = Options.TupletHeight;
                IsOnTop = GetOnTop(true);
            }
            else if (span is WordsSpan wordsSpan)
            {
                FontSize = wordsSpan.FontSize * Options.Scale;
                // Null text is measured as an empty string.
                Rect.Size = Options.GetFontMetrics(FontFace).MeasureText(wordsSpan.Text ?? "", FontSize);
                IsOnTop = GetOnTop(true);
            }
            else if (span is LyricSpan lyricSpan)
            {
                Rect.Size = Options.GetFontMetrics(FontFace).MeasureText(lyricSpan.Text ?? "", FontSize);
                IsBaseline = true;
                // Lyrics are always placed below, whatever the Above and Below flags say.
                IsOnTop = false;
            } 
            else if (span is SlipSpan)
            {
                Rect.Size.Height = Options.Scale * 40;
                // The Down and Up flags decide the side before GetOnTop is consulted, and Down is
                // checked first.
                if (span.Flags.HasFlag(SpanFlag.Down))
                {
                    IsOnTop = true;
                }
                else if (span.Flags.HasFlag(SpanFlag.Up))
                {
                    IsOnTop = false;
                }
                else
                {
                    IsOnTop = GetOnTop(false);
                }
                IsIndependent = true;
            } 
            else if (span is JumpSpan jumpSpan)
            {
                var glyphName = jumpSpan.JumpType.ToGlyphName();
                // A jump type with a glyph uses that glyph's size. Otherwise text is measured only
                // if the jump should show text; if not, the size stays zero.
                if (glyphName != null)
                {
                    Rect.Size = GlyphNames.GetZSize(glyphName.Value, Options.Scale);
                }
                else if (jumpSpan.ShouldEngraveText)
                {
                    Rect.Size = Options.GetFontMetrics(FontFace).MeasureText(jumpSpan.DisplayText, FontSize);
                }
                IsBaseline = true;
                IsOnTop = true;
            } 
            else if (span is MeasureSpan)
            {
                IsIndependent = true;
            } 
            else if (span is HarmonySpan)
            {
            }
            else
            {
                // Unknown span types keep a zero size and are only logged.
                Options.Log.Warning("[SPAN] unknown span type: {t} ({disc})", span.GetType().Name, span.Discriminator);
            }
        }

  
        /// <summary>
        /// Above wins if both flags are set; with neither, the caller's default is used.
        /// </summary>
        bool GetOnTop(bool def) {
            if (Span.Flags.HasFlag(SpanFlag.Above)) return true;
            if (Span.Flags.HasFlag(SpanFlag.Below)) return false;
            return def;
        }

        /// <summary>
        /// x is the beat's position plus the note's glyph offset. y is the note's top or bottom
        /// depending on the side, falling back to yDef when there is no note.
        /// </summary>
        ZPoint GetNotePoint(long beat, NoteFrame note, float yDef)
        {
            var x = _outline.GetPositionOfBeat(beat) + (note?.GlyphRect.X ?? 0);
            var one = IsOnTop ? note?.NoteTop : note?.NoteBottom;
            var y = one ?? yDef;
            return new ZPoint(x, y);
        }

        public void FinalizeSize()
        {
            // Spans with a fixed size keep whatever was computed before.
            if (Span.FixedSize) return; // sometimes precalculated

            if (Span is ISpanNotes spanNotes)
            {
                StartNote = _outline.GetNote(spanNotes.StartId);
                var realBeatRange = _spanBreak.BeatRange;
                // A missing start note is only an error when this piece begins at the span's own
                // start beat. A continuation piece after a break has no start note in its row.
                if (StartNote == null
                    && realBeatRange.BeatNumber == spanNotes.BeatNumber) // broken spans don't have start
                {
                    throw new SystemException($"Could not find {Span.GetType().Name} start mark {spanNotes.BeatNumber}#{spanNotes.StartId}");
                }
                StopNote = _outline.GetNote(spanNotes.StopId);
                var stopBeat = realBeatRange.GetBeatEndNumber();
                var spanEnd = SongBeatSpans.GetBeatEndNumber(spanNotes);
                // The piece may not end after the span itself ends.
                if (stopBeat > spanEnd)
                {
                    throw new SystemException(
                        $"End beat {realBeatRange} ({stopBeat}) beyond " +
                        $"{spanNotes.BeatNumber}+{spanNotes.BeatDuration} ({SongBeatSpans.GetBeatEndNumber(spanNotes)}) " +
                        $"for {spanNotes}");
                }
                // With no stop note, or a piece cut at a row end, the stop x is taken one beat
                // earlier. For example, a piece ending at beat 16 uses the position of beat 15.
                if (StopNote == null || _spanBreak.IsBrokenEnd)
                {
                    stopBeat--;
                }
                // Without notes, start y defaults to half the measure height and stop y copies
                // start y, giving a level mark.
                StartPoint = GetNotePoint(realBeatRange.BeatNumber, StartNote, Options.MeasureHeight / 2);
                StopPoint = GetNotePoint(stopBeat, StopNote, StartPoint.Y);
                // When only the stop note is known, the start is levelled to it.
                if (StopNote != null && StartNote == null)
                {
                    StartPoint.Y = StopPoint.Y;
                }
                if (_spanBreak.IsBrokenStart)
                {
                    // A broken start is moved left by one note-glyph width.
                    Rect.X -= Options.GlyphNoteSize.Width;
                    StartPoint.X -= Options.GlyphNoteSize.Width;
                }
                // Set after the start point's y is final, so the rect follows any levelling above.
                Rect.Y = StartPoint.Y;

                if (StartNote != null)
                {
                    Rect.X += StartNote.GlyphRect.X;
                }

                Rect.Width = StopPoint.X - StartPoint.X;

                if (this.Span is SlipSpan slipSpan)
                {
                    // Ties and slurs shift right by half a note width. Other slips shift right by
                    // two widths and shrink by one.
                    if (slipSpan.Slip == SlipType.Tie || slipSpan.Slip == SlipType.Slur)
                    {
                        Rect.X += Options.GlyphNoteSize.Width / 2;
                    }
                    else
                    {
                        Rect.X += Options.GlyphNoteSize.Width * 2;
                        Rect.Width -= Options.GlyphNoteSize.Width;
                    }
                }

            }
            else
            {
                // The width is at least the distance from Rect.X to the x of this piece's end
                // beat, plus one note width. For example, Rect.X 100, end position 180 and
                // measured width 30 give max(30, 80) plus the note width.
                Rect.Width = Math.Max(Rect.Width, _outline.GetPositionOfBeat(SongBeatSpans.GetBeatEndNumber(this)) - Rect.X) +
                             Options.GlyphNoteSize.Width;
                if (Span is TupletSpan)
                {
                    // Tuplets are nudged right by half a note width after the width is computed,
                    // so the width is not affected.
                    Rect.X += Options.GlyphNoteSize.Width / 2;
                }
            }
        }

        public override string ToString()
        {
            return Span.ToString();
        }
    }
}
