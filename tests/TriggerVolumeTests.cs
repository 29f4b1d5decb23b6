/*
 * Checks two trigger volumes by sending their trigger messages with SendMessage and reading the
 * results. The speed test steps the engine and measures the mover's x displacement per step, while
 * the push theory checks a rigidbody after each push mode and again after continuous is turned
 * off.
 */
using System;
using UnityEngine;
using Xunit;

public class TriggerVolumeTests : SceneTest
{
    [Fact]
    public void SpeedVolumeMultipliesTheSpeedOfAMoverInside()
    {
        GameObject moverObject = new GameObject("mover");
        Collider moverCollider = moverObject.AddComponent<BoxCollider>();
        RandomlyMoveInBounds mover = moverObject.AddComponent<RandomlyMoveInBounds>();
        mover.movementBoundaries = moverCollider;
        mover.Target = new Vector3(1000f, 0f, 0f);
        MovementSpeedTriggerVolume volume = new GameObject("volume").AddComponent<MovementSpeedTriggerVolume>();
        volume.SpeedMultiplier = 3f;
        // Enter is sent after step 0 and exit after step 1, so only step 1 runs inside the volume;
        // step 2 gets no message.
        float[] moved = new float[3];
        string[] messages = { "OnTriggerEnter", "OnTriggerExit" };
        for (int i = 0; i < moved.Length; i++)
        {
            float before = moverObject.transform.position.x;
            Engine.Step();
            moved[i] = moverObject.transform.position.x - before;
            if (i < messages.Length)
            {
                volume.gameObject.SendMessage(messages[i], moverCollider);
            }
        }

        Assert.Equal(0.02f, moved[0], 4);
        // Inside the volume the base 0.02 per step is tripled: 0.02 × 3 = 0.06.
        Assert.Equal(0.06f, moved[1], 4);
        Assert.Equal(0.02f, moved[2], 4);
        Assert.Throws<ArgumentOutOfRangeException>(() => volume.SpeedMultiplier = -1f);
    }

    /// <summary>
    /// Expected results: Force adds 0.02 to x velocity and keeps z at 1; Velocity replaces the
    /// velocity with the strength; Position moves x by 1 and leaves the velocity alone.
    /// </summary>
    [Theory]
    [InlineData(PushTriggerVolume.PushMode.Force, 0.02f, 1f, 0f)]
    [InlineData(PushTriggerVolume.PushMode.Velocity, 1f, 0f, 0f)]
    [InlineData(PushTriggerVolume.PushMode.Position, 0f, 1f, 1f)]
    public void PushVolumeChangesTheBodyAsItsModeSays(PushTriggerVolume.PushMode mode, float velocityX, float velocityZ, float positionX)
    {
        PushTriggerVolume push = new GameObject("push").AddComponent<PushTriggerVolume>();
        push.mode = mode;
        push.strength = new Vector3(1f, 0f, 0f);
        GameObject pushed = new GameObject("pushed");
        Collider collider = pushed.AddComponent<BoxCollider>();
        Rigidbody body = pushed.AddComponent<Rigidbody>();
        body.velocity = new Vector3(0f, 0f, 1f);

        push.gameObject.SendMessage("OnTriggerEnter", collider);
        push.gameObject.SendMessage("OnTriggerStay", collider);
        Assert.Equal(new[] { velocityX, velocityZ, positionX }, new[] { body.velocity.x, body.velocity.z, body.position.x });

        // Without continuous, Stay leaves the body where it is and Enter alone applies the push,
        // moving x only in Position mode.
        push.continuous = false;
        body.position = Vector3.zero;
        push.gameObject.SendMessage("OnTriggerStay", collider);
        Assert.Equal(0f, body.position.x);
        push.gameObject.SendMessage("OnTriggerEnter", collider);
        Assert.Equal(positionX, body.position.x);
    }
}
