using System.Security.Cryptography;
using Veldetro.Core.Engraving.Engravings;
using Veldetro.Core.Engraving.Engravings.Utils;
using Veldetro.Core.Grading.Graded;
using Veldetro.Core.Time;
using IZ.Core.Utils;
using IZ.Core.Utils.Drawing;

namespace Veldetro.Core.Engraving
{
    public class EngraverOptions : IConstrainedBeatSpan
    {
        public object Container { get; set; }
        public string ShapeId { get; set; }

        /// <summary>
        /// Rendering style: usually normal, but might be toggled to highlight
        /// </summary>
        public EngravingStyle Style { get; set; }

        /// <summary>
        /// Grade this element is currently responsible for
        /// </summary>
        public GradedObject Grade { get; set; }
        
        /// <summary>
        /// Position, relative to the container object
        /// </summary>
        public ZPoint LocalPosition { get; set; }
        
        /// <summary>
        /// Offset that the container (i.e., the top-level line renderer) is rendered at
        /// </summary>
        public ZPoint WorldOffset { get; set; }

        /// <summary>
        /// Total position, if anyone needs it, since containers might get complicated
        /// </summary>
        public ZPoint WorldPosition => new ZPoint(LocalPosition.X + WorldOffset.X, LocalPosition.Y + WorldOffset.Y);

        /// <summary>
        /// Size we're expected to be, relative to local position
        /// </summary>
        public ZSize Size { get; set; }
        
        /// <summary>
        /// Duration, in beats
        /// </summary>
        public long BeatDuration { get; set; }

        public long BeatNumber { get; set; }

        /// <summary>
        /// General scale (e.g., the height of one octave)
        /// </summary>
        public float Scale { get; set; }

        public float FontSize { get; set; }
        public EngravingFontFace FontFace { get; set; }
        public FontMetrics FontMetrics { get; set; }

        /// <summary>
        /// Scaled to match duration, if specified
        /// </summary>
        public float TimeScale { get; set; }
        public float MilliBeatScale => TimeScale > float.Epsilon ? Scale * TimeScale : Scale;
        
        public GlyphName Glyph { get; set; }
        public bool FlipX { get; set; }
        public bool FlipY { get; set; }

        /// <summary>
        /// Should the onset of this element be constrained to strictly between 0f and 1f, even if the element would otherwise
        /// be included?
        /// </summary>
        public bool ConstrainOnset { get; set; } = true;

        /// <summary>
        /// This is only ever used to construct hitboxes
        /// </summary>
        public IEngraved? Engraved { get; set; }
    }
}
