using UnityEngine;
using System.Collections;


/// <summary>
/// Jitters target randomly around its local position for a duration, then puts it back.
/// </summary>
public class Shake : MonoBehaviour 
{
    public Transform target;

    private bool			isShaking = false;
    public float			shakeAmount = 0.0f;

    private Vector3			originalPos;
	
    [Tooltip( "How long the object should shake for." )]
    public float 			defaultShakeDuration = 0.3f;
	
    [Tooltip( "Default amplitude of the shake. A larger value shakes the object harder." )]
    public float 			defaultShakeAmount = 0.1f;

    // Use this for initialization
    void Awake() 
    {
        if ( target == null )
        {
            target = GetComponent< Transform >();
        }
    }

    void OnEnable() 
    {
        // A shake cut off by a disable is ended first, so its jittered position is not recorded.
        if ( isShaking )
        {
            StopShaking();
        }

        // Recorded here so StopShaking has a position to restore even before the first shake.
        originalPos = target.localPosition;
    }

    // starts a shake, using default or overridden settings
    public void TriggerShake( float shakeDuration = -1f, 
                              float shakeAmount = -1f )
    {
        // just in case..
        if ( isShaking )
        {
            // Stopping first restores the rest position, so a second trigger does not record a
            // jittered position as its origin.
            StopShaking();
        }

        isShaking = true;

        // use defaults if parameters not specified
        if ( shakeDuration < 0f )
        {
            shakeDuration = defaultShakeDuration;
        }
        if ( shakeAmount < 0f )
        {
            shakeAmount = defaultShakeAmount;
        }

        this.shakeAmount = shakeAmount; 
        
        // StopShaking halts every coroutine on this component, not just this one.
        StartCoroutine( shake( shakeDuration ) );
    }

    // shakes the object once with a decaying effect
    private IEnumerator shake( float duration = -1f )
    {
        // record current position to return to after shake
        originalPos = target.localPosition;
    
        // shake it
    	while (duration > 0.0f)
        {		
            if ( duration > 0.0f )
            {
                // shake
                target.localPosition  = originalPos + (Random.insideUnitSphere * shakeAmount);

                // decay effect
                duration -= Time.deltaTime;

                yield return null;
            }

        }
    
        // stop shaking
        StopShaking();

    }

    // stops shaking
    public void StopShaking()
    {	
        // stop all coroutines
        StopAllCoroutines(); 

        // return to original position
        target.localPosition = originalPos;

        // stop shake flag
        isShaking = false;
    }
	
}
