/*
 * Wanders a transform between random points inside a collider's world bounds. Update steps toward
 * the current target at speed times every registered multiplier, and picks a fresh point once
 * within 0.01 units. offset shifts every target, including ones set through Target. Without a
 * boundary collider the object stays still.
 */
using System.Collections.Generic;
using Assets.AlteRia.Scripts.Gameplay;
using UnityEngine;

public class RandomlyMoveInBounds : MonoBehaviour, IMove {

    public Collider movementBoundaries;
    public float speed = 1f;
    public Vector3 offset;
    private Vector3 target;
    private List<ISpeedMultiplier> speedMultipliers = new List<ISpeedMultiplier>();

	void Awake () {
        if (movementBoundaries)
            chooseNewTarget();
    }

    void Update()
    {
        if (movementBoundaries != null)
        {
            float multipliedSpeed = speed;
            foreach (ISpeedMultiplier multiplier in speedMultipliers)
            {
                multipliedSpeed *= multiplier.SpeedMultiplier;
            }
            // A registered multiplier of zero leaves multipliedSpeed at zero, which stops the
            // object until that multiplier is removed.
            transform.position = Vector3.MoveTowards(transform.position, target, multipliedSpeed * Time.deltaTime);

            if (Vector3.Distance(transform.position, target) < 0.01f)
            {
                chooseNewTarget();
            }
        }
    }

    private void chooseNewTarget()
    {
        if (movementBoundaries == null)
            return;
        Bounds b = movementBoundaries.bounds;

        // The bounds are an axis-aligned box around the collider, so chosen points can lie outside
        // a collider whose shape is not a box.
        target.x = b.center.x + UnityEngine.Random.Range(-b.extents.x, b.extents.x);
        target.y = b.center.y + UnityEngine.Random.Range(-b.extents.y, b.extents.y);
        target.z = b.center.z + UnityEngine.Random.Range(-b.extents.z, b.extents.z);
        target += offset;
    }

    public List<ISpeedMultiplier> SpeedMultipliers
    {
        get
        {
            return speedMultipliers;
        }
    }

    public Vector3 Target
    {
        get
        {
            return target;
        }

        set
        {
            target = value + offset;
        }
    }
}
