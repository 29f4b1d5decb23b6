/*
 * Tests for the movement components. Each test sets fields directly on a fresh object, runs
 * Engine.Step, and compares positions or rotations with values worked out by hand. Some tests
 * change Time.fixedDeltaTime to 0.25 so that the steps are exact. Two helper classes serve the
 * camera test: FollowCamera reaches the camera's own fields, and Watch records the camera's
 * distance to its target in both the fixed and the frame phase.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class MovementTests : SceneTest
{
    private static void assertNear(Vector3 expected, Vector3 actual)
    {
        // The tolerance is a distance of 0.001, and the message shows both vectors with two
        // decimals.
        Assert.True(Vector3.Distance(expected, actual) < 1e-3f, "expected " + expected + ", was " + actual);
    }

    [Fact]
    public void AlignCenterToTargetKeepsTheRotationAroundAMovingTarget()
    {
        Transform target = new GameObject("target").transform;
        GameObject rotating = new GameObject("rotating");
        AlignCenterToTarget align = rotating.AddComponent<AlignCenterToTarget>();
        RotateAround rotate = rotating.AddComponent<RotateAround>();
        rotate.distance = 2f;
        align.objectToCenter = rotate;
        align.target = target;
        align.useFixedUpdate = true;
        // The target moves by (1, 0, -1) every step. The rotating object must still be exactly 2
        // from it after each step, so within that same step the rotation's centre has to follow
        // the target.
        for (int i = 0; i < 20; i++)
        {
            target.position = new Vector3(i, 5f, -i);
            Engine.Step();
            Assert.Equal(2f, Vector3.Distance(target.position, rotating.transform.position), 4);
        }
    }

    [Theory]
    [InlineData(Axis.X, 1f, 2f + 1.7321f, 3f + 1f)]
    [InlineData(Axis.Y, 1f + 1f, 2f, 3f + 1.7321f)]
    [InlineData(Axis.Z, 1f + 1f, 2f + 1.7321f, 3f)]
    public void RotateAroundPlacesTheObjectOnTheCircleOfItsAxis(Axis axis, float x, float y, float z)
    {
        RotateAround rotate = new GameObject("rotating").AddComponent<RotateAround>();
        rotate.center = new Vector3(1f, 2f, 3f);
        rotate.distance = 2f;
        rotate.axis = axis;
        // The offset minus one step makes the angle π/3 after one step. With distance 2 that gives
        // 2·cos 60° = 1 and 2·sin 60° ≈ 1.7321. For X these go to z and y, for Y to x and z, and
        // for Z to x and y.
        rotate.timeOffset = (float)Math.PI / 3f - Time.fixedDeltaTime;
        Engine.Step();
        assertNear(new Vector3(x, y, z), rotate.transform.position);
    }

    [Fact]
    public void OrbitAroundKeepsItsDistanceWhileTurningAtItsScaledSpeed()
    {
        OrbitAround orbit = new GameObject("orbit").AddComponent<OrbitAround>();
        orbit.target = new GameObject("target").transform;
        orbit.target.position = new Vector3(3f, 1f, 2f);
        orbit.randomizeAngle = false;
        orbit.axis = new Vector3(0f, 5f, 0f);
        // Fifty 0.02 s steps make one second.
        Engine.Step(50);
        // 60 degrees a second less 5 / 10 for the radius, for one second, about the y axis
        float angle = 59.5f * Mathf.Deg2Rad;
        // The expected point lies 5 from the target in the xz plane, turned from +x towards -z.
        // That is the direction of a positive turn about +y in Unity's left-handed axes.
        assertNear(orbit.target.position + new Vector3(5f * Mathf.Cos(angle), 0f, -5f * Mathf.Sin(angle)), orbit.transform.position);
    }

    [Theory]
    [InlineData(false, 10f)]
    [InlineData(true, 5f)]
    public void FollowPathPassesThePointsInOrderAndWrapsOnlyWhenLooping(bool loop, float lastSegmentMiddleY)
    {
        Time.fixedDeltaTime = 0.25f;
        List<Transform> points = new List<Transform>();
        foreach (Vector3 point in new[] { new Vector3(0f, 0f, 0f), new Vector3(10f, 0f, 0f), new Vector3(10f, 10f, 0f), new Vector3(0f, 10f, 0f) })
        {
            points.Add(new GameObject("point").transform);
            points[points.Count - 1].position = point;
        }
        FollowPath follow = new GameObject("follower").AddComponent<FollowPath>();
        // Index 7 lies beyond MaxIndex 3 and is expected to read back as 0.
        follow.MaxIndex = 3;
        follow.SpeedMultiplier = 1f;
        follow.Loop = loop;
        follow.Path = points;
        follow.Index = 7;
        Assert.Equal(0, follow.Index);

        // The points form a square with 10-unit sides. Each run of 4 steps is one second, and each
        // should end exactly on the next point, so the follower covers 10 units a second.
        for (int i = 1; i < 4; i++)
        {
            Engine.Step(4);
            assertNear(points[i].position, follow.transform.position);
        }
        // The second half of the last second tells the modes apart. A looping follower is halfway
        // down the side back to the start, at y 5. Without Loop it still sits on the last point at
        // y 10, yet two steps later both modes are expected at point 0 with Index 0.
        Engine.Step(2);
        Assert.Equal(lastSegmentMiddleY, follow.transform.position.y, 3);
        Engine.Step(2);
        assertNear(points[0].position, follow.transform.position);
        Assert.Equal(0, follow.Index);
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void FlyToEndsOnItsTargetThenReportsAndRemovesItself(bool toTransform)
    {
        FlyTo fly = new GameObject("flying").AddComponent<FlyTo>();
        AnimationCurve curveX = fly.CurveX;
        // Initialize must keep a curve that is already set; it should not replace it with a new
        // instance.
        fly.Initialize();
        Assert.Same(curveX, fly.CurveX);
        List<FlyTo> completed = new List<FlyTo>();
        fly.AnimationCompletedEvent.AddListener(completed.Add);
        Transform target = new GameObject("target").transform;
        target.position = new Vector3(4f, 2f, 0f);

        // After 20 steps (0.4 s) the flyer must have left x 0. For the Transform case the target
        // then moves, so ending on its new position shows that the flyer tracks the transform. The
        // Vector3 case ends on the unchanged point.
        fly.StartCoroutine(toTransform ? fly.FlyToTarget(target, 1f) : fly.FlyToTarget(target.position, 1f));
        Engine.Step(20);
        Assert.NotEqual(0f, fly.transform.position.x);
        if (toTransform)
        {
            target.position = new Vector3(-3f, 6f, 0f);
        }
        Engine.Step(40);

        assertNear(target.position, fly.transform.position);
        Assert.Equal(new List<FlyTo> { fly }, completed);
        // After arriving, it should have raised its completion event once and removed its own
        // component.
        Assert.True(fly.gameObject.GetComponent<FlyTo>() == null);
    }

    /// <summary>
    /// Derived only so the test can set the camera's offset and lerp fields.
    /// </summary>
    private class FollowCamera : ElasticFollowCamera
    {
        public void Set(Vector3 offset, bool lerp)
        {
            this.offset = offset;
            this.lerp = lerp;
        }
    }

    /// <summary>
    /// Sees the camera after its FixedUpdate and after the coroutines that wait for the fixed step.
    /// </summary>
    private class Watch : MonoBehaviour
    {
        public Transform watched;
        public Transform target;
        public float nearest = float.MaxValue;
        public bool movedAway;

        void FixedUpdate() { check(); }
        void Update() { check(); }

        private void check()
        {
            float distance = Vector3.Distance(watched.position, target.position);
            // The 1e-4 margin keeps float noise from counting as moving away. Since nearest starts
            // at MaxValue, the first check can never set the flag.
            movedAway |= distance > nearest + 1e-4f;
            nearest = Math.Min(nearest, distance);
        }
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void ElasticCameraSnapsToItsTargetThenKeepsItInTheDeadZone(bool lerp)
    {
        Transform target = new GameObject("target").transform;
        target.position = new Vector3(3f, 0f, 0f);
        GameObject cameraObject = new GameObject("camera");
        cameraObject.AddComponent<Camera>();
        FollowCamera follow = cameraObject.AddComponent<FollowCamera>();
        Vector3 offset = new Vector3(0f, 0f, -10f);
        follow.Set(offset, lerp);
        follow.Target = target;
        // One step should snap the camera straight to the target plus the offset.
        Engine.Step();
        assertNear(target.position + offset, cameraObject.transform.position);

        for (int i = 0; i < 50; i++)
        {
            // The target moves 0.5 per step. Without lerp, the camera must keep the target within
            // 1 of the point at its offset, which is its dead zone.
            target.position += new Vector3(0.5f, 0f, 0f);
            Engine.Step();
            // the lerp coroutine lags behind a moving target and catches up once it stops
            Assert.True(lerp || Vector3.Distance(cameraObject.transform.position - offset, target.position) <= 1f);
        }
        Watch watch = new GameObject("watch").AddComponent<Watch>();
        watch.watched = cameraObject.transform;
        watch.target = target;
        // The watch starts only after the target stops, so it sees just the settling phase.
        Engine.Step(100);
        // nothing pulls the camera back while it closes in on the still target
        Assert.False(watch.movedAway);
        Assert.True(Vector3.Distance(cameraObject.transform.position - offset, target.position) <= 1f);
    }

    [Fact]
    public void NetworkEntityClosesHalfTheGapPerStepAheadOfItsVelocity()
    {
        NetworkInterpolatedEntity still = new GameObject("still").AddComponent<NetworkInterpolatedEntity>();
        still.targetPosition = new Vector3(8f, 0f, 0f);
        GameObject movingObject = new GameObject("moving");
        movingObject.AddComponent<Rigidbody>().velocity = new Vector3(50f, 0f, 0f);
        NetworkInterpolatedEntity moving = movingObject.AddComponent<NetworkInterpolatedEntity>();
        moving.targetPosition = new Vector3(8f, 0f, 0f);

        // The still entity closes half the gap each step: 0 to 4, then 4 to 6. The moving one aims
        // one step ahead, at 8 + 50 · 0.02 = 9, and half of that gap from 0 is 4.5.
        Engine.Step();
        Assert.Equal(4f, still.transform.position.x, 4);
        Assert.Equal(4.5f, moving.transform.position.x, 4);
        Engine.Step();
        Assert.Equal(6f, still.transform.position.x, 4);
    }

    private static Transform turn(Quaternion start, Vector3 degreesPerSecond)
    {
        GameObject turning = new GameObject("turning");
        turning.transform.rotation = start;
        // The angular velocity is given in degrees a second and stored in radians. Position
        // interpolation is off and the rate is 0, so only the turn changes the object.
        turning.AddComponent<Rigidbody>().angularVelocity = degreesPerSecond * Mathf.Deg2Rad;
        NetworkInterpolatedEntity entity = turning.AddComponent<NetworkInterpolatedEntity>();
        entity.interpolatePosition = false;
        entity.interpolationRate = 0f;
        return turning.transform;
    }

    [Fact]
    public void NetworkEntityTurnsByItsAngularVelocityInDegreesAboutWorldAxes()
    {
        Transform turning = turn(Quaternion.identity, new Vector3(0f, 90f, 0f));
        // Turning about the object's own x axis, which is world -z after the 90° yaw, would swing
        // its forward away from +x. The check below tells the two apart.
        Transform facingRight = turn(Quaternion.Euler(new Vector3(0f, 90f, 0f)), new Vector3(90f, 0f, 0f));
        // Fifty steps make one second, so 90° a second gives a quarter turn.
        Engine.Step(50);
        Assert.Equal(90f, turning.rotation.eulerAngles.y, 2);
        // a quarter turn about the world x axis keeps it facing right and tips its top forward
        assertNear(new Vector3(1f, 0f, 0f), facingRight.rotation * Vector3.forward);
        assertNear(new Vector3(0f, 0f, 1f), facingRight.rotation * Vector3.up);
    }

    [Fact]
    public void RandomlyMoveInBoundsMovesAtItsSpeedToTargetsInsideTheBounds()
    {
        GameObject bounds = new GameObject("bounds");
        // In world space the box spans x 9 to 11, y -1 to 3 and z -3 to 3. The offset of 100 on z
        // moves the allowed targets to z 97 to 103.
        bounds.transform.position = new Vector3(10f, 0f, 0f);
        BoxCollider box = bounds.AddComponent<BoxCollider>();
        box.center = new Vector3(0f, 1f, 0f);
        box.size = new Vector3(2f, 4f, 6f);
        GameObject moverObject = new GameObject("mover");
        // The mover is inactive while the bounds and offset are set, so they are in place when it
        // activates.
        moverObject.SetActive(false);
        RandomlyMoveInBounds mover = moverObject.AddComponent<RandomlyMoveInBounds>();
        mover.movementBoundaries = box;
        mover.offset = new Vector3(0f, 0f, 100f);
        moverObject.SetActive(true);

        Engine.Step();
        // The first 0.02 s step is expected to move the mover exactly 0.02 away from the origin.
        Assert.Equal(0.02f, moverObject.transform.position.magnitude, 4);
        // At this speed each step reaches the target read just before it, and a new target inside
        // the bounds is then expected on the next read.
        mover.speed = 10000f;
        for (int i = 0; i < 20; i++)
        {
            Vector3 target = mover.Target;
            Assert.InRange(target.x, 9f, 11f);
            Assert.InRange(target.y, -1f, 3f);
            Assert.InRange(target.z, 97f, 103f);
            Engine.Step();
            assertNear(target, moverObject.transform.position);
        }
    }
}
