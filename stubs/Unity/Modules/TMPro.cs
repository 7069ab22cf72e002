// Stand-in for TextMesh Pro: text components that keep their text, font and color; font assets load from the font file.
using UnityEngine;

namespace TMPro
{
    public class TMP_FontAsset : Object
    {
    }

    public abstract class TMP_Text : Behaviour
    {
        public string text { get; set; }
        public TMP_FontAsset font { get; set; }
        public float fontSize { get; set; } = 36f;
        public Color color { get; set; } = Color.white;
    }

    /// <summary>the text component the host adds where a script has a TMP_Text field</summary>
    public class TextMeshPro : TMP_Text
    {
    }
}
