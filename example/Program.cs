using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Plays the engine's part for one small scene: builds it from the project's components, sends the
/// physics message that Unity's physics would, advances frames and prints what happened.
/// </summary>
public static class Program
{
    public static void Main()
    {
        // a hero with 3 HP walks into spikes that deal 2 damage
        GameObject hero = new GameObject("Hero");
        Collider heroCollider = hero.AddComponent<BoxCollider>();
        Health health = hero.AddComponent<Health>();
        health.HP = 3;
        DamageTrigger spikes = new GameObject("Spikes").AddComponent<DamageTrigger>();
        spikes.mode = DamageTrigger.DamageMode.ContinuousMultiTarget;
        spikes.Damage = 2;
        spikes.DamageEvent.AddListener((source, target, damage) =>
            Debug.Log(target.GameObject.name + " takes " + damage + " damage, HP now " + target.HP));
        spikes.KillEvent.AddListener((source, target, damage) => Debug.Log(target.GameObject.name + " is killed"));
        for (int i = 0; i < 2; i++)
        {
            spikes.gameObject.SendMessage("OnTriggerStay", heroCollider);
            Engine.Step();
        }

        // a moon circles a planet that drifts along x
        Transform planet = new GameObject("Planet").transform;
        GameObject moon = new GameObject("Moon");
        AlignCenterToTarget align = moon.AddComponent<AlignCenterToTarget>();
        RotateAround orbit = moon.AddComponent<RotateAround>();
        orbit.distance = 2f;
        align.objectToCenter = orbit;
        align.target = planet;
        align.useFixedUpdate = true;
        for (int frame = 1; frame <= 200; frame++)
        {
            planet.position += new Vector3(0.05f, 0f, 0f);
            Engine.Step();
            if (frame % 50 == 0)
            {
                Debug.Log("Planet at " + planet.position + ", moon at " + moon.transform.position
                    + ", " + Vector3.Distance(planet.position, moon.transform.position).ToString("F2") + " apart");
            }
        }

        // a drone follows a path over four points, then starts again from the first
        List<Transform> path = new List<Transform>();
        foreach (Vector3 corner in new[] { new Vector3(0f, 0f, 0f), new Vector3(4f, 0f, 0f), new Vector3(4f, 4f, 0f), new Vector3(0f, 4f, 0f) })
        {
            Transform point = new GameObject("Point").transform;
            point.position = corner;
            path.Add(point);
        }
        FollowPath drone = new GameObject("Drone").AddComponent<FollowPath>();
        drone.MaxIndex = 2;
        drone.SpeedMultiplier = 1f;
        drone.Path = path;
        for (int frame = 1; frame <= 175; frame++)
        {
            Engine.Step();
            if (frame % 25 == 0)
            {
                Debug.Log("Drone after " + frame + " frames at " + drone.transform.position);
            }
        }
    }
}
