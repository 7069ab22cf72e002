/*
 * Represents one staff of a score part: it takes position, height and timing from a staff frame,
 * records the ids of its measures and builds a SpanEngraving for each span frame, passing itself
 * so each span takes its staff index. Measure engravings are kept by id and summed for the staff
 * width. The constructor leaves that dictionary empty, so Width is 0 until entries are added.
 */
using System.Collections.Generic;
using System.Linq;
using IZ.Core.Contexts;
using IZ.Core.Utils.Drawing;
using Veldetro.Core.Engraving.Engravings.Outline;
using Veldetro.Core.Engraving.Engravings.Shapes;
using Veldetro.Core.Songs.Scores;

namespace Veldetro.Core.Engraving.Engravings.Concepts;

internal class StaffEngraving : ConceptEngraving {

    readonly ScoreEngraver _engraver;

    public uint Index        { get; set; }
    public override uint? StaffIdx => Index;
    public int    StaffCount { get; set; }
    public Staff  Staff      { get; set; }
    public ScorePart ScorePart { get; set; }

    public bool IsBottom => Index == StaffCount - 1;
    public bool IsTop    => Index == 0;
    /// <summary>
    /// True only for the last of several staves; e.g. with StaffCount 2, Index 1 is lower, while a
    /// single staff is both top and bottom and therefore not lower.
    /// </summary>
    public bool IsLower  => !IsTop && IsBottom;
    
    
    protected override string ChildId => Index.ToString();

    public float Height { get; set; }

    public float Width => MeasureEngravings.Values.Any()
                              ? MeasureEngravings.Values.Sum(m => m.MeasureSize.Width)
                              : 0;

    public override EngravingStyle Style => EngravingStyle.Staff;

    public override ZSize Size => new(Width, Height);

    public StaffFrame StaffFrame { get; }

    /// <summary>
    /// Children are grouped in a fixed order: spans, debug lines, then measures.
    /// </summary>
    internal override ShapeGroup ToShapeGroup(ShapeGroup parent) =>
        base.ToShapeGroup(parent)
            .WithConcepts(Spans)
            .WithShapes(DebugLines)
            .WithConcepts(MeasureEngravings.Values);

    public List<SpanEngraving>              Spans            { get; } = [ ];
    public HashSet<long> MeasureIndices   { get; } = [ ];
    
    public Dictionary<long, MeasureEngraving> MeasureEngravings { get; } = [ ];

    public List<LineEngraving> DebugLines { get; } = [ ];
    
    public StaffEngraving(ScoreEngraver engraver, ScorePartEngraving part, int staffCount, StaffFrame staffFrame)
    {
        _engraver       = engraver;
        Context        = part.Context;
        // Index is set before the spans are built, since each span reads StaffIdx from this
        // object.
        Index          = (uint)staffFrame.Staff.Id;
        Staff          = staffFrame.Staff;
        ScorePart      = part.ScorePart;
        StaffCount     = staffCount;
        Height         = staffFrame.Height;
        Position       = new ZPoint(0, staffFrame.YPosition);
        StaffFrame     = staffFrame;
        BeatNumber     = staffFrame.BeatNumber;
        BeatDuration   = staffFrame.BeatDuration;
        ConstrainOnset = false;

        foreach (MeasureFrame mf in staffFrame.MeasureFrames)
        {
            MeasureIndices.Add(mf.Measure.Id);
        }
        
        foreach (SpanFrame f in StaffFrame.SpanFrames)
        {
            Spans.Add(new SpanEngraving(_engraver, this, f));
        }

        float maxX;

        // debug lines
        if (engraver.Options.Debug)
        {

            // Right edge of the furthest measure slice; Max throws if the frame has no measure
            // frames.
            maxX = staffFrame.MeasureFrames.Max(mf => mf.MeasureSlice.Position.X + mf.MeasureSlice.Size.Width);

            // Debug guides run across the staff's measures: one at MeasureHeight plus OverflowY,
            // and one at UnderflowY.
            DebugLines.Add(
                           new LineEngraving(Context, "d1", new ZPoint(0, engraver.Options.MeasureHeight +
                                                                         staffFrame.OverflowY),
                                             new ZPoint(maxX,             engraver.Options.MeasureHeight +
                                                                         staffFrame.OverflowY),
                                             EngravingStyle.Debug4, BeatNumber));

            DebugLines.Add(new LineEngraving(Context, "d2", new ZPoint(0, staffFrame.UnderflowY),
                                             new ZPoint(maxX, staffFrame.UnderflowY),
                                             EngravingStyle.Debug4, BeatNumber));
        }
    }
}
