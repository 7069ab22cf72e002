// Stand-in for UnityEngine.Resources: loads assets from a folder the host sets (text, fonts; images are blank placeholder sprites).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using TMPro;

namespace UnityEngine
{
    public static class Resources
    {
        private static readonly Dictionary<(string, Type), Object> _loaded = new();
        private static readonly string[] _imageExtensions = { ".png", ".jpg", ".jpeg" };
        private static readonly string[] _fontExtensions = { ".ttf", ".otf", ".asset" };

        /// <summary>the Resources folder (the host sets it)</summary>
        public static string Folder { get; set; } = Path.Combine(Application.dataPath, "Resources");

        public static T Load<T>(string path) where T : Object
        {
            var type = typeof(T);
            if (_loaded.TryGetValue((path, type), out var cached))
                return (T)cached;
            var file = FindFile(path, type);
            if (file == null)
                return null;
            var asset = Create(file, type);
            asset.name = Path.GetFileNameWithoutExtension(file);
            _loaded[(path, type)] = asset;
            return (T)asset;
        }

        /// <summary>Unity names an asset by its path without the extension; a file named exactly as asked is taken too
        /// (as a TextAsset, whatever its kind: e.g. a font's bytes)</summary>
        private static string FindFile(string path, Type type)
        {
            var full = Path.Combine(Folder, path);
            var dir = Path.GetDirectoryName(full);
            if (dir == null || !Directory.Exists(dir))
                return null;
            var name = Path.GetFileName(full);
            return Directory.GetFiles(dir)
                .Where(f => !f.EndsWith(".meta"))
                .Where(f => Path.GetFileName(f) == name || Path.GetFileNameWithoutExtension(f) == name)
                .OrderBy(f => Path.GetFileName(f) == name ? 0 : 1)
                .FirstOrDefault(f => Fits(Path.GetExtension(f).ToLowerInvariant(), type) ||
                                     (type == typeof(TextAsset) && Path.GetFileName(f) == name));
        }

        private static bool Fits(string ext, Type type)
        {
            if (type == typeof(Sprite))
                return _imageExtensions.Contains(ext);
            if (type == typeof(TMP_FontAsset))
                return _fontExtensions.Contains(ext);
            return ext is not (".uxml" or ".uss") && !_imageExtensions.Contains(ext) && !_fontExtensions.Contains(ext);
        }

        /// <summary>a sprite, a font asset or a text asset (the types the app loads)</summary>
        private static Object Create(string file, Type type)
        {
            if (type == typeof(Sprite))
                return Sprite.Create(new Texture2D(1, 1), new Rect(0, 0, 1, 1), Vector2.zero);
            if (type == typeof(TMP_FontAsset))
                return new TMP_FontAsset();
            return new TextAsset(File.ReadAllBytes(file));
        }
    }

    public class TextAsset : Object
    {
        private readonly byte[] _bytes;

        internal TextAsset(byte[] bytes) => _bytes = bytes;

        public string text => System.Text.Encoding.UTF8.GetString(_bytes).TrimStart('\uFEFF');

        public byte[] bytes => _bytes;

        public override string ToString() => text;
    }
}
