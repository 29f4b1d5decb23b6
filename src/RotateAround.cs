using UnityEngine;


/// <summary>
/// Circles center at radius distance. With speed 1, one lap takes 2π seconds (about 6.28).
/// </summary>
public class RotateAround : MonoBehaviour, IHaveCenter 
{
    
	[SerializeField]
    public float			timeOffset = 0.0f;
	
    [SerializeField]
    private float			speed = 1.0f;
	
    [SerializeField]
    public float			distance = 1.0f;
    
    [SerializeField]
    public Vector3			center = Vector3.zero;
    
    [SerializeField]
    public Axis		        axis = Axis.Y;
	
	public bool				useFixedUpdate = true;
	
	public bool				faceForward = false;
	
	
	// accessors
	
	public Vector3 Center
	{
		get
		{
			return center;
		}
		set
		{
			center = value;
		}
	}
	
	
	// methods
	
	void Update() 
	{
		if ( !useFixedUpdate )
		{
			updatePosition( Time.time, Time.deltaTime );
		}
	}
	
	void FixedUpdate()
	{
		if ( useFixedUpdate )
		{
			updatePosition( Time.fixedTime, Time.fixedDeltaTime );
		}
	}
	
	private void updatePosition( float time, float delta )
	{
        // calculate new position
        transform.position = calculatePosition( time );

		// if set to face forward, look at next position segment
		if ( faceForward )
		{
			// Faces the point one step ahead, so the object looks along its direction of travel.
			transform.LookAt( calculatePosition( time + delta ), transform.up );
		}
		

	}
	
	/// <summary>
	/// The angle is in radians: (time + timeOffset) * speed. A timeOffset of π puts two objects on
	/// opposite sides.
	/// </summary>
	private Vector3 calculatePosition( float time )
	{
        // get time adjusted for offset and speed
        float adjustedTime = (time + timeOffset) * speed;

        // calculate target positions on different axis
        float x = Mathf.Cos( adjustedTime ) * distance; 
        float y = Mathf.Sin( adjustedTime ) * distance;

        // initial position if set to face center
        Vector3 newPosition = center;

        // face the x and z axis
        if ( axis == Axis.X )
        {
            newPosition.y += y;
            newPosition.z += x;
        }

        // face the x and y axis
        else if ( axis == Axis.Y )
        {
            newPosition.x += x;
            newPosition.z += y;
        }

        // face the y and z axis
        else
        {
            newPosition.x += x;
            newPosition.y += y;
        }

        return newPosition;
	}
	
}
