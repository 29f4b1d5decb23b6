using UnityEngine;
using System.Collections.Generic;


/// <summary>
/// Moves along path using four neighbouring points per segment, advancing index each time t passes
/// 1.
/// </summary>
public class FollowPath : MonoBehaviour 
{
	
    // speed multiplier
    [SerializeField]
    private float						speedMultiplier = 0.8f;
	
    // points to follow
    private List< Transform >			path; 
		
	// index of current point
    [SerializeField]
    private int							minIndex = 0;
	/// <summary>
	/// Checked against MinIndex and MaxIndex in Start and by every index-related setter.
	/// </summary>
	private int							index;
	
    [SerializeField]
	private int							maxIndex = 1;
	
	// whether to loop through path
    [SerializeField]
    private bool                        loop = false;
	
	
	
    // progress between two points
    private float						t = 0.0f;
	
	// movement flag
	private bool						hasStarted = false;
	
	
	// accessors
	public int MinIndex 
	{
		get
		{
			return minIndex;
		}
		set
		{
			minIndex = value;
			
			// if index fails validation, reassign to something workable
			validateIndex();
		}
	}
	
	public int MaxIndex 
	{
		get
		{
			return maxIndex;
		}
		set
		{
			maxIndex = value;
			
			// if index fails validation, reassign to something workable
			validateIndex();
		}
	}
	
	public int Index
	{
		get
		{
			return index;
		}
		set
		{
			index = value;
			
			// if index fails validation, reassign to something workable
			validateIndex();
		}
	}
	
	public float SpeedMultiplier
	{
		get
		{
			return speedMultiplier;
		}
		set
		{
			speedMultiplier = value;
		}
	}
	
	public List< Transform > Path
	{
		get
		{
			return path;
		}
		set
		{
			path = value;
		}
	}
	
	public bool Loop
	{
		get { return loop; }
		set { loop = value; }
	}
	
	
	// methods
	
	void Start()
	{
		validateIndex();
	}
	
	private void validateIndex()
	{
		
		if ( index < MinIndex || index > MaxIndex )
		{
			index = MinIndex;
		}
		
	}
	
    
    void Update () 
    {
        // no path to follow
        if ( path == null )
        {
            return;
        }

		// run once
		if ( !hasStarted )
		{		
        	// ensure enabled, move to start position
        	gameObject.SetActive( false );
			// Placing the object at the start while it is inactive avoids showing a frame at its
			// old position.
			move();
        	gameObject.SetActive( true );
			
			hasStarted = true;
		}
		

        // increment progress
        t = t + Time.deltaTime * speedMultiplier; 

        // move along curve
        move();


        // next region
        if ( t >= 1.0f )
        {
            // finish phase
            t -= 1.0f;
            // Leftover t carries into the next segment so speed stays even across points.
            ++index;

            // validate index, reset if beyond the max
            if ( index > maxIndex )
            {
                // reset to beginning
                t = 0f;
                // On wrap-around, t is zeroed instead of carried, so the path restarts exactly at
                // minIndex.
                index = minIndex;

                // if not looping, deactive immediately after moving
                if ( !loop )
                {
                    gameObject.SetActive( false );
                }

                // update position one final time
                move();

                // if not looping, set back to active
                if ( !loop )
                {
                    gameObject.SetActive( true );
                }
	        }

        }
    }
	
	private void move()
	{
        // The segment from p1 to p2 is drawn using p0 and p3 as neighbours, so index - 1 and index
        // + 2 must resolve in getPosition.
        Vector2 p0 = getPosition( index - 1 );
        Vector2 p1 = getPosition( index );
        Vector2 p2 = getPosition( index + 1 );
        Vector2 p3 = getPosition( index + 2 );
        transform.position = SplineCurve.GetPoint( p0, p1, p2, p3, t );
	}
	
	private Vector2 getPosition( int index )
	{
		Transform point = null;
        if ( index < 0 )
        {
            if ( loop )
            {
                // Wrapping adds or subtracts Count only once. With 4 points, -1 maps to 3 and 5
                // maps to 1; indexes two or more laps out of range still fail.
                point = path[ path.Count + index ];
            }
            else
            {
                point = path[ 0 ];
            }
        }
        else if ( index >= path.Count )
        {
            if ( loop )
            {
                point = path[ index - path.Count ];
            }
            else
            {
                point = path.GetLast();
            }
        }
        else
        {
            point = path[ index ];
        }
	
        // transform is null
        if ( point == null )
        {
            // A destroyed or missing point hides the object and yields the origin.
            gameObject.SetActive( false );
            return Vector2.zero;
        }
        else
        {
            return point.position;
        }
	}
	
}
