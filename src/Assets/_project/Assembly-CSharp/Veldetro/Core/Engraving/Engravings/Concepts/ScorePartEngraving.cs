/*
 * Builds the engraving of one instrument part inside a page row. The constructor copies the row's
 * context, options and beat range, places a bracket at the row indent and creates a StaffEngraving
 * per staff frame. In debug mode it also adds a guide line. ToShapeGroup exposes the staves as
 * child concepts and the bracket and debug lines as shapes.
 */
using System.Collections.Generic;
using IZ.Core.Utils.Drawing;
using Veldetro.Core.Engraving.Engravings.Outline;
using Veldetro.Core.Engraving.Engravings.Shapes;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Time;

namespace Veldetro.Core.Engraving.Engravings.Concepts;

/// <summary>
/// A single instrument part, containing staves.
/// </summary>
internal class ScorePartEngraving : ConceptEngraving {
    public override EngravingStyle Style => EngravingStyle.Part;

    public override ZSize Size => ScorePartSize;

    public ZSize ScorePartSize { get; set; } = new(0, 0);
    public override uint? StaffIdx => null;
    public EngravingOptions Options { get; set; }

    protected override string ChildId => ScorePartId.ToString();

    public List<StaffEngraving> Staves { get; } = new();

    public ScorePart ScorePart { get; }

    public PathEngraving? Bracket { get; set; }

    public string ScorePartId { get; set; }

    public List<LineEngraving> DebugLines { get; } = new();

    internal override ShapeGroup ToShapeGroup(ShapeGroup parent) => base.ToShapeGroup(parent)
        .WithConcepts(Staves)
        .WithShapes(DebugLines).WithShapes(Bracket);

    public ScorePartEngraving(
        ScoreEngraver engraver, PageRowEngraving row,
        ScorePartFrame partFrame) {
        Context = row.Context;
        Options = row.Options;
        ScorePart = partFrame.ScorePart;
        ScorePartSize.Height = partFrame.Height;
        BeatNumber = row.BeatNumber!;
        BeatDuration = row.BeatDuration!;
        ConstrainOnset = false;
        float bracketHeight = partFrame.StavesTop - partFrame.StavesBottom;

        // Several staves get a curly bracket spanning them, with its right edge on the row indent.
        // A single staff gets a square bracket lengthened by MeasureHeightAboveBelow, centred on
        // the indent and lowered by half that extra so it overhangs equally above and below. No
        // staff frames means no bracket.
        if (partFrame.StaffFrames.Count > 1) {
            Bracket = PathEngraving.CurlyBracket(Context, bracketHeight, BeatNumber);
            Bracket.Position = new ZPoint(row.Indent - Bracket.Size.Width, partFrame.StavesBottom);
        }
        else if (partFrame.StaffFrames.Count == 1) {
            bracketHeight += Options.MeasureHeightAboveBelow;
            Bracket = PathEngraving.SquareBracket(Context, bracketHeight, BeatNumber);
            Bracket.Position = new ZPoint(row.Indent - Bracket.Size.Width / 2,
                partFrame.StavesBottom - Options.MeasureHeightAboveBelow / 2);
        }

        ScorePartId = partFrame.ScorePart.Id;
        Position = new ZPoint(0, partFrame.YPosition);

        // Staff count passed to every staff: 1 when Options.StaffIdx selects one staff, otherwise
        // the number of staff frames.
        int staves = Options.StaffIdx != null ? 1 : partFrame.StaffFrames.Count;

        foreach (StaffFrame staffFrame in partFrame.StaffFrames) {
            Staves.Add(new StaffEngraving(engraver, this, staves, staffFrame));
        }

        if (engraver.Options.Debug) {
            // A 10000-unit horizontal line drawn at y equal to the part's height.
            const int lineLength = 10000;

            DebugLines.Add(new LineEngraving(
                Context, "debug1",
                new ZPoint(0, partFrame.Height),
                new ZPoint(lineLength, partFrame.Height),
                EngravingStyle.Debug3, BeatNumber, 0
            ));
        }
    }
}
