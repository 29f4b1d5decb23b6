// Stand-in for the Unity engine: keys in time order, evaluated as cubic Hermite segments.
using System.Collections.Generic;

namespace UnityEngine
{
    public class AnimationCurve
    {
        private readonly List<Keyframe> keys = new List<Keyframe>();

        public int length
        {
            get { return keys.Count; }
        }

        public Keyframe this[int index]
        {
            get { return keys[index]; }
        }

        public int AddKey(float time, float value)
        {
            return AddKey(new Keyframe(time, value));
        }

        /// <summary>
        /// Returns the index of the key in time order.
        /// </summary>
        public int AddKey(Keyframe key)
        {
            int index = 0;
            while (index < keys.Count && keys[index].time <= key.time)
            {
                index++;
            }
            keys.Insert(index, key);
            return index;
        }

        /// <summary>
        /// Replaces the key at index and returns its new index in time order.
        /// </summary>
        public int MoveKey(int index, Keyframe key)
        {
            keys.RemoveAt(index);
            return AddKey(key);
        }

        /// <summary>
        /// Held at the first or last value outside the keys.
        /// </summary>
        public float Evaluate(float time)
        {
            if (keys.Count == 0)
            {
                return 0f;
            }
            if (time <= keys[0].time)
            {
                return keys[0].value;
            }
            for (int i = 1; i < keys.Count; i++)
            {
                if (time < keys[i].time)
                {
                    Keyframe from = keys[i - 1];
                    Keyframe to = keys[i];
                    float span = to.time - from.time;
                    float s = (time - from.time) / span;
                    float s2 = s * s;
                    float s3 = s2 * s;
                    return (2f * s3 - 3f * s2 + 1f) * from.value + (s3 - 2f * s2 + s) * span * from.outTangent
                        + (-2f * s3 + 3f * s2) * to.value + (s3 - s2) * span * to.inTangent;
                }
            }
            return keys[keys.Count - 1].value;
        }
    }
}
