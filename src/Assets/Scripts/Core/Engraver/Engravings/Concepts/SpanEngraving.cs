/*
 * Turns one positioned score span (pedal, words, dynamics, hairpin, octave,
 * tie/slur/slide/glissando, lyric, tuplet, jump) into drawable shapes placed relative to its
 * frame's position. The constructor copies timing, staff and frame geometry, then picks a style by
 * the span's runtime type and calls one Engrave helper. That helper fills the Glyphs, Text, Lines
 * and Paths lists through the Add helpers and returns the extent it drew. The style must be
 * assigned before that call, because the helpers pass Style into the shapes they build. The final
 * size is at least the frame width, and ToShapeGroup hands the four lists to the parent group.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IZ.Core.Contexts;
using IZ.Core.Utils.Drawing;
using Veldetro.Core.Engraving.Engravings.Outline;
using Veldetro.Core.Engraving.Engravings.Shapes;
using Veldetro.Core.Engraving.Engravings.Utils;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Songs.Scores.Notations;
using Veldetro.Core.Songs.Scores.Segmentation;
using Veldetro.Core.Songs.Scores.Spans;
using Glyph = Veldetro.Core.Engraving.Engravings.Shapes.GlyphEngraving;
using Line = Veldetro.Core.Engraving.Engravings.Shapes.LineEngraving;
using Path = Veldetro.Core.Engraving.Engravings.Shapes.PathEngraving;

namespace Veldetro.Core.Engraving.Engravings.Concepts;

internal class SpanEngraving : ConceptEngraving {

    /// <summary>
    /// Default style for span types that have no branch below; each handled type overwrites it in
    /// the constructor.
    /// </summary>
    EngravingStyle _style = EngravingStyle.Span;
    /// <summary>
    /// Width of the span frame; serves both as the minimum engraved width and as the right-end x
    /// for lines that run across the span.
    /// </summary>
    float          _beatWidth;

    readonly ScoreEngraver _engraver;
    readonly SpanFrame     _spanFrame;
    
    public override EngravingStyle Style        => _style;
    
    public override ZSize          Size         { get; }

    public override uint? StaffIdx => _staffIdx;
    uint?       _staffIdx;
    
    /// <summary>
    /// Span id as text, used as this engraving's child id.
    /// </summary>
    protected override string ChildId => _childId;
    private            string _childId;

    public List<GlyphEngraving> Glyphs { get; } = [ ];

    public List<TextEngraving> Text { get; } = [ ];

    public List<LineEngraving> Lines { get; } = [ ];

    public List<PathEngraving> Paths { get; } = [ ];

    EngravingOptions Options => _engraver.Options;

    public override ushort? Voice => _spanFrame.Span.Voice;

    /// <summary>
    /// Shapes are appended in a fixed order: glyphs, text, lines, then paths.
    /// </summary>
    internal override ShapeGroup ToShapeGroup(ShapeGroup parent) =>
        base.ToShapeGroup(parent)
            .WithShapes(Glyphs)
            .WithShapes(Text)
            .WithShapes(Lines)
            .WithShapes(Paths);

    // ----------------------------------------------------------------------------
    // Constructor
    // ----------------------------------------------------------------------------

    public SpanEngraving(ScoreEngraver engraver, StaffEngraving staff, SpanFrame spanFrame) {

        _engraver      = engraver;
        ConstrainOnset = false;

        _spanFrame = spanFrame;
        
        // Timing is copied from the span so every shape built below can be tagged with the same
        // beat number and duration.
        BeatNumber   = spanFrame.Span.BeatNumber;
        BeatDuration = spanFrame.Span.BeatDuration;

        Context   = engraver.Context;
        _staffIdx = staff.StaffIdx;
        _childId  = spanFrame.Span.Id.ToString();

        // The width and Position must be set before the dispatch below, since helpers read the
        // width and a tie or slur below the notes moves Position.
        _beatWidth = spanFrame.Rect.Width;
        Position   = spanFrame.Rect.Position;

        // Fallback for branches that return into this local instead of assigning Size; it stays
        // (0,0) when nothing is drawn.
        ZSize size = new(0, 0);

        if (spanFrame.Span is PedalSpan pedal)
        {
            _style = EngravingStyle.Pedal;

            // A line pedal draws hooks and a continuation line; otherwise only a start or stop
            // glyph is drawn.
            size = pedal.Flags.HasFlag(SpanFlag.Line)
                       ? EngravePedalLine(pedal)
                       : EngravePedalPoint(pedal);
        }
        else if (spanFrame.Span is WordsSpan word)
        {
            _style = word.Flags.HasFlag(SpanFlag.Heading)
                         ? EngravingStyle.Heading
                         : EngravingStyle.Words;

            size = EngraveWords(word);
        }
        else if (spanFrame.Span is DynamicsSpan dynamics)
        {
            _style = EngravingStyle.Dynamics;

            // Dynamic marks and hairpins are exclusive: a non-zero Dynamics value wins, and a
            // hairpin is drawn only when it is zero. The local size is still empty at this point,
            // so the hairpin starts at x = 0.
            if (dynamics.Dynamics != 0)
            {
                size = EngraveDynamics(dynamics);
            }
            else if (dynamics.IsHairpin)
            {
                size = EngraveHairpin(dynamics, size.Width);
            }
        }
        else if (spanFrame.Span is OctaveSpan octave)
        {
            _style = EngravingStyle.Dynamics;
            Size   = EngraveOctave(octave);
        }
        else if (spanFrame.Span is SlipSpan slip)
        {
            _style = EngravingStyle.Slip;

            // Offset from start to stop point, e.g. start (10, 50) and stop (110, 30) give (100,
            // -20); each slip helper draws from the local origin to this offset.
            ZPoint delta = new(_spanFrame.StopPoint.X - _spanFrame.StartPoint.X,
                               _spanFrame.StopPoint.Y - _spanFrame.StartPoint.Y);
            
            if (slip.Slip == SlipType.Tie || slip.Slip == SlipType.Slur)
            {
                Size = EngraveTieSlur(slip, delta);
            }
            else if (slip.Slip == SlipType.Slide)
            {
                Size = EngraveSlide(slip, delta);
            }
            else if (slip.Slip == SlipType.Glissando)
            {
                Size = EngraveGlissando(slip, delta);
            }
            else
            {
                // Unknown slip types draw nothing; Size stays unset and the final step falls back
                // to the empty local size.
                ZContexts.Warning(Log, "[SLIP] unknown type {t}", slip.Slip);
            }
        }
        else if (spanFrame.Span is LyricSpan lyrics)
        {
            _style = EngravingStyle.Lyrics;

            // With lyrics hidden nothing is drawn, but the engraving still takes the frame width.
            if (!engraver.Options.Flags.HasFlag(EngravingFlags.HideLyrics))
            {
                Size = EngraveLyrics(lyrics);
            }
        }
        else if (spanFrame.Span is TupletSpan tuplet)
        {
            _style = EngravingStyle.Tuplet;
            Size   = EngraveTuplet(tuplet);
        }
        else if (spanFrame.Span is JumpSpan jump)
        {
            _style = EngravingStyle.Jump;
            Size   = EngraveJump(jump);
        }
        else if (spanFrame.Span is not (MeasureSpan or HarmonySpan))
        {
            ZContexts.Warning(Log, "[SPAN] unknown: {t}", spanFrame.Span);
        }

        // A Size assigned by a branch takes priority over the local size; the width is raised to
        // the frame width, e.g. a 30-wide glyph in an 80-wide frame gives width 80 with its height
        // unchanged.
        Size = new ZSize(Math.Max(_beatWidth, (Size ?? size).Width), (Size ?? size).Height);
    }
    
    // ----------------------------------------------------------------------------
    // Engraving helper methods
    // ----------------------------------------------------------------------------

    ZSize EngraveGlissando(SlipSpan span, ZPoint delta) =>
        AddPath(Path.Glissando(Context, delta, Options, BeatNumber));

    ZSize EngraveSlide(SlipSpan span, ZPoint delta) =>
        AddLine(new Line(Context, "slide", new ZPoint(0, 0), delta, Style, BeatNumber, BeatDuration));

    ZSize EngraveTieSlur(SlipSpan span, ZPoint delta)
    {
        var path = Path.TieSlur(Context, delta, _spanFrame.IsOnTop, Options, BeatNumber);
        Paths.Add(path);

        if (!_spanFrame.IsOnTop)
        {
            // For a curve below the notes, the origin moves by the vertical offset minus the
            // curve's height, e.g. delta.Y 20 and height 15 shift Position.Y by 5.
            Position.Y += delta.Y - path.Size.Height;
        }
        
        return path.Size;
    }

    /// <summary>
    /// Tries a glyph for the jump type first, then the display text when ShouldEngraveText is set,
    /// and otherwise returns an empty size.
    /// </summary>
    ZSize EngraveJump(JumpSpan jump)
    {
        GlyphName? glyphName = jump.JumpType.ToGlyphName();
        
        if (glyphName.HasValue)
        {
            return AddGlyph(new Glyph(_engraver, glyphName.Value, new ZPoint(0, 0), Style, BeatNumber, BeatDuration));
        }
        
        if (jump.ShouldEngraveText)
        {
            return AddText(new TextEngraving(_engraver, jump.DisplayText, new ZPoint(0, 0), _spanFrame.Rect.Size, Style,
                                    _spanFrame.FontFace,
                                    _spanFrame.FontSize, Anchor.Bottom | Anchor.Left, BeatNumber, 0));
        }
        
        return new ZSize(0, 0);
    }
    
    /// <summary>
    /// Appends text at the current right edge and returns the grown extent: widths add up and the
    /// height is the larger one, e.g. size (20, 30) plus an 8-by-35 text gives (28, 35).
    /// </summary>
    ZSize EngraveTupletNumber(string num, ZSize size)
    {
        var t = new TextEngraving(_engraver, num, new ZPoint(size.Width, 0),
                                  Style, EngravingFontFace.Italic,
                                  Options.TupletHeight, Anchor.Bottom | Anchor.Left, BeatNumber, BeatDuration);
        
        AddText(t);

        return new ZSize(size.Width + t.Size.Width, Math.Max(size.Height, t.Size.Height));
    }

    /// <summary>
    /// Draws the octave number, then a horizontal line from its right edge to the frame width, then
    /// a hook at the frame's end dropping three quarters of the text height, e.g. a text height of
    /// 40 gives a 30-high hook.
    /// </summary>
    ZSize EngraveOctave(OctaveSpan octave)
    {
        ZSize size = new(0, 0);

        var t = new TextEngraving(_engraver, octave.OctaveSize.ToString(), new ZPoint(size.Width, 0),
                                  Style, EngravingFontFace.Italic, Options.TupletHeight, Anchor.Bottom | Anchor.Left,
                                  BeatNumber, BeatDuration);
        AddText(t);

        size = new ZSize(size.Width + t.Size.Width, Math.Max(size.Height, t.Size.Height));

        Lines.Add(new Line(Context, "octave1", new ZPoint(size.Width, 0), new ZPoint(_beatWidth, 0), Style,
                           BeatNumber,        BeatDuration));
        Lines.Add(new Line(Context, "octave2", new ZPoint(_beatWidth, 0), new ZPoint(_beatWidth, size.Height * 3 / 4),
                           Style, BeatNumber, BeatDuration));

        // The reported width is the frame width, regardless of the text width.
        size.Width = _beatWidth;

        return size;
    }

    ZSize EngraveTuplet(TupletSpan tuplet)
    {
        ZSize size = new(0, 0);

        // Without both ratio parts nothing is drawn and (0,0) is returned.
        if (tuplet.Normal == null || tuplet.Actual == null)
        {
            ZContexts.Warning(Log, "[TUPLET] missing normal/actual");

            return size;
        }

        ShowTuplet showNumber = tuplet.Flags.GetShowNumber();
        ShowTuplet showType   = tuplet.Flags.GetShowType();

        // Text is built left to right: the actual number, then a colon when either the normal
        // number or the normal type is shown, then the normal number only if its number flag is
        // set; e.g. actual 3 and normal 2 with both numbers shown give "3:2".
        if (showNumber.HasFlag(ShowTuplet.Actual))
        {
            size = EngraveTupletNumber(tuplet.Actual.Number.ToString(), size);
        }
        
        if (showNumber.HasFlag(ShowTuplet.Normal) || showType.HasFlag(ShowTuplet.Normal))
        {
            size = EngraveTupletNumber(":", size);
            
            if (showNumber.HasFlag(ShowTuplet.Normal))
            {
                size = EngraveTupletNumber(tuplet.Normal.Number.ToString(), size);
            }
        }

        // center contents
        float x = (_beatWidth - size.Width) / 2;
        
        // Shifts everything drawn so far by half the spare width, e.g. frame 200 and text 48 give
        // x = 76, which centers the text in the frame.
        foreach (var t in Text)
        {
            t.Position.X += x;
        }

        foreach (var g in Glyphs)
        {
            g.Position.X += x;
        }
        
        // add bracket, if flagged to do so
        if (tuplet.Flags.HasFlag(SpanFlag.Bracket))
        {
            // The bracket hooks point toward the bottom edge when the tuplet sits below the notes,
            // and the centered text width sets the bracket's gap.
            size = AddBracket(size, !_spanFrame.IsOnTop);
        }
        
        // The returned size is always frame width by TupletHeight, whatever was drawn.
        return new ZSize(_beatWidth, Options.TupletHeight);
    }

    /// <summary>
    /// Draws the syllable and, when the gap to the next lyric is long enough, an elision line after
    /// it.
    /// </summary>
    ZSize EngraveLyrics(LyricSpan lyrics)
    {
        // no engraving for empty lyrics
        if (string.IsNullOrWhiteSpace(lyrics.DisplayText))
        {
            return new ZSize(0, 0);
        }

        var t = AddText(new TextEngraving(_engraver, lyrics.DisplayText, new ZPoint(0, 0), _spanFrame.Rect.Size, Style,
                                 _spanFrame.FontFace,
                                 _spanFrame.FontSize, Anchor.Bottom | Anchor.Left, BeatNumber, BeatDuration));

        // add elision (if necessary) to fill the gap from logical end of this lyric to start of the next one
        float minElision = Options.Scale * 200;

        // An elision is drawn only when the gap exceeds 200 times Scale; its end is clipped to the
        // printable page width and then shortened by that minimum. E.g. Scale 1, text width 100,
        // gap 500, frame X 1000, page width 2000 with margins 100: eLength is 600, maxX 1600 fits
        // under 1800, and the line runs from 100 to 400.
        if (_spanFrame.ElisionDist > minElision)
        {
            float eLength = t.Width + _spanFrame.ElisionDist;

            float maxX    = _spanFrame.Rect.X + eLength;
            float maxPage = Options.PageSize.Width - (Options.PageMargins * 2);

            if (maxX > maxPage)
            {
                ZContexts.Information(Options.Log, "[MAXX} {end} {max}", maxX, maxPage);

                eLength -= maxX - maxPage;
            }

            eLength -= minElision;

            Lines.Add(new Line(Context, "elision", new ZPoint(t.Width, 0), new ZPoint(eLength, 0),
                               EngravingStyle.Stem, BeatNumber, BeatDuration));

            // The returned size takes the elision's end as its width.
            t.Width = eLength;
        }
        
        return t;
    }
    
    /// <summary>
    /// Blank display text draws nothing and returns (0,0).
    /// </summary>
    ZSize EngraveWords(ScorePartSpan words)
    {
        // no engraving for empty words
        if (string.IsNullOrWhiteSpace(words.DisplayText))
        {
            return new ZSize(0, 0);
        }
	    
        // add the main text
        return AddText(new TextEngraving(_engraver, words.DisplayText, new ZPoint(0, 0), _spanFrame.Rect.Size, Style,
                                _spanFrame.FontFace,
                                _spanFrame.FontSize, Anchor.Bottom | Anchor.Left, BeatNumber,
                                BeatDuration));
    }
    
    /// <summary>
    /// Places one glyph per dynamic letter left to right, each centered vertically in
    /// DynamicsHeight, and advances by the glyph width less DynamicsOverlap; e.g. widths 30 and 25
    /// with overlap 5 give positions 0 and 25 and a total width of 45. Only Width grows, so the
    /// returned height stays 0.
    /// </summary>
    ZSize EngraveDynamics(DynamicsSpan dynamics)
    {
        ZSize size = new(0, 0);

        foreach (GlyphName glyphName in dynamics.Dynamics.ToGlyphNames())
        {
            var glyph = new Glyph(_engraver, glyphName, new ZPoint(size.Width, 0), Style, BeatNumber);

            glyph.Position.Y = (Options.DynamicsHeight - glyph.Size.Height) / 2;
            
            Glyphs.Add(glyph);

            size.Width += glyph.Size.Width - Options.DynamicsOverlap;
        }

        return size;
    }
    
    /// <summary>
    /// Draws two lines across the frame whose ends lie 40 times Scale apart, centered in
    /// DynamicsHeight. With the Down flag they close from both outer ends toward the middle;
    /// otherwise they open from the middle. E.g. DynamicsHeight 100 and Scale 1 give y values 30,
    /// 50 and 70.
    /// </summary>
    ZSize EngraveHairpin(DynamicsSpan hairpin, float x)
    {
        ZSize size = new(_beatWidth, Options.DynamicsHeight);

        float height = 40 * Options.Scale;
        
        bool isDown = hairpin.Flags.HasFlag(SpanFlag.Down);

        float yStart = (size.Height - height) / 2;
        float yMid   = yStart + (height / 2);
        float yStop  = yStart + height;

        Lines.Add(new Line(Context, "hairpin1", new ZPoint(x, isDown ? yStop : yMid),
                           new ZPoint(_beatWidth - x, isDown ? yMid : yStop), Style, BeatNumber,
                           BeatDuration));
        
        Lines.Add(new Line(Context, "hairpin2", new ZPoint(x, isDown ? yStart : yMid),
                           new ZPoint(_beatWidth - x, isDown ? yMid : yStart),
                           Style, BeatNumber, BeatDuration));

        return size;
    }

    /// <summary>
    /// PedalLineHeight sets both the hook height and the width of the change notch. The height
    /// variable holds the x where the continuation line starts: after the pedal glyph's width, or
    /// at the notch's end when Change is set, which overrides the glyph width.
    /// </summary>
    ZSize EngravePedalLine(PedalSpan pedal)
    {
        float x      = Options.PedalLineHeight;
        float height = 0;

        if (pedal.Flags.HasFlag(SpanFlag.Symbol))
        {
            var glyph = new Glyph(_engraver, GlyphName.Pedal, new ZPoint(0, 0), Style, BeatNumber);

            Glyphs.Add(glyph);

            height += glyph.Size.Width;
        }

        if (pedal.Flags.HasFlag(SpanFlag.Start))
        {
            Lines.Add(new Line(Context, "pedalStart", new ZPoint(0, x), new ZPoint(0, 0), Style, BeatNumber));
        }

        if (pedal.Flags.HasFlag(SpanFlag.Change))
        {
            Lines.Add(new Line(Context, "pedalChange1", new ZPoint(0, x), new ZPoint(x / 2, x), Style, BeatNumber));
            Lines.Add(new Line(Context, "pedalChange2", new ZPoint(x / 2, x), new ZPoint(x, 0), Style, BeatNumber));

            height = x;
        }

        Lines.Add(new Line(Context, "pedalContinue", new ZPoint(height, 0), new ZPoint(_beatWidth, 0),
                           Style, BeatNumber, BeatDuration));

        if (pedal.Flags.HasFlag(SpanFlag.Stop))
        {
            // The stop hook is tagged with the span's end beat.
            Lines.Add(new Line(Context, "pedalStop", new ZPoint(_beatWidth, x), new ZPoint(_beatWidth, 0),
                               Style, BeatNumber + BeatDuration));
        }

        return new ZSize(_beatWidth, x);
    }

    /// <summary>
    /// Start takes precedence over Stop; with neither flag nothing is drawn.
    /// </summary>
    ZSize EngravePedalPoint(PedalSpan pedal)
    {
        if (pedal.Flags.HasFlag(SpanFlag.Start))
        {
            return AddGlyph(new Glyph(_engraver, GlyphName.Pedal, new ZPoint(0, 0), Style, BeatNumber));
        }

        if (pedal.Flags.HasFlag(SpanFlag.Stop))
        {
            return AddGlyph(new Glyph(_engraver, GlyphName.PedalUp, new ZPoint(0, 0), Style, BeatNumber));
        }

        return new ZSize(0, 0);
    }

    // ----------------------------------------------------------------------------
    // Engraving utility methods
    // ----------------------------------------------------------------------------
    
    ZSize AddText(TextEngraving g)
    {
        // Each Add helper stores the shape in its list and returns its size, so an Engrave helper
        // can return the result directly.
        Text.Add(g);

        return g.Size;
    }

    ZSize AddGlyph(GlyphEngraving g)
    {
        Glyphs.Add(g);

        return g.Size;
    }

    ZSize AddLine(LineEngraving l)
    {
        Lines.Add(l);

        return l.Size;
    }
    
    ZSize AddPath(PathEngraving p)
    {
        Paths.Add(p);

        return p.Size;
    }

    /// <summary>
    /// Draws left and right hooks whose horizontal arms stop short of the centered text by gap (10
    /// times Scale); e.g. width 200, text width 48 and gap 10 end the left arm at 66 and the right
    /// arm at 134. The hooks run from midH to y = height, which is the full height when below and 0
    /// otherwise.
    /// </summary>
    ZSize AddBracket(ZSize centerSize, bool below)
    {
        int   margin   = 0;
        float width    = _beatWidth - margin;
        float gap      = 10 * Options.Scale;
        ZSize size     = new(width, centerSize.Height);
        float midH     = size.Height / 2;
        float height   = below ? size.Height : 0;

        Lines.Add(new Line(Context, "b1", new ZPoint(0, height), new ZPoint(0, midH),
                           Style, BeatNumber, BeatDuration));
        Lines.Add(new Line(Context, "b2", new ZPoint(0, midH), new ZPoint((width - centerSize.Width) / 2 - gap, midH),
                           Style, BeatNumber, BeatDuration));

        Lines.Add(new Line(Context, "b3", new ZPoint(width, height), new ZPoint(width, midH),
                           Style, BeatNumber, BeatDuration));
        Lines.Add(new Line(Context, "b4", new ZPoint(width, midH), new ZPoint((width + centerSize.Width) / 2 + gap, midH),
                           Style, BeatNumber, BeatDuration));

        return new ZSize(_beatWidth, size.Height);
    }
}
