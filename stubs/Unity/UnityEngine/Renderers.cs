// Stand-in for Unity's renderers (LineRenderer, SpriteRenderer, TextMesh): they keep what they are given so a dump can
// show it; nothing is drawn.
namespace UnityEngine
{
    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;
        public int sortingOrder { get; set; }
        public string sortingLayerName { get; set; } = "Default";
    }

    public class LineRenderer : Renderer
    {
        private Vector3[] _positions = { Vector3.zero, new(0, 0, 1) };
        private Gradient _colorGradient = new();

        public float startWidth { get; set; } = 1f;
        public float endWidth { get; set; } = 1f;
        public Color startColor { get; set; } = Color.white;
        public Color endColor { get; set; } = Color.white;
        public bool useWorldSpace { get; set; } = true;

        /// <summary>a copy of the gradient, as in Unity: changes show only once it is assigned back</summary>
        public Gradient colorGradient
        {
            get => Copy(_colorGradient);
            set => _colorGradient = Copy(value);
        }

        public int positionCount
        {
            get => _positions.Length;
            set => System.Array.Resize(ref _positions, value);
        }

        public void SetPosition(int index, Vector3 position) => _positions[index] = position;

        public Vector3 GetPosition(int index) => _positions[index];

        public void SetPositions(Vector3[] positions) => _positions = (Vector3[])positions.Clone();

        private static Gradient Copy(Gradient g)
        {
            var copy = new Gradient();
            copy.SetKeys(g.colorKeys, g.alphaKeys);
            return copy;
        }
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
        public SpriteDrawMode drawMode { get; set; } = SpriteDrawMode.Simple;
        public Vector2 size { get; set; }
        public bool flipX { get; set; }
        public bool flipY { get; set; }
    }

    public class TextMesh : Component
    {
        public string text { get; set; }
        public int fontSize { get; set; }
        public Color color { get; set; } = Color.white;
        public float characterSize { get; set; } = 1f;
    }

    public enum SpriteDrawMode
    {
        Simple,
        Sliced,
        Tiled
    }
}
