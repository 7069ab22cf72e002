/*
 * Turns a vector path into a sprite: Engrave sizes and places this object's RectTransform from the
 * engraver options, and Rasterize scan-fills the path's contours into a new texture. The fill is
 * white and the renderer colour comes from the style and grade, so the shape takes that tint. Each
 * call replaces the sprite and texture made by the previous one, so a pooled instance can be
 * engraved again without rebuilding the component.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Lib.Behaviours;
using Lib.Utils;
using Veldetro.Core.Engraving;
using Veldetro.Core.Engraving.Engravings;
using IZ.Core.Utils.Drawing;
using UnityEngine;

using Color = UnityEngine.Color;

namespace Pages.Play.Engraving {
    [RequireComponent(typeof(SpriteRenderer))]
    public class EngravedPathRenderer : TuneBehaviour, IEngravedPath {
        private SpriteRenderer _spriteRenderer;
        private Sprite _engravedSprite;

        public EngravedPathRenderer Engrave(EngraverOptions opts, ZPath path) {
            // Cached on first use; RequireComponent guarantees a SpriteRenderer is on this object.
            if (_spriteRenderer == null) _spriteRenderer = GetComponent<SpriteRenderer>();

            var newSize = new Vector2(opts.Size.Width, opts.Size.Height);
            // The style enum's numeric value is the sorting order, so styles with higher values
            // draw above lower ones.
            _spriteRenderer.sortingOrder = (int)opts.Style;
            _spriteRenderer.size = newSize;
 

            // The texture is destroyed as well as the sprite because destroying a Unity sprite
            // does not free the texture it was built from.
            if (_engravedSprite != null) {
                Destroy(_engravedSprite.texture);
                Destroy(_engravedSprite);
            }
            _engravedSprite = Rasterize(path);
            _spriteRenderer.sprite = _engravedSprite;
            _spriteRenderer.color = EngravingStyles.ToZColor(opts.Style, opts.Grade).ToUnityColor();

            var rt = (RectTransform)transform;

            // this ensures that scaling happens from the center outward
            rt.pivot = new Vector2(0.5f, 0.5f);

            // Apply base logical size:
            rt.SetRectSize(newSize);

            // Position it in logical coords:
            rt.localPosition = new Vector3(opts.LocalPosition.X, opts.LocalPosition.Y, 0);

            rt.localScale = new Vector3(100, 100, 1);

            return this;
        }
        
        private static Sprite Rasterize(ZPath path) {
            // Texture size is the path bounds rounded up, e.g. bounds 10.2 × 3.0 give an 11 × 3
            // pixel texture, one pixel per path unit.
            int texWidth = Mathf.CeilToInt(path.Bounds.Width);
            int texHeight = Mathf.CeilToInt(path.Bounds.Height);

            var tex = new Texture2D(texWidth, texHeight, TextureFormat.RGBA32, false) {
                filterMode = FilterMode.Point
            };

            // Clear to transparent
            var clear = new Color32[texWidth * texHeight];

            for (int i = 0; i < clear.Length; i++)
                clear[i] = new Color32(0, 0, 0, 0);
            // Every pixel starts fully transparent, so only filled areas are visible.
            tex.SetPixels32(clear);

            // Rasterize each contour
            foreach (var contour in path.GetContours()) {
                // Every contour is filled on its own and pixels are only ever set to white, so
                // overlapping contours combine as a union.
                RasterizePolygon(contour, tex, path.Bounds);
            }

            // Apply uploads the SetPixels32/SetPixel changes to the GPU; the sprite below uses the
            // whole texture with its pivot at the lower-left corner.
            tex.Apply();

            // Create a sprite from it
            return Sprite.Create(tex, new Rect(0, 0, tex.width, tex.height), new Vector2(0.0f, 0.0f));
        }

        /// <summary>
        /// Even-odd scanline fill of one closed polygon: for each pixel row it finds where the
        /// polygon's edges cross that row, sorts the crossings and fills between alternate pairs.
        /// </summary>
        private static void RasterizePolygon(IEnumerable<ZPoint> points, Texture2D tex, ZRect bounds) {
            var pts = new List<Vector2>();

            foreach (var pt in points) {
                // Shifts points so the bounds' lower-left corner maps to pixel (0,0).
                pts.Add(new Vector2(pt.X - bounds.X, pt.Y - bounds.Y));
            }

            int texWidth = tex.width;
            int texHeight = tex.height;

            for (int y = 0; y < texHeight; y++) {
                var nodeX = new List<int>();
                int count = pts.Count;

                // j trails i by one, so the pair (j, i) walks every edge, including the closing
                // edge from the last point back to the first.
                for (int i = 0, j = count - 1; i < count; j = i++) {
                    float yi = pts[i].y, yj = pts[j].y;
                    // The half-open test (one end below y, the other at or above) counts a vertex
                    // lying on the row once, and skips horizontal edges, so no division by zero
                    // follows.
                    if ((yi < y && yj >= y) || (yj < y && yi >= y)) {
                        float xi = pts[i].x, xj = pts[j].x;
                        // Linear interpolation along the edge, e.g. edge (0,0)→(4,8) at row y=2
                        // gives 0 + 2/8 × 4 = 1.
                        int intersectX = Mathf.RoundToInt(xi + (y - yi) / (yj - yi) * (xj - xi));
                        nodeX.Add(intersectX);
                    }
                }

                nodeX.Sort();

                for (int i = 0; i < nodeX.Count; i += 2) {
                    // With an odd number of crossings the last one has no partner and is ignored.
                    if (i + 1 >= nodeX.Count) break;
                    // Crossings outside the texture are clamped to its edges; both ends of the
                    // span are filled inclusively.
                    int xStart = Mathf.Clamp(nodeX[i], 0, texWidth - 1);
                    int xEnd = Mathf.Clamp(nodeX[i + 1], 0, texWidth - 1);

                    for (int x = xStart; x <= xEnd; x++)
                        tex.SetPixel(x, y, Color.white);
                }
            }
        }
    }
}
