/*
 * Pushes the rigidbodies of colliders that overlap its trigger, skipping ignored tags and objects.
 * Depending on continuous, the push happens once on entry or on every physics step while they stay
 * inside. The push is strength turned into world space and applied as a force, a set velocity, or
 * a direct position shift.
 */
using UnityEngine;

public class PushTriggerVolume : Trigger {
    
    public Vector3 strength;

    public PushMode mode;
    [Tooltip("If true, this force is applied continiously while an effected object is within the trigger volume")]
    public bool continuous = true;

    void OnTriggerEnter(Collider other)
    {
        if (!continuous && !ignoreTagsHash.Contains(other.tag) && !ignoreObjects.Contains(other.gameObject))
        {
            Rigidbody body = other.attachedRigidbody;
            if (body != null)
            {
                apply(body);
            }
        }
    }

    void OnTriggerStay(Collider other)
    {
        if (continuous && !ignoreTagsHash.Contains(other.tag) && !ignoreObjects.Contains(other.gameObject))
        {
            Rigidbody body = other.attachedRigidbody;
            if (body != null)
            {
                apply(body);
            }
        }
    }

    private void apply(Rigidbody body)
    {
        // TransformVector also applies this object's scale, so a scale of 2 doubles the push.
        Vector3 forceThisFrame = transform.TransformVector(strength);
        if (mode == PushMode.Force)
        {
            body.AddForce(forceThisFrame);
        }
        else if (mode == PushMode.Velocity)
        {
            body.velocity = forceThisFrame;
        }
        else
        {
            // Position mode moves the body by the whole vector each time apply runs.
            body.position += forceThisFrame;
        }
    }

    public enum PushMode
    {
        Force,
        Velocity,
        Position
    }
}
