/*
 * Forms the root of the engraving tree for a whole score. It is built from the engraver and the
 * score, and pages are appended in order through AddPage. ToShapes turns the page list into a
 * top-level ShapeGroup tagged with an attempt id. AllStaves walks pages, rows and score parts to
 * reach their staves.
 */
using System.Collections.Generic;
using System.Linq;
using IZ.Core.Utils.Drawing;
using Veldetro.Core.Engraving.Engravings.Shapes;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Time;

namespace Veldetro.Core.Engraving.Engravings.Concepts;

/// <summary>
/// A full sheet music score, perhaps over multiple pages.
/// </summary>
internal class ScoreEngraving : ConceptEngraving {
    private readonly ScoreEngraver _engraver;

    protected override string ChildId => "";
    public ZSize ScoreSize { get; set; } = new(0, 0);
    public List<PageEngraving> Pages { get; set; } = new();
    public Score Score { get; set; }

    public override EngravingStyle Style => EngravingStyle.Score;
    public override ZSize Size => ScoreSize;
    public override uint? StaffIdx => null;
    public EngravingOptions Options { get; set; }

    public List<StaffEngraving> AllStaves {
        // Builds a new flattened list on each access, in page, row and part order, so edits to it
        // do not change the engraving.
        get => Pages.SelectMany(p => p.Rows).SelectMany(r => r.ScoreParts).SelectMany(r => r.Staves).ToList();
    }

    internal override ShapeGroup ToShapeGroup(ShapeGroup parent) => base.ToShapeGroup(parent)
        .WithConcepts(Pages);

    public ShapeGroup ToShapes(string attemptId) {
        // Builds the root group directly, not through a parent, from the score's position, size,
        // style and beat range.
        ShapeGroup scoreGroup = new(
            Context, Position, ScoreSize, Style, attemptId,
            StaffIdx, Voice, null, this.GetBeatRange());

        scoreGroup.WithConcepts(Pages);
        return scoreGroup;
    }

    internal PageEngraving AddPage() {
        // The current count becomes the new page's index, so pages are numbered 0, 1, 2 in the
        // order they are added.
        PageEngraving page = new(_engraver, Pages.Count);
        Pages.Add(page);
        return page;
    }

    public ScoreEngraving(ScoreEngraver engraver, Score score) {
        _engraver = engraver;
        Context = engraver.Context;
        Score = score;
        BeatDuration = Score.BeatDuration;
        Options = engraver.Options;
    }
}
