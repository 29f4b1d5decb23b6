// Stand-in for the Unity engine: a box collider, placed by its object's position and its center.
namespace UnityEngine
{
    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; }

        public Vector3 size { get; set; } = new Vector3(1f, 1f, 1f);

        public override Bounds bounds
        {
            get { return new Bounds(transform.position + center, size); }
        }
    }
}
