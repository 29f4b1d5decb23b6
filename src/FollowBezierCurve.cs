/*
 * Declares a component that can be attached to game objects but defines no members or behaviour.
 */
using UnityEngine;

public class FollowBezierCurve : MonoBehaviour 
{
	
}
