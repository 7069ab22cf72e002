/*
 * Draws a horizontal fade band from a LineRenderer whose colour gradient runs between opaque and
 * transparent, plus a long sprite block laid along the same line. Engrave picks the direction from
 * the style, lays the line out to cover the box, and then sets a white gradient.
 */
using UnityEngine;
using Lib.Behaviours;
using Lib.Utils;
using Veldetro.Core.Engraving;
using Veldetro.Core.Engraving.Engravings;

namespace Pages.Play.Engraving {
    
    [RequireComponent(typeof(LineRenderer))]
    public class FadeRenderer : TuneBehaviour {
        
        private LineRenderer _lineRenderer;
        
        /// <summary>
        /// Fetched lazily so the property works even before Awake has run.
        /// </summary>
        public LineRenderer LineRenderer => _lineRenderer == null ? _lineRenderer = GetComponent<LineRenderer>() : _lineRenderer;
        
        [SerializeField]
        private SpriteRenderer _blockImage;

        /// <summary>
        /// The line runs from its origin along local y for size.Width, with size.Height as its
        /// thickness. The object is rotated 270 degrees for a fade-in, so the line points right
        /// from pos.X, or 90 degrees for a fade-out, so it points left from pos.X plus the width.
        /// Either way it covers the same span, centred vertically on the box. The rect size is
        /// swapped to match the rotation.
        /// </summary>
        private void SetLeftRight(
            IZ.Core.Utils.Drawing.ZSize size, IZ.Core.Utils.Drawing.ZPoint pos, bool fadeIn, float blockSize = 10000f) {
            LineRenderer.startWidth = size.Height;
            LineRenderer.SetPosition(1, new Vector3(0, size.Width, 0));
            RectTransform.SetRectSize(new Vector2(size.Height, size.Width));
            transform.rotation = Quaternion.Euler(0, 0, fadeIn ? 270 : 90);
            transform.localPosition = new Vector3(pos.X + (fadeIn ? 0 : size.Width), pos.Y + size.Height / 2f, 0);
            
            // Line gradients work in unscaled space so naturally coming out of the center.
            // Thus, use the same high-resolution sprite to do the filling.
            var rt = (RectTransform)_blockImage.transform;
            // The block is as thick as the line and is shifted half its length along negative
            // local y.
            _blockImage.size = new Vector2(size.Height, blockSize);
            rt.localPosition = new Vector3(0, -blockSize / 2f, 0);
        }
        
        /// <summary>
        /// Unity hands back copies of the gradient and its key arrays, so the edited keys must be
        /// written back with SetKeys and the gradient reassigned. The existing gradient needs at
        /// least two colour keys and two alpha keys.
        /// </summary>
        private void SetColor(Color c, bool fadeIn) {
            var grad = LineRenderer.colorGradient;
            var colorKeys = grad.colorKeys;
            var alphaKeys = grad.alphaKeys;
            ref var colorKey1 = ref colorKeys[0];
            ref var colorKey2 = ref colorKeys[1];
            colorKey1.color = colorKey2.color = c;
            ref var alphaKey1 = ref alphaKeys[0];
            alphaKey1.alpha = fadeIn ? 1 : 0;
            ref var alphaKey2 = ref alphaKeys[1];
            alphaKey2.alpha = fadeIn ? 0 : 1;
            grad.SetKeys(colorKeys, alphaKeys);
            LineRenderer.colorGradient = grad;
        }

        public void Engrave(EngraverOptions opts) {
            // Any style other than FadeIn is drawn as a fade-out.
            var fadeIn = opts.Style == EngravingStyle.FadeIn;
            SetLeftRight(opts.Size, opts.LocalPosition, fadeIn, 10000);
            SetColor(Color.white, fadeIn);
        }
    }
}
