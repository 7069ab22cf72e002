/*
 * Draws one text engraving with TextMeshPro. Engrave normalises the string and resolves the font
 * through a static cache shared by every instance. It then writes position, rect size, colour,
 * font, font size and text onto the component. Each of those is compared with the value this
 * instance last wrote and is only assigned when it changed, so engraving unchanged content again
 * skips the TextMesh updates. Engrave returns the renderer itself so calls can be chained.
 */
using System;
using System.Collections.Generic;
using Lib.Behaviours;
using Lib.Utils;
using Veldetro.Core.Engraving;
using Veldetro.Core.Engraving.Engravings;
using TMPro;
using UnityEngine;

namespace Pages.Play.Engraving {
    public class EngravedTextRenderer : TuneBehaviour, IEngravedText {
        public TMP_Text TextMesh;

        private RectTransform _rt;

        // caches
        private static readonly Dictionary<string, TMP_FontAsset> FontCache = new();
        private string _lastText = "";
        private Vector3 _lastLocalPos;
        private Vector2 _lastRectSize;
        private Color _lastColor;
        private TMP_FontAsset _lastFont;
        private float _lastFontSize;

        private bool _initialized;

        /// <summary>
        /// Caches the RectTransform and resets scale; Engrave calls it directly when Unity has not
        /// run it yet, for example on an object engraved before it was ever active.
        /// </summary>
        private void Awake() {
            _rt = (RectTransform)transform;
            _rt.localScale = Vector3.one;
            _initialized = true;
        }

        /// <summary>
        /// Fonts load from Resources under the default music theme and are kept for all instances.
        /// A cached entry whose asset has been destroyed compares equal to null in Unity and is
        /// loaded again. A missing font throws ArgumentException instead of leaving the text
        /// without a font.
        /// </summary>
        private static TMP_FontAsset GetFontAssetCached(string fontName) {
            if (FontCache.TryGetValue(fontName, out var asset) && asset != null)
                return asset;

            var loaded = Resources.Load<TMP_FontAsset>($"themes/music/default/fonts/{fontName}")
                         ?? throw new ArgumentException($"Font {fontName} not found");

            FontCache[fontName] = loaded;
            return loaded;
        }

        public EngravedTextRenderer Engrave(EngraverOptions opts, string txt) {
            if (!_initialized) Awake();

            // Straight apostrophes become typographic right quotes.
            if (txt.IndexOf('\'') >= 0) txt = txt.Replace("\'", "’");
            if (txt.IndexOf(' ') >= 0) txt = txt.Replace(" ", " ");

            var newLocalPos = new Vector3(opts.LocalPosition.X, opts.LocalPosition.Y, 0);
            if (newLocalPos != _lastLocalPos) {
                _rt.localPosition = newLocalPos;
                _lastLocalPos = newLocalPos;
            }
            
            

            var newRectSize = new Vector2(opts.Size.Width, opts.Size.Height);
            if (newRectSize != _lastRectSize) {
                _rt.SetRectSize(newRectSize);
                _lastRectSize = newRectSize;
            }

            var newColor = EngravingStyles.ToZColor(opts.Style, opts.Grade).ToUnityColor();
            if (newColor != _lastColor) {
                TextMesh.color = newColor;
                _lastColor = newColor;
            }

            var font = GetFontAssetCached(opts.FontMetrics.FontName);
            if (!ReferenceEquals(font, _lastFont)) {
                TextMesh.font = font;
                _lastFont = font;
            }

            var fontSize = ConvertFontSize(opts.FontSize, font, opts.FontMetrics.UnitsPerEm);
            // An approximate comparison avoids rewriting the size over float rounding noise.
            if (!Mathf.Approximately(fontSize, _lastFontSize)) {
                TextMesh.fontSize = fontSize;
                _lastFontSize = fontSize;
            }

            // Ordinal comparison means only an exact character match skips the text assignment.
            if (!string.Equals(txt, _lastText, StringComparison.Ordinal)) {
                TextMesh.text = txt;
                _lastText = txt;
            }

            return this;
        }

        /// <summary>
        /// Scales the engraver's size by ten, so 2.4 becomes a TextMesh size of 24.
        /// </summary>
        private static float ConvertFontSize(float myFontSize, TMP_FontAsset tmpFont, int unitsPerEmFromTtf) {
            return myFontSize * 10;
        }
    }
}
