// Stand-in for the Unity engine: a rotation, with Unity's Euler order (Z, then X, then Y) and
// degrees; System.Numerics does the arithmetic.
using System;
using Numerics = System.Numerics;

namespace UnityEngine
{
    /// <summary>
    /// This stub has no ToString of its own, so printing a Quaternion gives its type name, whereas
    /// Unity prints its four components.
    /// </summary>
    public struct Quaternion
    {
        public float x;
        public float y;
        public float z;
        public float w;

        public Quaternion(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }

        public static Quaternion identity
        {
            get { return new Quaternion(0f, 0f, 0f, 1f); }
        }

        /// <summary>
        /// The angles in degrees, each from 0 to 360.
        /// </summary>
        public Vector3 eulerAngles
        {
            get
            {
                float sinX = Math.Clamp(2f * (w * x - y * z), -1f, 1f);
                float angleX = (float)Math.Asin(sinX);
                float angleY = (float)Math.Atan2(2f * (w * y + x * z), 1f - 2f * (x * x + y * y));
                float angleZ = (float)Math.Atan2(2f * (w * z + x * y), 1f - 2f * (x * x + z * z));
                return new Vector3(degrees(angleX), degrees(angleY), degrees(angleZ));
            }
        }

        private static float degrees(float radians)
        {
            float angle = radians * Mathf.Rad2Deg % 360f;
            angle = angle < 0f ? angle + 360f : angle;
            return angle >= 360f ? 0f : angle;
        }

        public static Quaternion Euler(Vector3 euler)
        {
            return AngleAxis(euler.y, Vector3.up) * AngleAxis(euler.x, new Vector3(1f, 0f, 0f)) * AngleAxis(euler.z, Vector3.forward);
        }

        public static Quaternion AngleAxis(float angle, Vector3 axis)
        {
            if (axis.magnitude == 0f)
            {
                return identity;
            }
            Numerics.Vector3 normal = Numerics.Vector3.Normalize(Vector3.ToNumerics(axis));
            return fromNumerics(Numerics.Quaternion.CreateFromAxisAngle(normal, angle * Mathf.Deg2Rad));
        }

        /// <summary>
        /// The rotation whose forward (z) axis points along forward, with its up axis towards upwards.
        /// </summary>
        public static Quaternion LookRotation(Vector3 forward, Vector3 upwards)
        {
            // A zero forward gives NaN components here, because Normalize divides by a zero
            // length, whereas Unity returns identity and logs that the viewing vector is zero.
            Numerics.Vector3 z = Numerics.Vector3.Normalize(Vector3.ToNumerics(forward));
            Numerics.Vector3 x = Numerics.Vector3.Cross(Vector3.ToNumerics(upwards), z);
            if (x.Length() < 1e-6f)
            {
                // looking along the up axis: any axis across forward will do
                x = Numerics.Vector3.Cross(Math.Abs(z.Z) < 0.9f ? Numerics.Vector3.UnitZ : Numerics.Vector3.UnitX, z);
            }
            x = Numerics.Vector3.Normalize(x);
            Numerics.Vector3 y = Numerics.Vector3.Cross(z, x);
            Numerics.Matrix4x4 basis = new Numerics.Matrix4x4(x.X, x.Y, x.Z, 0f, y.X, y.Y, y.Z, 0f, z.X, z.Y, z.Z, 0f, 0f, 0f, 0f, 1f);
            return fromNumerics(Numerics.Quaternion.CreateFromRotationMatrix(basis));
        }

        /// <summary>
        /// t is clamped to 0..1 and the result normalized.
        /// </summary>
        public static Quaternion Lerp(Quaternion a, Quaternion b, float t)
        {
            return fromNumerics(Numerics.Quaternion.Lerp(toNumerics(a), toNumerics(b), Mathf.Clamp01(t)));
        }

        public static Quaternion operator *(Quaternion a, Quaternion b)
        {
            return fromNumerics(toNumerics(a) * toNumerics(b));
        }

        public static Vector3 operator *(Quaternion rotation, Vector3 point)
        {
            return Vector3.FromNumerics(Numerics.Vector3.Transform(Vector3.ToNumerics(point), toNumerics(rotation)));
        }

        private static Numerics.Quaternion toNumerics(Quaternion q)
        {
            return new Numerics.Quaternion(q.x, q.y, q.z, q.w);
        }

        private static Quaternion fromNumerics(Numerics.Quaternion q)
        {
            return new Quaternion(q.X, q.Y, q.Z, q.W);
        }
    }
}
