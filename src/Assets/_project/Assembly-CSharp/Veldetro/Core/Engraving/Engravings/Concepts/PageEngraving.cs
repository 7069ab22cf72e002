/*
 * Lays out one score page in a space whose Y grows upward from the bottom edge. The constructor
 * reads size, margins and an optional watermark from the engraver's options. AddTitle stacks
 * header text down from the top margin, and AddRow appends rows at AtY. SpaceRows spreads the
 * added rows down to the bottom margin, then SetFinished records the page's beat span.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IZ.Core.Utils.Drawing;
using Veldetro.Core.Engraving.Engravings.Outline;
using Veldetro.Core.Engraving.Engravings.Shapes;
using Veldetro.Core.Engraving.Engravings.Utils;
using Veldetro.Core.Time;

namespace Veldetro.Core.Engraving.Engravings.Concepts;

/// <summary>
/// A page of a score, containing measure rows, title and subtitle.
/// </summary>
internal class PageEngraving : ConceptEngraving {
    private readonly ScoreEngraver _engraver;

    public List<PageRowEngraving> Rows { get; set; } = new();

    public TextEngraving? TitleEngraving { get; private set; }
    public TextEngraving? SubtitleEngraving { get; private set; }
    public List<TextEngraving> DebugText { get; private set; } = new();

    public int PageIdx { get; set; }

    public override EngravingStyle Style => EngravingStyle.Page;
    public override ZSize Size => PageSize;

    public ZSize PageSize { get; set; }
    public override uint? StaffIdx => null;

    public float Margins { get; set; }

    protected override string ChildId => PageIdx.ToString();

    /// <summary>
    /// Y where the next row starts: the last row's Y, or TopY on an empty page.
    /// </summary>
    public float AtY => !Rows.Any() ? TopY : Rows.Last().Position.Y;
    public EngravingOptions Options { get; set; }

    private float TopY {
        get {
            // A header doubles the margin taken off the top before the title and subtitle heights
            // are subtracted.
            float y = Size.Height - Margins * (HasHeader ? 2 : 1);

            y -= TitleEngraving?.Size.Height ?? 0;
            y -= SubtitleEngraving?.Size.Height ?? 0;

            return y;
        }
    }

    private bool HasHeader => TitleEngraving != null || SubtitleEngraving != null;

    internal override ShapeGroup ToShapeGroup(ShapeGroup parent) => base.ToShapeGroup(parent)
        .WithConcepts(Rows)
        .WithShapes(TitleEngraving)
        .WithShapes(SubtitleEngraving)
        .WithShapes(DebugText);

    /// <summary>
    /// Each non-blank line is centred and top-anchored at atY, which then drops by that line's
    /// height plus a 10*Scale gap. So the subtitle sits under the title, or at the top margin when
    /// there is no title.
    /// </summary>
    internal void AddTitle(string? title = null, string? subtitle = null) {
        float centeredScoreX = PageSize.Width / 2;
        float atY = Size.Height - Margins;

        if (!String.IsNullOrWhiteSpace(title)) {
            TitleEngraving = new TextEngraving(
                _engraver, title,
                new ZPoint(centeredScoreX, atY),
                EngravingStyle.Title, EngravingFontFace.Bold, Options.Scale * 300, Anchor.Top, BeatNumber);

            atY -= TitleEngraving.Size.Height + 10 * Options.Scale;
        }

        if (!String.IsNullOrWhiteSpace(subtitle)) {
            SubtitleEngraving = new TextEngraving(
                _engraver, subtitle,
                new ZPoint(centeredScoreX, atY),
                EngravingStyle.Subtitle, EngravingFontFace.Regular, Options.Scale * 240, Anchor.Top, BeatNumber);

            atY -= SubtitleEngraving.Size.Height + 10 * Options.Scale;
        }
    }

    internal void SetFinished() {
        // Beat span from the earliest row start to the latest row end; rows starting at beats 8
        // and 12, with the last ending at 16, give 8.
        BeatDuration = Rows.Max(r => r.GetBeatEndNumber())! - Rows.Min(r => r.BeatNumber!)!;
    }

    internal void SpaceRows() {
        // Space left between the last row and the bottom margin; when it is zero or negative the
        // rows keep their positions.
        float remainingY = AtY - Margins;
        if (remainingY <= 0) { SetFinished(); return; }
        // Row i moves down i steps, so row 0 stays and the last row lands on the bottom margin;
        // AtY 500, Margins 50 and 4 rows give shifts of 150, 300 and 450. With one row the loop
        // body never runs.
        float distance = remainingY / (Rows.Count - 1);

        for (int i = 1; i < Rows.Count; i++) {
            Rows[i].Position.Y -= i * distance;
        }

        SetFinished();
    }

    internal PageRowEngraving AddRow(MeasureRow measureRow) {
        PageRowEngraving rowEngraving = new(_engraver, this, Rows.Count, AtY, measureRow);
        Rows.Add(rowEngraving);
        return rowEngraving;
    }

    public PageEngraving(ScoreEngraver engraver, int num) {
        _engraver = engraver;
        Context = engraver.Context;

        Options = engraver.Options;
        PageSize = Options.PageSize;
        PageIdx = num;
        Margins = Options.PageMargins;
        ConstrainOnset = false;

        if (Options.Flags.HasFlag(EngravingFlags.Watermark)) {
            // The bottom edge sits at half the bottom margin, centred horizontally, at a fixed
            // size of 80 that ignores Options.Scale.
            DebugText.Add(new TextEngraving(
                _engraver, "Sheet music from sheets.example",
                new ZPoint(PageSize.Width / 2, Margins / 2),
                EngravingStyle.OtherAnnotation, EngravingFontFace.Regular, 80, Anchor.Bottom, BeatNumber));
        }
    }
}
