using System.Collections.Generic;
using System.IO;
using IZ.Core.Contexts;
using IZ.Core.Utils;
using UnityEngine;

namespace Lib
{
    /// <summary>The app's art: the sheet music glyphs (a sprite a glyph name, from the music theme's resources).</summary>
    public class AssetFactory : LogicBase
    {
        public const string SheetMusicSpritesFolder = "themes/music/default/glyphs";

        public AssetFactory(TuneUnity context) : base(context)
        {
        }

        public SpriteSheet SheetMusicSprites { get; } = new(SheetMusicSpritesFolder);

        public ZTask Startup()
        {
            ZContexts.Debug(Log, "[ASSETS] sheet music sprites from {folder}", SheetMusicSpritesFolder);
            return ZTask.CompletedTask;
        }

        public override void Dispose()
        {
            SheetMusicSprites.Clear();
            base.Dispose();
        }
    }

    /// <summary>Sprites by name, from a folder of the resources (as a sprite atlas gives them).</summary>
    public class SpriteSheet
    {
        private readonly string _folder;
        private readonly Dictionary<string, Sprite> _sprites = new();

        public SpriteSheet(string folder)
        {
            _folder = folder;
        }

        /// <summary>The sprite with the name; null when the sheet has none.</summary>
        public Sprite GetSprite(string name)
        {
            if (!_sprites.TryGetValue(name, out var sprite))
                _sprites[name] = sprite = Resources.Load<Sprite>(Path.Combine(_folder, name));
            return sprite;
        }

        public void Clear() => _sprites.Clear();
    }
}
