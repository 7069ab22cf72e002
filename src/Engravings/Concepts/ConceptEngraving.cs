/*
 * Holds internal grouping engravings that have no drawing of their own. Each one turns into a
 * named child shape group that carries its position, size, style, staff, voice, beat range and
 * graded object.
 */
using System.Collections.Generic;
using System.Linq;
using IZ.Core.Data;
using IZ.Core.Data.Attributes;
using Veldetro.Core.Engraving.Engravings.Shapes;
using Veldetro.Core.Grading.Graded;
using Veldetro.Core.Time;

namespace Veldetro.Core.Engraving.Engravings.Concepts;

[ApiDocs("CONCEPTS are not actually engraved, but are stored for manipulation purposes internally")]
internal abstract class ConceptEngraving : Engraving
{
    protected abstract string ChildId{ get; }
    
    public virtual GradedObject? Graded => null;
    
    /// <summary>
    /// Union drops duplicate shapes, the nulls are then filtered out, and the result is a new list.
    /// </summary>
    protected List<ShapeEngraving> GetShapes(
        IEnumerable<ShapeEngraving?> shapes,
        params ShapeEngraving?[] others) =>
        shapes.Union(others)
            .Where(s => s != null)
            .Cast<ShapeEngraving>()
            .ToList();

    /// <summary>
    /// The group name is the type name without "Engraving", then "#" and ChildId. For example,
    /// FooEngraving with ChildId 3 gives "Foo#3".
    /// </summary>
    internal virtual ShapeGroup ToShapeGroup(ShapeGroup? parent) => 
        new(Context, Position, Size, Style,
            GetType().Name.Replace("Engraving","") + "#" + ChildId, 
            StaffIdx, 
            Voice,
            parent, 
            this.GetBeatRange(),
            Graded,
            ConstrainOnset);
    
    internal override ShapeGroup AddToShapeGroup(ShapeGroup group) 
        => group.AddChild(ToShapeGroup(group));
}
