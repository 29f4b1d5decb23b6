using UnityEngine;

public static class SplineCurve
{
    /// <summary>
    /// The Catmull-Rom point of the segment from p1 (t = 0) to p2 (t = 1), with p0 and p3 as its
    /// neighbours.
    /// </summary>
    public static Vector2 GetPoint(Vector2 p0, Vector2 p1, Vector2 p2, Vector2 p3, float t)
    {
        float t2 = t * t;
        float t3 = t2 * t;
        return 0.5f * (2f * p1 + (p2 - p0) * t + (2f * p0 - 5f * p1 + 4f * p2 - p3) * t2
            + (3f * p1 - p0 - 3f * p2 + p3) * t3);
    }
}
