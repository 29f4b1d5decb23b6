// Stand-in for the Unity engine: a 3D vector with Unity's operations and axes (left-handed, y up,
// z forward); System.Numerics does the arithmetic.
using System;
using Numerics = System.Numerics;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 zero { get { return new Vector3(0f, 0f, 0f); } }

        public static Vector3 up { get { return new Vector3(0f, 1f, 0f); } }

        public static Vector3 forward { get { return new Vector3(0f, 0f, 1f); } }

        public static Vector3 back { get { return new Vector3(0f, 0f, -1f); } }

        public float magnitude
        {
            get { return ToNumerics(this).Length(); }
        }

        public static float Distance(Vector3 a, Vector3 b)
        {
            return (a - b).magnitude;
        }

        /// <summary>
        /// t is clamped to 0..1.
        /// </summary>
        public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
        {
            return FromNumerics(Numerics.Vector3.Lerp(ToNumerics(a), ToNumerics(b), Mathf.Clamp01(t)));
        }

        /// <summary>
        /// Turns the direction along the arc between a and b and interpolates the length; t is
        /// clamped to 0..1.
        /// </summary>
        public static Vector3 Slerp(Vector3 a, Vector3 b, float t)
        {
            t = Mathf.Clamp01(t);
            float lengthA = a.magnitude;
            float lengthB = b.magnitude;
            if (lengthA == 0f || lengthB == 0f)
            {
                return Lerp(a, b, t);
            }
            Numerics.Vector3 from = ToNumerics(a) / lengthA;
            Numerics.Vector3 to = ToNumerics(b) / lengthB;
            double angle = Math.Acos(Math.Clamp(Numerics.Vector3.Dot(from, to), -1f, 1f));
            double sin = Math.Sin(angle);
            Numerics.Vector3 direction = sin < 1e-5
                ? Numerics.Vector3.Normalize(Numerics.Vector3.Lerp(from, to, t))
                : from * (float)(Math.Sin((1 - t) * angle) / sin) + to * (float)(Math.Sin(t * angle) / sin);
            return FromNumerics(direction * (lengthA + (lengthB - lengthA) * t));
        }

        /// <summary>
        /// Moves current towards target by at most maxDistanceDelta, never past it.
        /// </summary>
        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
        {
            Vector3 toTarget = target - current;
            float distance = toTarget.magnitude;
            if (distance <= maxDistanceDelta || distance == 0f)
            {
                return target;
            }
            return current + toTarget * (maxDistanceDelta / distance);
        }

        public static Vector3 Cross(Vector3 a, Vector3 b)
        {
            return FromNumerics(Numerics.Vector3.Cross(ToNumerics(a), ToNumerics(b)));
        }

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public static Vector3 operator -(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        }

        public static Vector3 operator *(Vector3 a, float d)
        {
            return new Vector3(a.x * d, a.y * d, a.z * d);
        }

        public static Vector3 operator *(float d, Vector3 a)
        {
            return a * d;
        }

        public override string ToString()
        {
            return string.Format("({0:F2}, {1:F2}, {2:F2})", x, y, z);
        }

        internal static Numerics.Vector3 ToNumerics(Vector3 v)
        {
            return new Numerics.Vector3(v.x, v.y, v.z);
        }

        internal static Vector3 FromNumerics(Numerics.Vector3 v)
        {
            return new Vector3(v.X, v.Y, v.Z);
        }
    }
}
