/*
 * Shows a quarter-note glyph briefly at a given point, then fades it out and returns it to the
 * pool. AppearAt parents, places and engraves the glyph and starts a two-second timer. Update
 * counts that timer down each frame, fading during the last half second and releasing the object
 * at zero.
 */
using Lib.Behaviours;
using Lib.Utils;
using Veldetro.Core.Engraving;
using Veldetro.Core.Engraving.Engravings;
using IZ.Core.Utils.Drawing;
using UnityEngine;

namespace Pages.Play.Engraving {
    public class ExtraNoteRenderer : GlyphRenderer {
        /// <summary>
        /// Seconds left before the note disappears; zero means idle.
        /// </summary>
        private float _appearing;

        /// <summary>
        /// Bumped whenever the note is shown, pooled or disabled.
        /// </summary>
        private int _showVersion;

        protected override bool UseAnchoredPos => true;

        public override void EnterPool() {
            base.EnterPool();
            _appearing = 0;
            _showVersion++;
        }

        private void OnDisable() {
            _showVersion++;
        }

        public void AppearAt(RectTransform parent, Vector2 pos) {
            _showVersion++;
            gameObject.SetActive(true);
            this.GetRectTransform().SetParent(parent, false);
            
            // After GlyphRenderer adds half the size, the glyph's centre lands at pos.x and 75
            // above pos.y: pos (200,100) gives LocalPosition (150,137.5) and a centre of
            // (200,175).
            Engrave(new EngraverOptions {
                LocalPosition = new ZPoint(pos.x - 50, pos.y + 37.5f),
                Style = EngravingStyle.ExtraNote,
                Size = new ZSize(100, 75)
            }, GlyphName.NoteQuarter);
            _appearing = 2;
            // Restores full alpha, since a previous fade may have left it at zero.
            if (TryGetSpriteRenderer(out var sr)) {
                var col = sr.color;
                sr.color = new Color(col.r, col.g, col.b, 1);
            }
        }

        private void Update() {
            if (_appearing > 0) {
                _appearing -= Time.deltaTime;
                if (_appearing <= 0) {
                    gameObject.SetActive(false);
                    this.FreePooledObject();
                }
                else if (_appearing < 0.5f && TryGetSpriteRenderer(out var sr)) {
                    var col = sr.color;
                    // don't go negative!
                    sr.color = new Color(col.r, col.g, col.b, Mathf.Max(_appearing * 2, 0));
                }
            }
        }
    }
}
