/*
 * Tests for the visual effect components. Each test puts one effect on a fresh object, advances
 * the clock with Engine.Step, and samples the transform or sprite state between steps. Some tests
 * set Time.fixedDeltaTime to 0.25 so that every step is a quarter second and the expected values
 * come out exact.
 */
using UnityEngine;
using Xunit;

public class EffectTests : SceneTest
{
    [Fact]
    public void ShakeStaysWithinItsAmountThenReturnsToItsPlace()
    {
        Shake shake = new GameObject("shaking").AddComponent<Shake>();
        Vector3 rest = new Vector3(1f, 2f, 3f);
        shake.transform.position = rest;
        shake.TriggerShake(0.1f, 0.5f);
        float furthest = 0f;
        // The first sample is taken before any step, at the rest position, so the maximum covers
        // the rest position and the positions after steps 1 to 4. It must lie above 0.0001, which
        // proves the shake moved the object.
        for (int i = 0; i < 5; i++)
        {
            furthest = Mathf.Max(furthest, Vector3.Distance(rest, shake.transform.position));
            Engine.Step();
        }
        // After five more steps the object must be back exactly on its rest position, not just
        // near it.
        Engine.Step(5);

        Assert.InRange(furthest, 0.0001f, 0.5f);
        Assert.Equal(0f, Vector3.Distance(rest, shake.transform.position));
    }

    [Fact]
    public void SineScaleFollowsTheSineOfTime()
    {
        SineScale sine = new GameObject("sine").AddComponent<SineScale>();
        // At the default 0.02 s step, 50 steps make 1 s. So x and z should be 1 + 0.15 * sin(1),
        // about 1.126, while y stays 1.
        Engine.Step(50);
        Vector3 scale = sine.transform.localScale;
        Assert.Equal(1f + 0.15f * Mathf.Sin(1f), scale.x, 4);
        Assert.Equal(1f, scale.y, 4);
        Assert.Equal(1f + 0.15f * Mathf.Sin(1f), scale.z, 4);
    }

    [Fact]
    public void ScaleInGrowsFromZeroAfterItsDelayThenRemovesItself()
    {
        Time.fixedDeltaTime = 0.25f;
        GameObject growing = new GameObject("growing");
        growing.transform.localScale = new Vector3(2f, 2f, 2f);
        ScaleInEffect scaleIn = growing.AddComponent<ScaleInEffect>();
        scaleIn.delay = 0.25f;
        float[] sizes = new float[5];
        // With a 0.25 s delay and 0.25 s steps, the scale reads 0 at the first step and then grows
        // by 0.5 per step. It regains the original 2 at the fifth step, one second after the
        // delay, and the component is then expected to be gone.
        for (int i = 0; i < sizes.Length; i++)
        {
            Engine.Step();
            sizes[i] = growing.transform.localScale.x;
        }
        Assert.Equal(new[] { 0f, 0.5f, 1f, 1.5f, 2f }, sizes);
        Assert.True(growing.GetComponent<ScaleInEffect>() == null);
    }

    [Fact]
    public void PhaseEffectCrossFadesTheAlphasAndKeepsTheColors()
    {
        Time.fixedDeltaTime = 0.25f;
        PhaseEffect phase = new GameObject("phase").AddComponent<PhaseEffect>();
        phase.sprite1 = new GameObject("one").AddComponent<SpriteRenderer>();
        phase.sprite2 = new GameObject("two").AddComponent<SpriteRenderer>();
        phase.sprite1.color = new Color(1f, 0f, 0f, 1f);
        float[] alphas = new float[10];
        // Each of the five steps fills two entries, sprite 1's alpha and then sprite 2's. Every
        // pair sums to 1, and one 0.25 s step covers half of the 0.5 s fade.
        for (int i = 0; i < alphas.Length; i += 2)
        {
            Engine.Step();
            alphas[i] = phase.sprite1.color.a;
            alphas[i + 1] = phase.sprite2.color.a;
        }
        // fade over 0.5 s to sprite 2, hold, then back to sprite 1
        Assert.Equal(new[] { 0.5f, 0.5f, 0f, 1f, 0f, 1f, 0.5f, 0.5f, 1f, 0f }, alphas);
        // Only the alpha changes, so sprite 1 keeps its red colour with zero green.
        Assert.Equal(0f, phase.sprite1.color.g);
    }

    [Fact]
    public void SpriteStrobeBlinksUntilDisabled()
    {
        GameObject blinking = new GameObject("blinking");
        SpriteRenderer renderer = blinking.AddComponent<SpriteRenderer>();
        SpriteStrobeEffect strobe = blinking.AddComponent<SpriteStrobeEffect>();
        int[] frames = { 24, 2, 13, 3 };
        bool[] shown = new bool[frames.Length];
        // on for 0.5 s, off for 0.33 s
        for (int i = 0; i < frames.Length; i++)
        {
            // The frame counts add up to 24, 26, 39 and 42 steps, which is 0.48, 0.52, 0.78 and
            // 0.84 s. That is shown, hidden twice inside the 0.5 to 0.83 s off phase, then shown
            // again.
            Engine.Step(frames[i]);
            shown[i] = renderer.enabled;
        }
        Assert.Equal(new[] { true, false, false, true }, shown);

        // Once the strobe is disabled, the sprite is expected to stay shown, not to freeze in
        // whichever state it was blinking.
        strobe.enabled = false;
        Engine.Step(100);
        Assert.True(renderer.enabled);
    }
}
