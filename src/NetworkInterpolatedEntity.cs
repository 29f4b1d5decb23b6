/*
 * Moves the object smoothly toward a target position and rotation that other code sets. On each
 * physics step, if there is a Rigidbody, the position target is advanced by the body's velocity
 * and the transform is turned by its angular velocity. The transform is then blended toward both
 * targets by interpolationRate.
 */
using UnityEngine;

public class NetworkInterpolatedEntity : MonoBehaviour {

    public Vector3 targetPosition;
    public Quaternion targetRotation;

    public bool interpolatePosition = true;
    public bool interpolateRotation = true;

    /// <summary>
    /// This is the fraction of the remaining gap closed on each physics step. At 0.5, a 4-unit gap
    /// shrinks to 2 and then to 1, so the object approaches the target without landing exactly on
    /// it.
    /// </summary>
    public float interpolationRate = 0.5f;

    private Rigidbody body;

    private void Awake()
    {
        body = GetComponent<Rigidbody>();
    }

    void FixedUpdate()
    {
        if (interpolatePosition)
        {
            if(body != null)
            {
                targetPosition += body.velocity * Time.fixedDeltaTime;
            }
            transform.position = Vector3.Lerp(transform.position, targetPosition, interpolationRate);
        }

        if (interpolateRotation)
        {
            if (body != null)
            {
                if (body.angularVelocity.magnitude > 0)
                {
                    // angularVelocity is in radians per second about world axes; AngleAxis takes degrees.
                    Vector3 turnThisStep = body.angularVelocity * Mathf.Rad2Deg * Time.fixedDeltaTime;

                    transform.rotation = Quaternion.AngleAxis(turnThisStep.magnitude, turnThisStep) * transform.rotation;
                }
            }
            transform.rotation = Quaternion.Lerp(transform.rotation, targetRotation, interpolationRate);
        }
    }
}
