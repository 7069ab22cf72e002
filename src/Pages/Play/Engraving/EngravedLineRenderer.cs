/*
 * Draws one straight engraving line with a LineRenderer. Engrave sets its sorting order,
 * thickness, two end points and colour from the engraver options, and the static SetColor is also
 * used by other line renderers that need one flat colour.
 */
using Lib.Behaviours;
using Lib.Utils;
using Veldetro.Core.Engraving;
using Veldetro.Core.Engraving.Engravings;
using UnityEngine;

namespace Pages.Play.Engraving {
    /// <summary>A line of the engraving (staff, bar, stem, beam...): from its position to its position plus its size.</summary>
    [RequireComponent(typeof(LineRenderer))]
    public class EngravedLineRenderer : TuneBehaviour, IEngravedLine {
        private LineRenderer _lineRenderer;

        /// <summary>
        /// Looks the component up on first use and keeps it; RequireComponent asks Unity to attach
        /// one.
        /// </summary>
        public LineRenderer LineRenderer => _lineRenderer == null ? _lineRenderer = GetComponent<LineRenderer>() : _lineRenderer;

        public EngravedLineRenderer Engrave(EngraverOptions opts) {
            var pos = opts.LocalPosition;
            // The style's enum value is the sorting order, so styles stack by that number.
            LineRenderer.sortingOrder = (int)opts.Style;
            LineRenderer.startWidth = opts.Style.ToLineThickness();
            LineRenderer.SetPosition(0, new Vector3(pos.X, pos.Y, 0));
            LineRenderer.SetPosition(1, new Vector3(pos.X + opts.Size.Width, pos.Y + opts.Size.Height, 0));
            SetColor(LineRenderer, opts.Style.ToZColor(opts.Grade).ToUnityColor());
            return this;
        }

        /// <summary>Draws the whole line in the colour.</summary>
        public static void SetColor(LineRenderer line, Color color) {
            var gradient = line.colorGradient;
            // Both keys take the same colour so the line is one flat colour, and the current alpha
            // keys are kept; the changed gradient is then assigned back to the renderer.
            gradient.SetKeys(new[] { new GradientColorKey(color, 0f), new GradientColorKey(color, 1f) }, gradient.alphaKeys);
            line.colorGradient = gradient;
        }
    }
}
