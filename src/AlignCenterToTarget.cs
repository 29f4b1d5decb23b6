using UnityEngine;


/// <summary>
/// Copies the target's position plus offset into an IHaveCenter each tick. Exactly one of Update or
/// FixedUpdate does the copy, chosen by useFixedUpdate.
/// </summary>
public class AlignCenterToTarget : MonoBehaviour
{
	/// <summary>
	/// This field is not null-checked, so it must be assigned whenever target is set.
	/// </summary>
	public IHaveCenter objectToCenter;
	
	// by default, the target transform that this object will be centered/aligned to
	public Transform target = null;

	// forces the motor to update on fixed update (otherwise it updates on normal update)
	public bool useFixedUpdate = false;
	
	// the transform offset to apply to the center
	public Vector3	offset = Vector3.zero;
	
	// updates the position of the center to the target
	void Update() 
	{
		
		if ( useFixedUpdate == false && target != null )
		{
			objectToCenter.Center = target.transform.position + offset;
		}

	}
	
	// updates the position of the center to the target
	void FixedUpdate() 
	{
		
		if ( useFixedUpdate && target != null )
		{
			objectToCenter.Center = target.transform.position + offset;
		}

	}
	
}
