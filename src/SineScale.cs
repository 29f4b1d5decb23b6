using UnityEngine;


/// <summary>
/// Scales with a sine wave, so each axis swings between center - range and center + range.
/// </summary>
public class SineScale : MonoBehaviour 
{
	[SerializeField]
    private Vector3		center = new Vector3( 1.0f, 1.0f, 1.0f );
	
    [SerializeField]
    private Vector3		range = new Vector3( 0.15f, 0, 0.15f );
	
    [SerializeField]
    private float		speed = 1.0f;
	

	
	/// <summary>
	/// Reacts to updates. Scales the transform to the center plus the range, weighted by a sine wave over time.
	/// </summary>
	void Update () 
	{
		// calculate the percentage based on the speed
		float percentage = Mathf.Sin( Time.time * speed );
		
		// scale the object
		gameObject.transform.localScale = center + range * percentage;

	}
	
}
