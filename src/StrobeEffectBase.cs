using System;
using System.Collections;
using UnityEngine;

//Provides the basic Strobe logic for creating blinking objects. Implementing classes must provide methods to switch the object on and off

public class StrobeEffectBase : MonoBehaviour
{
    //Seconds the object will be turned on
    public float secondsOn = 0.50f;
    //Seconds the object will be turned off
    public float secondsOff = 0.33f;

    protected Coroutine strobeRoutine;

    /// <summary>
    /// Each enable starts a new cycle that begins in the on phase, so the object must already be
    /// visible when enabled.
    /// </summary>
    protected virtual void OnEnable()
    {
        strobeRoutine = StartCoroutine(strobe());
    }

    protected virtual void OnDisable()
    {
        // Stopping on disable matters because re-enabling starts a second coroutine, and two would
        // interleave their toggles.
        if (strobeRoutine != null)
            StopCoroutine(strobeRoutine);
        strobeRoutine = null;
        // A disable during the off phase must not leave the object hidden for the next cycle.
        TurnOn();
    }

    protected virtual IEnumerator strobe()
    {
        while(true)
        {
            // The cycle lasts secondsOn plus secondsOff; with the defaults that is 0.83 seconds.
            yield return new WaitForSeconds(secondsOn);
            TurnOff();
            yield return new WaitForSeconds(secondsOff);
            TurnOn();
        }
    }

    /// <summary>
    /// Turns the object on.
    /// </summary>
    public virtual void TurnOn()
    {
        // Subclasses must override both TurnOn and TurnOff, or the first toggle throws from inside
        // the coroutine.
        throw new NotImplementedException("TurnOn is an abstract method");
    }

    /// <summary>
    /// Turns the object off.
    /// </summary>
    public virtual void TurnOff()
    {
        throw new NotImplementedException("TurnOff is an abstract method");
    }
}
