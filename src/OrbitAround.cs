using UnityEngine;

public class OrbitAround : MonoBehaviour 
{
    public Transform target;
    public Vector3 axis;
    [Tooltip("In degrees per second")]
    public float speed = 60.0f;
    public bool randomizeAngle = true;
    public float radius = 20.0f;
    [Tooltip("If true, the speed in degrees per second will be reduced as the radius increases, so that orbits with a larger radius don't appear to move faster")]
    public bool scaleSpeedToRadius = true;

    /// <summary>
    /// Places the object around target, in the plane perpendicular to axis, by crossing axis with forward. Parallel
    /// vectors give zero, so it falls back to up.
    /// </summary>
    void Start()
    {
        if (randomizeAngle)
        {
            // With randomizeAngle set, the axis becomes random, and its length also sets the
            // starting distance.
            axis = Random.insideUnitSphere * radius;
        }

        Vector3 position = Vector3.Cross(axis, Vector3.forward);
        if (position.magnitude == 0)
            position = Vector3.Cross(axis, Vector3.up);
        transform.position = target.position + position;

        if (scaleSpeedToRadius)
        {
            float distance = Vector3.Distance(target.position, transform.position);
            // Subtracts 1 degree per second for each 10 units of distance, so at 20 units a speed
            // of 60 becomes 58.
            speed -= (distance / 10f);
        }
    }

    void Update()
    {
        transform.RotateAround(target.position, axis, speed * Time.deltaTime);
    }

}
