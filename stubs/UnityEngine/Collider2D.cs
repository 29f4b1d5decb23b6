// Stand-in for the Unity engine: a 2D collider. Nothing detects contacts: a caller sends the physics
// messages itself.
namespace UnityEngine
{
    public class Collider2D : Component
    {
    }
}
