namespace Veldetro.Core.Engraving.Engravings.Utils;

public static class EngravingFontFaces
{
    /// <summary>
    /// Name of the font file (fonts/NAME.ttf in the music theme) for this face.
    /// </summary>
    public static string GetFontName(this EngravingFontFace ff)
    {
        if (ff.HasFlag(EngravingFontFace.Music))
        {
            return "Music";
        }

        var bold = ff.HasFlag(EngravingFontFace.Bold);
        var italic = ff.HasFlag(EngravingFontFace.Italic);
        return bold && italic ? "BoldItalic" : bold ? "Bold" : italic ? "Italic" : "Regular";
    }
}
