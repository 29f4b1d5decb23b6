// Stand-in for the Unity engine: a 3D collider. Nothing detects contacts: a caller sends the physics
// messages itself.
namespace UnityEngine
{
    public class Collider : Component
    {
        public virtual Bounds bounds
        {
            get { return new Bounds(transform.position, Vector3.zero); }
        }

        public Rigidbody attachedRigidbody
        {
            get { return GetComponent<Rigidbody>(); }
        }
    }
}
