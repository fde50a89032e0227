// Stand-in for Unity's engine (UnityEngine): a renderer of a 2D sprite, and the sprite itself.
namespace UnityEngine
{
    public sealed class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
    }

    public sealed class Sprite : Object
    {
        /// <summary>The sprite's extent in world units; a sprite made here has none.</summary>
        public Bounds bounds { get; internal set; }
        public Texture2D texture { get; internal set; }
        public Rect rect { get; internal set; }
        public float pixelsPerUnit { get; internal set; } = 100f;
    }
}
