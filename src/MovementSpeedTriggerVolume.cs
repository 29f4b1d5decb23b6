/*
 * Registers itself as a speed multiplier on each movable object that enters its trigger collider,
 * and unregisters on exit, unless the object's tag is ignored. It records those objects in
 * affectedTargets so that OnDestroy can remove itself from any that are still listed.
 */
using System;
using Assets.AlteRia.Scripts.Gameplay;
using System.Collections.Generic;
using UnityEngine;

public class MovementSpeedTriggerVolume : Trigger, ISpeedMultiplier{

    [SerializeField]
    private float multiplier = 1f;

    private List<IMove> affectedTargets = new List<IMove>();

    public float SpeedMultiplier
    {
        get { return multiplier; }

        set
        {
            // Zero is allowed. For movers that multiply their speed by each entry, such as
            // RandomlyMoveInBounds, zero halts movement while they are inside.
            if (value < 0)
                throw new ArgumentOutOfRangeException("SpeedMultiplier cannot be negative");
            multiplier = value;
        }
    }

    void OnTriggerEnter(Collider other)
    {
        if (!ignoreTagsHash.Contains(other.tag))
        {
            IMove im = other.GetComponent<IMove>();
            if (im != null)
            {
                im.SpeedMultipliers.Add(this);
                affectedTargets.Add(im);
            }
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (!ignoreTagsHash.Contains(other.tag))
        {
            IMove im = other.GetComponent<IMove>();
            if (im != null)
            {
                im.SpeedMultipliers.Remove(this);
                affectedTargets.Remove(im);
            }
        }
    }

    void OnDestroy()
    {
        foreach(IMove im in affectedTargets)
        {
            if (im != null)
            {
                im.SpeedMultipliers.Remove(this);
            }
        }
    }

}
