// Stand-in for UnityEngine.Resources: loads assets from a folder the host sets (text, UXML views, fonts; images are blank placeholders).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine.UIElements;

namespace UnityEngine
{
    public static class Resources
    {
        private static readonly Dictionary<(string, Type), Object> _loaded = new();
        private static readonly string[] _imageExtensions = { ".png", ".jpg", ".jpeg" };
        private static readonly string[] _fontExtensions = { ".ttf", ".otf", ".asset" };

        /// <summary>the Resources folder (the host sets it)</summary>
        public static string Folder { get; set; } = Path.Combine(Application.dataPath, "Resources");

        public static T Load<T>(string path) where T : Object => (T)Load(path, typeof(T));

        public static Object Load(string path) => Load(path, typeof(Object));

        public static Object Load(string path, Type type)
        {
            if (_loaded.TryGetValue((path, type), out var cached))
                return cached;
            var file = FindFile(path, type);
            if (file == null)
                return null;
            var asset = Create(file, type);
            if (asset != null)
            {
                asset.name = Path.GetFileNameWithoutExtension(file);
                _loaded[(path, type)] = asset;
            }

            return asset;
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
            if (type == typeof(VisualTreeAsset))
                return ext == ".uxml";
            if (type == typeof(StyleSheet))
                return ext == ".uss";
            if (typeof(Texture).IsAssignableFrom(type) || type == typeof(Sprite))
                return _imageExtensions.Contains(ext);
            if (type.Name == "TMP_FontAsset")
                return _fontExtensions.Contains(ext);
            if (type == typeof(TextAsset))
                return ext is not (".uxml" or ".uss") && !_imageExtensions.Contains(ext) && !_fontExtensions.Contains(ext);
            return true;
        }

        private static Object Create(string file, Type type)
        {
            var ext = Path.GetExtension(file).ToLowerInvariant();
            if (type == typeof(VisualTreeAsset) || (type == typeof(Object) && ext == ".uxml"))
                return VisualTreeAsset.FromFile(file);
            if (type == typeof(StyleSheet))
                return new StyleSheet();
            if (type == typeof(Sprite))
                return Sprite.Create(new Texture2D(1, 1), new Rect(0, 0, 1, 1), Vector2.zero);
            if (typeof(Texture).IsAssignableFrom(type) || (type == typeof(Object) && _imageExtensions.Contains(ext)))
                return new Texture2D(1, 1);
            if (type == typeof(TextAsset) || type == typeof(Object))
                return new TextAsset(File.ReadAllBytes(file));
            if (typeof(Object).IsAssignableFrom(type) && type.GetConstructor(Type.EmptyTypes) != null)
                return (Object)Activator.CreateInstance(type);
            return null;
        }
    }

    public class TextAsset : Object
    {
        private readonly byte[] _bytes;

        public TextAsset() : this("")
        {
        }

        public TextAsset(string text) => _bytes = System.Text.Encoding.UTF8.GetBytes(text);

        internal TextAsset(byte[] bytes) => _bytes = bytes;

        public string text => System.Text.Encoding.UTF8.GetString(_bytes).TrimStart('\uFEFF');

        public byte[] bytes => _bytes;

        public override string ToString() => text;
    }
}
