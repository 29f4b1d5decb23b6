using UnityEngine;
using System.Collections;


/// <summary>
/// Keeps the camera within deadzoneRadius of the target, gliding toward it by coroutine or stepping
/// toward it at a fixed rate.
/// </summary>
[RequireComponent(typeof(Camera))]
public class ElasticFollowCamera : MonoBehaviour 
{
    [SerializeField]
    protected Transform		    target = null;
    
    [SerializeField]
    protected bool              alwaysLookAt = false;

    /// <summary>
    /// True while lerpTowardsTarget runs, so only one lerp coroutine is ever started at a time.
    /// </summary>
    protected bool              moving = false;

    protected bool              initialized = false;

    [SerializeField]
    protected float			    deadzoneRadius = 1f;
    
    [SerializeField]
    protected float			    speed = 1f;
            
    [SerializeField]
    protected Vector3		    offset = Vector3.zero;

    [SerializeField]
    protected bool              lerp = true;
	
	// Public access
	public Transform Target
	{   
		get
		{
			return target;

		}
		set
		{
			// Clearing this makes the next FixedUpdate snap to the new target instead of gliding
			// from the old one.
			initialized = false;
			target = value;
		}
	}
	void FixedUpdate()  
	{ 
		// ensure target is valid
		if ( target == null ) 
		{
            initialized = false;
            return;
        }

        // init if necessary
        if ( !initialized )
        {
            // The first frame after a target change snaps into place and faces the target, so
            // there is no long lerp from wherever the camera was.
            transform.position = target.position + offset;
            transform.LookAt( target );
            initialized = true;
        }

		// current center with offset applied
		Vector3 currentCenter = transform.position - offset;

		// record old distance
		float oldDistance = Vector3.Distance( currentCenter, target.position );
        
        // after crossing dead zone, move towards target
		if ( oldDistance > deadzoneRadius )
		{   
            // lerp if necessary
            if ( lerp && !moving )
            {
                // While the coroutine is running, later frames leave the camera to it.
                StartCoroutine( lerpTowardsTarget( currentCenter ) );
            }

            // or else move towards the target
            else if ( !lerp )
            {
                // move towards position
                Vector3 newCenter = 
                    Vector3.MoveTowards( 
                            currentCenter, target.position, speed );

                // apply new center
                transform.position = newCenter + offset;
            }
		}
		
		// if always look at, update orientation
		if ( alwaysLookAt )
		{
			transform.LookAt( target );
		}

	}


    // lerps towards the target
    protected virtual IEnumerator lerpTowardsTarget( Vector3 startCenter )
    {
        // record as moving
        moving = true;

        // init new center
        Vector3 newCenter = startCenter;

        // init lerping parameters
        float t = 0f;
        // Any value above 0.05 works here; it only makes the loop run at least once.
        float distance = 1000f;

        // lerp over multiple frames
        while ( distance > 0.05f && target != null )
        {
            // spherical interpolate to target
            newCenter = Vector3.Slerp( newCenter, target.position, t );
            // Because Slerp starts from the last result and t keeps growing, the approach speeds
            // up; once t reaches 1 the camera lands on the target.
            transform.position = newCenter + offset;

            // update distance
            distance = Vector3.Distance( newCenter, target.position );

            // iterate interpolation
            t += Time.fixedDeltaTime * speed;

            // wait for next update
            yield return new WaitForFixedUpdate();
        }

        // record as stopped
        moving = false;
    }

}
