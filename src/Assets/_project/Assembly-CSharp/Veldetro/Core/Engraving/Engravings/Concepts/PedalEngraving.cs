/*
 * Represents a pedal bracket tied to a mark: it takes the mark's staff index and beat number and
 * adds its start and stop glyphs to its shape group.
 */
using IZ.Core.Utils.Drawing;
using Veldetro.Core.Engraving.Engravings.Shapes;
using Veldetro.Core.Time;

namespace Veldetro.Core.Engraving.Engravings.Concepts;

/// <summary>
/// A pedal bracket.
/// </summary>
internal class PedalEngraving : ConceptEngraving {
    public GlyphEngraving? PedalStart { get; set; }
    public GlyphEngraving? PedalStop { get; set; }

    public override EngravingStyle Style => EngravingStyle.Span;
    public override ZSize Size { get; }
    public override uint? StaffIdx { get; }

    protected override string ChildId => "pedal";

    internal override ShapeGroup ToShapeGroup(ShapeGroup parent) => base.ToShapeGroup(parent)
        .WithShapes(PedalStart, PedalStop);

    public PedalEngraving(ScoreEngraver engraver, MarkEngraving mark) {
        StaffIdx = mark.StaffIdx;
        BeatNumber = mark.BeatNumber;

        float width = 0;
        float height = 0;

        // Width and height both stay 0 here, so the size this bracket reports is empty.
        Size = new ZSize(width, height);
    }
}
