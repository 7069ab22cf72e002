/*
 * Holds a tree of engraving groups, each with its own shapes and child groups, and walks that tree
 * to hand every shape to an IEngraver. Callers build the tree fluently with AddChild, WithShapes
 * and WithConcepts, then call Engrave on the root. Engrave prepares the engraver once and recurses
 * through EngraveGroup. At each level the group opens a container, engraves its own shapes,
 * recurses into its children and then closes the container. Positions are relative to the parent,
 * so a running world offset is added up on the way down.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IZ.Core.Contexts;
using IZ.Core.Data;
using IZ.Core.Utils.Drawing;
using Serilog;
using Veldetro.Core.Engraving.Engravings.Concepts;
using Veldetro.Core.Engraving.Engravings.Outline;
using Veldetro.Core.Engraving.Engravings.Utils;
using Veldetro.Core.Grading.Graded;
using Veldetro.Core.Time;

namespace Veldetro.Core.Engraving.Engravings.Shapes;

internal class ShapeGroup : TransientObject, IConstrainedBeatSpan
{
    public long BeatNumber { get; }
    public long BeatDuration { get; }
    public BeatRange BeatRange { get; }
    public bool ConstrainOnset { get; }
    
    public uint? StaffIdx { get; }
    public ushort? Voice { get; }

    /// <summary>
    /// Built by joining the parent's id and this GroupId with "-", so a nested group's id carries
    /// the ids of all its ancestors; a root group returns GroupId alone.
    /// </summary>
    public string ContainerId
    {
        get
        {
            if (Parent != null)
            {
                return ModelId.CreateChildId(Parent.ContainerId, GroupId, "-");
            }

            return GroupId;
        }
    }
    
    internal List<ShapeGroup> Children { get; } = new();
    internal List<ShapeEngraving> Shapes { get; } = new();
    internal List<EngraverOptions> Engravings { get; } = new();
    
    public ShapeGroup(IZContext context, ZPoint pos, ZSize size, EngravingStyle style, string groupId, uint? staffIdx, ushort? voice, ShapeGroup parent, BeatRange beatRange, GradedObject graded = null, bool constrainOnset = false) : base(context)
    {
        Style = style;
        GroupId = groupId;
        Size = size;
        Position = pos;
        Parent = parent;
        Graded = graded;
        BeatNumber = beatRange.Minimum;
        BeatDuration = beatRange.Range;
        BeatRange = beatRange;
        StaffIdx = staffIdx;
        Voice = voice;
        ConstrainOnset = constrainOnset;
    }

    /// <summary>
    /// The box starts from this group's own Size as its far corner and widens to cover every child
    /// box and shape. The near corner is the smallest offset found, and the result is shifted by
    /// Position. Example: Size 10x10 with one shape at (-2,3) sized 4x4 gives a near corner of
    /// (-2,3) and a far corner of (10,10), so the box is Position+(-2,3) and 12x7.
    /// </summary>
    public ZRect CalculateBoundingBox()
    {
        var size = new ZSize(Size.Width, Size.Height);
        var maxPos = new ZPoint(float.MaxValue, float.MaxValue);

        foreach (var group in Children)
        {
            var childBound = group.CalculateBoundingBox();
            size.Width = Math.Max(size.Width, childBound.X + childBound.Width);
            size.Height = Math.Max(size.Height, childBound.Y + childBound.Height);
            maxPos.X = Math.Min(maxPos.X, childBound.X);
            maxPos.Y = Math.Min(maxPos.Y, childBound.Y);
        }
        foreach (var shape in Shapes)
        {
            size.Width = Math.Max(size.Width, shape.Position.X + shape.Size.Width);
            size.Height =  Math.Max(size.Height, shape.Position.Y + shape.Size.Height);
            maxPos.X = Math.Min(maxPos.X, shape.Position.X);
            maxPos.Y = Math.Min(maxPos.Y, shape.Position.Y);
        }
        // With nothing inside, the near corner would stay at float.MaxValue, so it is reset to the
        // origin and the box becomes just Position and Size.
        if (Children.Count == 0 && Shapes.Count == 0)
        {
            maxPos = new ZPoint(0, 0);
        }
        return new ZRect(Position.X + maxPos.X, Position.Y + maxPos.Y, size.Width - maxPos.X, size.Height - maxPos.Y);
    }

    public EngravingStyle Style { get; set; }
    public string GroupId { get; set; }
    
    internal ZPoint Position { get; set; }
    internal ZSize Size { get; set; }
    internal float TimeScale { get; set; }
    internal GradedObject Graded { get; }
    
    /// <summary>
    /// Counts shapes in the whole subtree, not groups; a group holding only empty children counts
    /// 0.
    /// </summary>
    public int NodeCount => Shapes.Count + Children.Sum(c => c.NodeCount);
    
    private List<ShapeEngraving> _allShapes;
    /// <summary>
    /// Union drops shapes that compare equal. The list is cached and only cleared at the end of
    /// EngraveGroup.
    /// </summary>
    internal List<ShapeEngraving> AllShapes => _allShapes ??= Shapes.Union(Children.SelectMany(c => c.AllShapes)).ToList();

    internal IEngravedContainer Container;

    internal ShapeGroup Parent { get; }

    /// <summary>
    /// The beat range read at the start is only logged. Prepare runs once per call, before the tree
    /// walk starts at a zero world offset.
    /// </summary>
    public void Engrave<TEngraving>(TEngraving engraving, EngravingOptions options, BeatRange beatRange) where TEngraving : IEngraver
    {
        var ba = SongBeatSpans.GetBeatRange(this);
        ZContexts.Verbose(Log, "[BEATS] {id} {range} does have {cur}", ContainerId, ba, beatRange);
        
        engraving.Prepare(options.Debug);
        EngraveGroup(engraving, new ZPoint(0, 0), options, beatRange);
    }
    
    /// <summary>
    /// Returns the shapes that passed the beat filter in this group and all its descendants, in
    /// tree order.
    /// </summary>
    private List<ShapeEngraving> EngraveGroup<TEngraving>(TEngraving engraving, ZPoint worldOffset, EngravingOptions options, BeatRange beatRange) where TEngraving : IEngraver
    {
        List<ShapeEngraving> engravings = new List<ShapeEngraving>();
        // A group outside the beat range, on another staff, or in a voice that was not asked for
        // is skipped together with all its children. A null staff or voice on either side does not
        // filter.
        if (!SongBeatSpans.IsWithinBeatConstraint(this, beatRange))
        {
            return engravings;
        }

        if (StaffIdx != null && options.StaffIdx != null && StaffIdx != options.StaffIdx)
        {
            return engravings;
        }
        if (Voice != null && options.Voices.Any())
        {
            if (!options.Voices.Contains(Voice.Value))
            {
                return engravings;
            }
        }
        
        worldOffset = new ZPoint(worldOffset.X + Position.X, worldOffset.Y + Position.Y);
        // Sorting by the numeric Style value fixes the drawing order of shapes within the group.
        // List.Sort is not stable, so shapes with equal Style may swap places.
        Shapes.Sort((a, b) => ((int) a.Style).CompareTo((int) b.Style));
        
        // The previous Container and the parent's container are passed in. Children engraved after
        // this line therefore see this group's new container as their parent.
        Container = engraving.EngraveContainer(Style, ContainerId, Position, Size, this, Container, Parent?.Container, Graded);

        ZContexts.Verbose(Log, "[CONTAINER] [{type}] {id} {count} / {ch}", Style, ContainerId, Shapes.Count, Children.Count);
        for (var i = 0; i < Shapes.Count; i++)
        {
            var shape = Shapes[i];
            shape.WorldOffset = worldOffset;
            // An unset ChildId falls back to the shape's two-digit index. For example, index 3 of
            // a TextEngraving gives the id "03-Text-" followed by ContainerId.
            shape.ChildId ??= $"{i:00}";
            shape.Id = $"{shape.ChildId}-{shape.GetType().Name.Replace("Engraving", "")}-{ContainerId}";
            var text = shape as TextEngraving;
            var ff = text?.FontFace ?? EngravingFontFace.Regular;
            // When the shape is not text, FontSize falls back to 100 times the scale, for example
            // 50 at Scale 0.5.
            var fso = new EngraverOptions
            {
                Container = Container,
                ShapeId = shape.Id,
                Style = shape.Style,
                LocalPosition = shape.Position,
                WorldOffset = worldOffset,
                BeatNumber = shape.BeatNumber,
                BeatDuration = shape.BeatDuration,
                Size = shape.Size,
                FlipX = shape.FlipX,
                FlipY = shape.FlipY,
                Scale = options.Scale,
                Grade = Graded,
                TimeScale = TimeScale,
                Glyph = (shape as GlyphEngraving)?.Glyph ?? GlyphName.None,
                FontSize = text?.FontSize ?? 100 * options.Scale,
                FontFace = ff,
                FontMetrics = options.GetFontMetrics(ff)
            };

            // Each shape is also filtered by its own beats, so a group inside the range can still
            // drop some of its shapes. Only the kept shapes are recorded in Engravings, which is
            // appended to on every call.
            if (SongBeatSpans.IsWithinBeatConstraint(fso, beatRange))
            {
                engravings.Add(shape);
                Engravings.Add(fso);
                
                if (shape is TextEngraving t)
                {
                    fso.Engraved = engraving.EngraveText(fso, t.Text);
                }
                else if (shape is PathEngraving p)
                {
                    fso.Engraved = engraving.EngravePath(fso, p.Path);
                }
                else if (fso.Glyph == GlyphName.None) // line / stem / other
                {
                    fso.Engraved = engraving.EngraveLine(fso);
                }
                else
                {
                    fso.Engraved =
                        engraving.EngraveGlyph(fso, fso.Glyph);
                }
            }
        }
        foreach (var group in Children)
        {
            // Children receive this group's accumulated world offset, so their positions stay
            // relative to this group.
            engravings.AddRange(group.EngraveGroup(engraving, worldOffset, options, beatRange));
        }
        _allShapes = null;

        // The flag tells the engraver whether this is the root container.
        engraving.CloseContainer(Container, Parent == null);
        return engravings;
    }

    public ShapeGroup AddChild(ShapeGroup child)
    {
        Children.Add(child);
        return this;
    }

    public ShapeGroup WithConcepts(params ConceptEngraving[] concepts)
    {
        foreach (var concept in concepts)
        {
            if (concept != null)
            {
                // Each concept builds its own child group with this group as parent. Null concepts
                // are skipped.
                AddChild(concept.ToShapeGroup(this));
            }
        }
        return this;
    }
    
    public ShapeGroup WithConcepts(IEnumerable<ConceptEngraving> concepts) => WithConcepts(concepts.ToArray());
    
    /// <summary>
    /// Null shapes are dropped, so callers can pass optional shapes directly.
    /// </summary>
    public ShapeGroup WithShapes(params ShapeEngraving[] shapes)
    {
        foreach (var shape in shapes)
        {
            if (shape != null)
            {
                Shapes.Add(shape);
            }
        }
        return this;
    }
    public ShapeGroup WithShapes(IEnumerable<ShapeEngraving> shapes)
    {
        foreach (var shape in shapes)
        {
            if (shape != null)
            {
                Shapes.Add(shape);
            }
        }
        return this;
    }
    
    public override string ToString() => $"{ContainerId} ({SongBeatSpans.GetBeatRange(this)})";
}
