/*
 * Cross-fades two sprites back and forth by their alpha values. Over fadeDuration one sprite fades
 * out while the other fades in, then both hold for holdDuration, and then the direction flips.
 */
using UnityEngine;

public class PhaseEffect : MonoBehaviour {
    public SpriteRenderer sprite1, sprite2;
    private Color sprite1Color, sprite2Color;
    private float elapsed = 0.0f;
    public float fadeDuration = 0.5f;
    public float holdDuration = 0.14f;
    private bool changingTo2 = true;
	// Use this for initialization
	void Start () {
        sprite1Color = sprite1.color;
        sprite2Color = sprite2.color;
	}
	
	// Update is called once per frame
	void Update () {
        elapsed += Time.deltaTime;
        
        if (elapsed > fadeDuration + holdDuration)
        {
            elapsed = 0.0f;
            changingTo2 = !changingTo2; //flip
        }

        // During the hold, t climbs past 1. Mathf.Lerp clamps it, so the alphas stay at their end
        // values until elapsed resets.
        float t = elapsed / fadeDuration;
        if (changingTo2)
        {
            sprite1Color.a = Mathf.Lerp(1.0f, 0.0f, t);
            sprite2Color.a = Mathf.Lerp(0.0f, 1.0f, t);
        }
        else
        {
            sprite1Color.a = Mathf.Lerp(0.0f, 1.0f, t);
            sprite2Color.a = Mathf.Lerp(1.0f, 0.0f, t);
        }

        sprite1.color = sprite1Color;
        sprite2.color = sprite2Color;
	}

    
}
