// Stand-in for the Unity engine: draws nothing; it only holds whether it is shown and its colour.
namespace UnityEngine
{
    public class SpriteRenderer : Component
    {
        public bool enabled { get; set; } = true;

        public Color color { get; set; } = new Color(1f, 1f, 1f, 1f);
    }
}
