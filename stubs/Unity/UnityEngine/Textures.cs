// Stand-in for Unity's textures and sprites: pixel buffers that keep what is written to them; nothing is drawn.
using System;

namespace UnityEngine
{
    /// <summary>
    /// Apply does nothing in this stub, unlike Unity, which uploads the pixels written so far to
    /// the GPU.
    /// </summary>
    public class Texture : Object
    {
        public virtual int width { get; protected set; }
        public virtual int height { get; protected set; }
        public FilterMode filterMode { get; set; } = FilterMode.Bilinear;
    }

    public class Texture2D : Texture
    {
        private Color32[] _pixels;

        public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true)
        {
        }

        public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain)
        {
            this.width = width;
            this.height = height;
            _pixels = new Color32[width * height];
        }

        public bool Reinitialize(int w, int h)
        {
            width = w;
            height = h;
            _pixels = new Color32[w * h];
            return true;
        }

        public void SetPixel(int x, int y, Color color)
        {
            if (x >= 0 && y >= 0 && x < width && y < height)
                _pixels[y * width + x] = color;
        }

        public void SetPixels32(Color32[] colors) => Array.Copy(colors, _pixels, Math.Min(colors.Length, _pixels.Length));

        public void Apply()
        {
        }
    }

    public static class ImageConversion
    {
        /// <summary>Takes the size of a PNG image (its IHDR chunk); the pixels stay blank.</summary>
        public static bool LoadImage(this Texture2D tex, byte[] data)
        {
            if (data == null || data.Length < 24 || data[1] != 'P' || data[2] != 'N' || data[3] != 'G') return false;
            // Here only the width and height are read from the PNG header and the pixels stay
            // blank, and JPEG data gives false; Unity decodes the pixels of both PNG and JPEG
            // data.
            tex.Reinitialize((data[16] << 24) | (data[17] << 16) | (data[18] << 8) | data[19],
                (data[20] << 24) | (data[21] << 16) | (data[22] << 8) | data[23]);
            return true;
        }
    }

    public class Sprite : Object
    {
        public Texture2D texture { get; private set; }
        public Rect rect { get; private set; }
        public Vector2 pivot { get; private set; }
        public float pixelsPerUnit { get; private set; } = 100f;

        /// <summary>the sprite's box in world units around its pivot</summary>
        public Bounds bounds
        {
            get
            {
                var size = new Vector3(rect.width / pixelsPerUnit, rect.height / pixelsPerUnit, 0);
                var offset = new Vector3((0.5f - pivot.x) * size.x, (0.5f - pivot.y) * size.y, 0);
                return new Bounds(offset, size);
            }
        }

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit = 100f) =>
            new() { texture = texture, rect = rect, pivot = pivot, pixelsPerUnit = pixelsPerUnit, name = texture?.name };
    }

    public enum TextureFormat
    {
        RGBA32 = 4
    }

    public enum FilterMode
    {
        Point,
        Bilinear
    }
}
