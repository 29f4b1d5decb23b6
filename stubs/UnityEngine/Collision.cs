// Stand-in for the Unity engine: what OnCollision messages carry. Unity fills it in its physics
// step; here the caller that sends the message makes it with the collider that was hit.
namespace UnityEngine
{
    public class Collision
    {
        public Collision(Collider collider)
        {
            this.collider = collider;
        }

        public Collider collider { get; private set; }

        public GameObject gameObject
        {
            get { return collider.gameObject; }
        }
    }
}
