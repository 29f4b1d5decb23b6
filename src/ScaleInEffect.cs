/*
 * Sets the object's scale to zero on Start and waits delay seconds. It then grows the object
 * linearly back to its original scale over duration and removes this component, leaving the object
 * at full size.
 */
using UnityEngine;

public class ScaleInEffect : MonoBehaviour
{
    public float delay;
    public float duration = 1f;

    private Vector3 initialScale;

    private Vector3 ZERO = Vector3.zero;
    float t;

    void Start()
    {
        initialScale = transform.localScale;
        transform.localScale = ZERO;
    }

    void Update()
    {
        if (delay > 0)
        {
            delay -= Time.deltaTime;
            return;
        }
        t += Time.deltaTime;
        transform.localScale = Vector3.Lerp(ZERO, initialScale, t / duration);
        if (t >= duration)
        {
            Destroy(this);
        }
    }
}
