// Stand-in for the Unity engine: what OnCollision2D messages carry. Unity fills it in its physics
// step; here the caller that sends the message makes it with the collider that was hit.
namespace UnityEngine
{
    public class Collision2D
    {
        public Collision2D(Collider2D collider)
        {
            this.collider = collider;
        }

        public Collider2D collider { get; private set; }

        public GameObject gameObject
        {
            get { return collider.gameObject; }
        }
    }
}
