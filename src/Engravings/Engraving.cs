/*
 * Defines the shared state of a drawable item: its relative position, its world offset, its beat
 * span and its flip and onset flags. Subclasses supply the style, the size, the staff index and
 * how the item joins a shape group.
 */
using IZ.Core.Contexts;
using IZ.Core.Data;
using IZ.Core.Data.Attributes;
using IZ.Core.Utils.Drawing;
using Veldetro.Core.Engraving.Engravings.Shapes;
using Veldetro.Core.Time;

namespace Veldetro.Core.Engraving.Engravings;

/// <summary>
/// Represents an item that can be displayed or grabbed for interactions
/// </summary>
internal abstract class Engraving : TransientObject, IEngravedObject, IAmInternal, IBeatSpan, IBeatNumber, IBeatDuration
{
    public ZPoint Position { get; set; } = new(0f, 0f);
    
    public abstract EngravingStyle Style { get; }
    
    public abstract ZSize Size { get; }

    public abstract uint? StaffIdx { get; }
    
    internal abstract ShapeGroup AddToShapeGroup(ShapeGroup group);
    
    public long BeatNumber { get; set; }
    public long BeatDuration { get; set; }

    [ApiDocs("Stores the offset for the position to draw it in the world space rather than relative")]
    public ZPoint WorldOffset { get; set; }

    /// <summary>
    /// Adds the two points component by component. Position (10,5) with WorldOffset (100,0) gives
    /// (110,5).
    /// </summary>
    public virtual ZPoint WorldPosition =>
        new(Position.X + WorldOffset.X,
            Position.Y + WorldOffset.Y);

    /// <summary>
    /// Defaults to no voice and a zero time scale unless a subclass overrides them.
    /// </summary>
    public virtual ushort? Voice => null;
    
    public virtual float TimeScale => 0f;

    public bool FlipX { get; set; } = false;

    public bool FlipY { get; set; } = false;

    public bool ConstrainOnset { get; set; } = true;
}
