using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// This trigger notifieds an object that can respond to it (an the result of "IDamage" interface) that an "IHealth" inteface object has taken some damage.
/// </summary>
public class DamageTrigger : Trigger, IDamage
{
    /// <summary>
    /// Specifies how this trigger affects its targets. 
    /// </summary>
    public enum DamageMode
    {
        /// <summary>
        /// This trigger is removed immediately after hitting the first target
        /// </summary>
        [Tooltip("This trigger is removed immediately after hitting the first target")]
        SingleTarget,

        /// <summary>
        /// This trigger stays in place but damages only the first target it hits
        /// </summary>
        [Tooltip("This trigger stays in place but damages only the first target it hits")]
        SingleTargetLinger,   

        /// <summary>
        /// Damage is applied once to each target that enters the trigger
        /// </summary>
        [Tooltip("Damage is applied once to each target that enters the trigger")]
        MultiTarget,

        //Damage is applied to any target that stays within the trigger volume
        ContinuousMultiTarget
    }

    /// <summary>
    /// Both events receive this trigger, the target and the damage amount dealt.
    /// </summary>
    [SerializeField]
    private DamageEvent damageEvent = new DamageEvent();

    [SerializeField]
    private DamageEvent killEvent = new DamageEvent();

    public DamageMode mode = DamageMode.MultiTarget;
    [SerializeField]
    private int damage = 1;

    //targets already damaged by this trigger
    protected HashSet<IHealth> hit = new HashSet<IHealth>();

    public DamageEvent DamageEvent
    {
        get { return damageEvent; }
    }

    public DamageEvent KillEvent
    {
        get { return killEvent; }
    }

    public int Damage
    {
        get
        {
            return damage;
        }

        set
        {
            damage = value;
        }
    }

    /// <summary>
    /// Enter callbacks serve every mode except ContinuousMultiTarget, which is handled only by the
    /// Stay callbacks.
    /// </summary>
    protected virtual void OnCollisionEnter(Collision collision)
    {
        if (mode != DamageMode.ContinuousMultiTarget)
        {
            IHealth target = collision.collider.GetComponent<IHealth>();
            applyDamage(target);
        }
    }

    protected virtual void OnCollisionEnter2D(Collision2D collision)
    {
        if (mode != DamageMode.ContinuousMultiTarget)
        {
            IHealth target = collision.collider.GetComponent<IHealth>();
            applyDamage(target);
        }
    }

    protected virtual void OnTriggerEnter(Collider other)
    {

        if (mode != DamageMode.ContinuousMultiTarget)
        {
            IHealth target = other.GetComponent<IHealth>();
            applyDamage(target);
        }
    }

    protected virtual void OnTriggerEnter2D(Collider2D collision)
    {
        if (mode != DamageMode.ContinuousMultiTarget)
        {
            IHealth target = collision.GetComponent<IHealth>();
            applyDamage(target);
        }
    }


    /// <summary>
    /// Stay fires on every physics step while overlapping, so continuous damage scales with the
    /// fixed timestep.
    /// </summary>
    protected virtual void OnTriggerStay(Collider other)
    {
        if (mode == DamageMode.ContinuousMultiTarget)
        {
            IHealth target = other.GetComponent<IHealth>();
            applyDamage(target);
        }
    }

    protected virtual void OnTriggerStay2D(Collider2D collision)
    {
        if (mode == DamageMode.ContinuousMultiTarget)
        {
            IHealth target = collision.GetComponent<IHealth>();
            applyDamage(target);
        }
    }

    protected virtual void OnCollisionStay(Collision collision)
    {
        if (mode == DamageMode.ContinuousMultiTarget)
        {
            // Stay callbacks look on the collided object's GameObject, while Enter callbacks look
            // on the collider itself, so a component on a parent or sibling may be found in one
            // case and not the other.
            IHealth target = collision.gameObject.GetComponent<IHealth>();
            applyDamage(target);
        }
    }

    protected virtual void OnCollisionStay2D(Collision2D collision)
    {
        if (mode == DamageMode.ContinuousMultiTarget)
        {
            IHealth target = collision.gameObject.GetComponent<IHealth>();
            applyDamage(target);
        }

    }

    private void applyDamage(IHealth target)
    {

        // Colliders without an IHealth component are ignored silently.
        if (target == null)
            return;

        // Single-target modes stop after the first recorded hit, which also stops later hits in
        // the same frame, before SingleTarget's pending Destroy takes effect.
        if (mode == DamageMode.SingleTarget || mode == DamageMode.SingleTargetLinger)
        {
            if (hit.Count > 0)
            {
                return;
            }
        }

        // ignoreTagsHash is built in Trigger.Awake, so damage must not happen before that runs.
        if (ignoreTagsHash.Contains(target.Tag))
        {
            return;
        }

        // The hit set blocks repeat damage in MultiTarget and SingleTargetLinger; in continuous
        // mode it stays empty, so every Stay applies damage.
        if (ignoreObjects.Contains(target.GameObject) || hit.Contains(target))
        {
            return;
        }

        target.ApplyDamage(damage);
        if (mode == DamageMode.SingleTarget)
        {
            // Destroy is deferred until the end of the frame, so the events below still fire with
            // this trigger intact.
            Destroy(gameObject);
        }
        if (mode != DamageMode.ContinuousMultiTarget)
        {
            hit.Add(target);
        }

        damageEvent.Invoke(this, target, damage);
        // The kill event fires on every later hit while HP stays at or below zero, which includes
        // continuous mode.
        if (target.HP <= 0)
        {
            killEvent.Invoke(this, target, damage);
        }
    }
}

[System.Serializable]
public class DamageEvent : UnityEvent<IDamage,IHealth, int>{ }



/// <summary>
/// These have no Serializable attribute, so they cannot be edited in the inspector.
/// </summary>
public class HealthEvent : UnityEvent<IHealth> { }
public class HealthIntEvent : UnityEvent<IHealth, int> { }
