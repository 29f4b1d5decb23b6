/*
 * Tests for DamageTrigger. Small helpers build a trigger and its targets. The tests then drive the
 * trigger by sending the physics trigger messages by name to its GameObject, and check the
 * targets' HP, the damage and kill events, and whether the trigger's object is still there. Every
 * trigger deals 2 damage, so each HP change counts hits of 2.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class DamageTriggerTests : SceneTest
{
    private static DamageTrigger trigger(DamageTrigger.DamageMode mode, params string[] ignoreTags)
    {
        GameObject gameObject = new GameObject("trigger");
        // Deactivating first lets the mode, damage and ignore tags be set before the component
        // wakes; SetActive(true) then activates it with those values in place.
        gameObject.SetActive(false);
        DamageTrigger trigger = gameObject.AddComponent<DamageTrigger>();
        trigger.mode = mode;
        trigger.Damage = 2;
        // added from code before Awake
        trigger.IgnoreTags.UnionWith(ignoreTags);
        gameObject.SetActive(true);
        return trigger;
    }

    /// <summary>
    /// The BoxCollider gives the target a Collider for send to pass; the Health starts at the given
    /// HP.
    /// </summary>
    private static Health target(int hp)
    {
        GameObject gameObject = new GameObject("target");
        gameObject.AddComponent<BoxCollider>();
        Health health = gameObject.AddComponent<Health>();
        health.HP = hp;
        return health;
    }

    /// <summary>
    /// Stands in for physics by invoking OnTriggerEnter or OnTriggerStay on the trigger's object,
    /// with the target's collider as the argument.
    /// </summary>
    private static void send(DamageTrigger trigger, string message, Health target)
    {
        trigger.gameObject.SendMessage(message, target.GetComponent<Collider>());
    }

    [Fact]
    public void MultiTargetDamagesEachOnceAndReportsKills()
    {
        // The first target enters twice but is hit once: 5 - 2 = 3, not 1. The second target drops
        // from 2 to 0, so it is also the only kill reported.
        DamageTrigger damage = trigger(DamageTrigger.DamageMode.MultiTarget);
        List<(IDamage, IHealth, int)> damaged = new List<(IDamage, IHealth, int)>();
        List<IHealth> killed = new List<IHealth>();
        damage.DamageEvent.AddListener((source, health, amount) => damaged.Add((source, health, amount)));
        damage.KillEvent.AddListener((source, health, amount) => killed.Add(health));
        Health first = target(5);
        Health second = target(2);

        send(damage, "OnTriggerEnter", first);
        send(damage, "OnTriggerEnter", first);
        send(damage, "OnTriggerEnter", second);

        Assert.Equal(3, first.HP);
        Assert.Equal(0, second.HP);
        Assert.Equal(new List<(IDamage, IHealth, int)> { (damage, first, 2), (damage, second, 2) }, damaged);
        Assert.Equal(new List<IHealth> { second }, killed);
    }

    [Fact]
    public void SingleTargetModesDamageOnlyTheFirstAndSingleTargetRemovesItself()
    {
        // Both single-target modes should hurt only the first target they meet, even when the
        // second enters in the same frame.
        DamageTrigger linger = trigger(DamageTrigger.DamageMode.SingleTargetLinger);
        Health first = target(5);
        Health second = target(5);
        send(linger, "OnTriggerEnter", first);
        send(linger, "OnTriggerEnter", second);
        DamageTrigger single = trigger(DamageTrigger.DamageMode.SingleTarget);
        Health hit = target(5);
        Health sameFrame = target(5);
        send(single, "OnTriggerEnter", hit);
        send(single, "OnTriggerEnter", sameFrame);
        // The step lets the SingleTarget object's removal take effect before the null check below,
        // which relies on a destroyed object comparing equal to null.
        Engine.Step();

        Assert.Equal(new[] { 3, 5, 3, 5 }, new[] { first.HP, second.HP, hit.HP, sameFrame.HP });
        Assert.True(linger.gameObject != null);
        Assert.True(single.gameObject == null);
    }

    [Fact]
    public void ContinuousDamagesOnEveryStayOnlyAndSparesIgnoredTags()
    {
        // In continuous mode, entering alone does nothing. Each of the two stays deals 2, so 9 - 4
        // = 5, and the object tagged Player keeps its 9.
        DamageTrigger damage = trigger(DamageTrigger.DamageMode.ContinuousMultiTarget, "Player");
        Health enemy = target(9);
        Health player = target(9);
        player.gameObject.tag = "Player";

        send(damage, "OnTriggerEnter", enemy);
        send(damage, "OnTriggerStay", enemy);
        send(damage, "OnTriggerStay", enemy);
        send(damage, "OnTriggerStay", player);

        Assert.Equal(5, enemy.HP);
        Assert.Equal(9, player.HP);
    }
}
