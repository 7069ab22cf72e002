using IZ.Core.Data.Attributes;
using Veldetro.Core.Engraving.Engravings.Concepts;
using Veldetro.Core.Time;
using IZ.Core.Utils.Drawing;

namespace Veldetro.Core.Engraving.Engravings.Shapes
{
    [ApiDocs("Base engraving type for anything that's actually drawn")]
    internal abstract class ShapeEngraving : Engraving, IBeatSpan
    {
        /// <summary>
        /// Its a simple ID
        /// </summary>
        public string Id { get; set; }
        public string ChildId { get; set; }

        public float InvertY { get; set; }
        
        public override uint? StaffIdx => null;
        
        public override ushort? Voice => null;
        
        // Where its actually being drawn onto the canvas
        // this would be where the rectangle starts, the line starts, the text starts
        // etc..   WBASICALLY the top left corner of wherever is visually being drawn 
        public override ZPoint WorldPosition => new ZPoint(
            Position.X + WorldOffset.X, 
            InvertY - (Position.Y + WorldOffset.Y));
        
        internal override ShapeGroup AddToShapeGroup(ShapeGroup group)
        {
           return group.WithShapes(this);
        }
    }
}
