/*
 * Makes the strobe cycle blink a sprite by enabling and disabling its SpriteRenderer, which Awake
 * fetches before the base class starts strobing.
 */
using UnityEngine;

[RequireComponent(typeof(SpriteRenderer))]
public class SpriteStrobeEffect : StrobeEffectBase
{
    private SpriteRenderer renderer;

    void Awake()
    {
        renderer = GetComponent<SpriteRenderer>();
    }

    public override void TurnOn()
    {
        renderer.enabled = true;
    }

    public override void TurnOff()
    {
        renderer.enabled = false;
    }
}
