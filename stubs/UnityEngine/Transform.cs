// Stand-in for the Unity engine: position, rotation and scale of a GameObject. No parenting, so the
// local position is the position.
namespace UnityEngine
{
    public class Transform : Component
    {
        public Vector3 position { get; set; }

        public Vector3 localPosition
        {
            get { return position; }
            set { position = value; }
        }

        public Quaternion rotation { get; set; } = Quaternion.identity;

        public Vector3 localScale { get; set; } = new Vector3(1f, 1f, 1f);

        public Vector3 up
        {
            get { return rotation * Vector3.up; }
        }

        public void LookAt(Transform target)
        {
            LookAt(target.position, Vector3.up);
        }

        public void LookAt(Vector3 worldPosition, Vector3 worldUp)
        {
            Vector3 forward = worldPosition - position;
            if (forward.magnitude > 0f)
            {
                rotation = Quaternion.LookRotation(forward, worldUp);
            }
        }

        /// <summary>
        /// Turns by angle degrees about axis in this object's own space.
        /// </summary>
        public void Rotate(Vector3 axis, float angle)
        {
            rotation = rotation * Quaternion.AngleAxis(angle, axis);
        }

        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            Quaternion turn = Quaternion.AngleAxis(angle, axis);
            position = point + turn * (position - point);
            rotation = turn * rotation;
        }

        /// <summary>
        /// Scales and rotates a vector from this object's space to the world's.
        /// </summary>
        public Vector3 TransformVector(Vector3 vector)
        {
            return rotation * new Vector3(vector.x * localScale.x, vector.y * localScale.y, vector.z * localScale.z);
        }
    }
}
