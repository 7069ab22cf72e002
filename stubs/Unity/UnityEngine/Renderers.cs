// Stand-in for Unity's renderers (LineRenderer, SpriteRenderer): they keep what they are given so a dump can show it;
// nothing is drawn.
namespace UnityEngine
{
    public class Renderer : Component
    {
        public int sortingOrder { get; set; }
    }

    public class LineRenderer : Renderer
    {
        private readonly Vector3[] _positions = { Vector3.zero, new(0, 0, 1) };
        private Gradient _colorGradient = new();

        public float startWidth { get; set; } = 1f;

        /// <summary>a copy of the gradient, as in Unity: changes show only once it is assigned back</summary>
        public Gradient colorGradient
        {
            get => Copy(_colorGradient);
            set => _colorGradient = Copy(value);
        }

        public void SetPosition(int index, Vector3 position) => _positions[index] = position;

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
    }

    public enum SpriteDrawMode
    {
        Simple
    }
}
