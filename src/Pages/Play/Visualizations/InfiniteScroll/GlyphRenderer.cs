/*
 * Draws a named music glyph as a sprite sized into a box. Sprites come from the shared sheet-music
 * atlas through a static cache. Engrave scales the sprite to fit the box while keeping its
 * proportions, centres it, and sets colour and sorting order from the style. Like the text
 * renderer, it remembers the last value written for each property and only assigns changes.
 * EnterPool clears those remembered values so a reused instance starts fresh.
 */
using System;
using System.Collections.Generic;
using Lib;
using Lib.Behaviours;
using Lib.Utils;
using Veldetro.Core.Engraving;
using Veldetro.Core.Engraving.Engravings;
using IZ.Core.Contexts;
using UnityEngine;

namespace Pages.Play.Engraving {
    [RequireComponent(typeof(SpriteRenderer))]
    public class GlyphRenderer : TuneBehaviour, IEngravedGlyph {
        private static readonly Dictionary<GlyphName, Sprite> Sprites = new Dictionary<GlyphName, Sprite>();

        protected SpriteRenderer _sr;

        private RectTransform _rt;

        private GlyphName _lastGlyphName;
        private Sprite _lastSprite;

        private Vector2 _lastSize;
        private Vector3 _lastPos;
        private Vector3 _lastLocalScale;
        private Color _lastColor;
        private int _lastSortingOrder;

        private bool _initialized;

        /// <summary>
        /// When true, Engrave positions through anchoredPosition rather than localPosition.
        /// </summary>
        protected virtual bool UseAnchoredPos => false;

        /// <summary>
        /// Looks the component up on every call rather than using the field set in Awake.
        /// </summary>
        protected bool TryGetSpriteRenderer(out SpriteRenderer sr) {
            sr = GetComponent<SpriteRenderer>();
            return sr != null;
        }

        /// <summary>
        /// The half-size offset that Engrave adds to positions assumes this centre pivot.
        /// </summary>
        private void Awake() {
            _sr = GetComponent<SpriteRenderer>();
            _rt = (RectTransform)transform;

            // this ensures that scaling happens from the center outward
            var centerPivot = new Vector2(0.5f, 0.5f);
            _rt.pivot = centerPivot;
            _initialized = true;
        }

        /// <summary>
        /// Resetting the remembered values makes the next Engrave after reuse assign them again;
        /// clearing _lastSprite also forces a fresh sprite lookup.
        /// </summary>
        public override void EnterPool() {
            base.EnterPool();
            _lastLocalScale = Vector3.zero;
            _lastSize = Vector2.zero;
            _lastPos = Vector3.zero;
            _lastSprite = null;
            _lastColor = Color.clear;
            _lastSortingOrder = -1;
        }

        /// <summary>
        /// A missing glyph is cached as null, so the warning is logged once per name and later
        /// calls return null straight from the dictionary.
        /// </summary>
        private static Sprite GetGlyph(IZ.Core.Contexts.IZContext context, GlyphName name) {
            if (Sprites.TryGetValue(name, out var glyph))
                return glyph;

            var g = TuneUnity.Singleton.Assets.SheetMusicSprites.GetSprite($"{name}");

            if (g == null) {
                ZContexts.Warning(context.Log, "[GLYPH] [SheetMusic] missing {name}", name);
                Sprites[name] = null;
                return null;
            }

            Sprites[name] = g;
            return g;
        }

        public GlyphRenderer Engrave(EngraverOptions opts, GlyphName glyphName) {
            if (!_initialized) Awake();

            // Reuses the previous sprite only when the glyph name is unchanged and the earlier
            // lookup succeeded.
            var sprite = _lastSprite != null && glyphName.Equals(_lastGlyphName)
                ? _lastSprite
                : GetGlyph(Context, glyphName);
            _lastGlyphName = glyphName;
            _lastSprite = sprite;

            // Without a sprite nothing else is updated, and the renderer keeps its earlier state.
            if (sprite == null) return this;

            var size = opts.Size;
            var newSize = new Vector2(size.Width, size.Height);

            var natural = sprite.bounds.size; // Unity units at scale 1
            if (natural.x <= 0 || natural.y <= 0)
                ZContexts.Warning(Log, "BOUNDS ZERO FOR {g} => {s}", glyphName, sprite);

            // Fits the sprite inside the box. A 100×75 box with 2×1 bounds gives sx 50 and sy 75,
            // so both axes scale by 50 and the glyph fills 100×50. An axis with zero size falls
            // back to a factor of 1.
            var sx = natural.x > 0 ? size.Width / natural.x : 1f;
            var sy = natural.y > 0 ? size.Height / natural.y : 1f;
            var scaleFactor = Mathf.Min(sx, sy);

            if (_sr.sprite != sprite) _sr.sprite = sprite;
            // Only sliced or tiled sprites use the draw size. This check must run before _lastSize
            // is updated below, or the change would be missed.
            if (_sr.drawMode != SpriteDrawMode.Simple && newSize != _lastSize) _sr.size = newSize;

            var newColor = EngravingStyles.ToZColor(opts.Style, opts.Grade).ToUnityColor();
            if (newColor != _lastColor) {
                _sr.color = newColor;
                _lastColor = newColor;
            }

            if (newSize != _lastSize) {
                _rt.SetRectSize(newSize);
                _lastSize = newSize;
            }

            // LocalPosition is the box corner; adding half the size gives the centre, where the
            // pivot sits.
            var newPos = new Vector3(opts.LocalPosition.X + (newSize.x / 2f),
                opts.LocalPosition.Y + (newSize.y / 2f), 0);
            if (newPos != _lastPos) {
                if (UseAnchoredPos)
                    _rt.anchoredPosition = newPos;
                else
                    _rt.localPosition = newPos;
                _lastPos = newPos;
            }

            var newLocalScale = new Vector3(scaleFactor, scaleFactor, 1f);
            if (newLocalScale != _lastLocalScale) {
                _rt.localScale = newLocalScale;
                _lastLocalScale = newLocalScale;
            }

            // The style's enum value doubles as the sorting order, so higher styles draw over
            // lower ones.
            var newSorting = (int)opts.Style;
            if (newSorting != _lastSortingOrder) {
                _sr.sortingOrder = newSorting;
                _lastSortingOrder = newSorting;
            }

            return this;
        }
    }
}
