/*
 * Lays out one row of a page. It sizes and places the row from the page options and a MeasureRow,
 * then draws a vertical line that connects the row's staves. It builds one ScorePartEngraving for
 * each score part frame and, in debug mode, adds lines along the row's edges. ToShapeGroup
 * collects the connecting line, the debug lines and the score parts under the row's own group.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IZ.Core.Utils.Drawing;
using Veldetro.Core.Engraving.Engravings.Outline;
using Veldetro.Core.Engraving.Engravings.Shapes;

namespace Veldetro.Core.Engraving.Engravings.Concepts;

/// <summary>
/// A row of a page containing staves.
/// </summary>
internal class PageRowEngraving : ConceptEngraving {
    public int RowNumber { get; set; }
    public List<ScorePartEngraving> ScoreParts { get; } = new();
    public List<LineEngraving> DebugLines { get; } = new();

    public override EngravingStyle Style => EngravingStyle.Row;
    public override ZSize Size => RowSize;

    public ZSize RowSize { get; set; }
    public override uint? StaffIdx => null;
    public EngravingOptions Options { get; set; }
    public float Indent { get; set; }

    protected override string ChildId => RowNumber.ToString();
    public MeasureRow Row { get; }

    public LineEngraving Line { get; private set; }

    internal override ShapeGroup ToShapeGroup(ShapeGroup parent) => base.ToShapeGroup(parent)
        .WithShapes(Line)
        .WithShapes(DebugLines)
        .WithConcepts(ScoreParts)
        ;

    public PageRowEngraving(ScoreEngraver engraver, PageEngraving page, int rowNum, float atY, MeasureRow row) {
        Context = page.Context;
        RowNumber = rowNum;
        ConstrainOnset = false;
        Options = page.Options;

        // With line breaks, the row spans the page width minus both margins: a width of 800 with
        // margins of 40 gives 720. Without them, it keeps the measure row's own width.
        var rowWidth = Options.HasLineBreaks ? page.PageSize.Width - page.Margins * 2 : row.Width;

        RowSize = new ZSize(rowWidth, row.Height);
        // The y position is atY minus the row height, so atY 500 with a row height of 200 gives y
        // 300.
        Position = new ZPoint(page.Margins, atY - row.Height);

        Indent = row.Indent;
        BeatNumber = row.BeatNumber!;
        BeatDuration = row.BeatDuration;
        Row = row;

        // A beat duration of zero or less is rejected before any line or part is built.
        if (BeatDuration <= 0) {
            throw new ArgumentNullException(nameof(BeatDuration));
        }

        // The line runs at x = Indent, from the first frame's StavesBottom to the row height minus
        // the last frame's Height less its StavesTop. With a row height of 200, last-frame height
        // 80 and StavesTop 60, it ends at 180. First and Last throw if the row has no frames.
        Line = new LineEngraving(
            Context, "connect",
            new ZPoint(Indent, row.ScorePartFrames.First().StavesBottom),
            new ZPoint(Indent, RowSize.Height - (row.ScorePartFrames.Last().Height - row.ScorePartFrames.Last().StavesTop)),
            EngravingStyle.MeasureLight, BeatNumber, 0);

        foreach (ScorePartFrame partFrame in row.ScorePartFrames) {
            ScoreParts.Add(new ScorePartEngraving(engraver, this, partFrame));
        }

        // The two debug lines span the full row width at y 0 and at y equal to the row height.
        if (engraver.Options.Debug) {
            DebugLines.Add(new LineEngraving(
                Context, "debug1",
                new ZPoint(0, row.Height),
                new ZPoint(RowSize.Width, row.Height),
                EngravingStyle.Debug2, BeatNumber, 0
            ));

            DebugLines.Add(new LineEngraving(
                Context, "debug2",
                new ZPoint(0, 0),
                new ZPoint(RowSize.Width, 0),
                EngravingStyle.Debug2, BeatNumber, 0
            ));
        }
    }
}
