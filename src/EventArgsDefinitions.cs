/*
 * Declares concrete serializable subclasses of the generic UnityEvent, so events with typed
 * arguments can be fields that the Unity Inspector shows and lets listeners be wired to. Each
 * class only fixes the argument types.
 */
using UnityEngine;
using UnityEngine.Events;


/// <summary>
/// EventArgs Definitions make it easier to define and edit Custom-Parameter Unity Events 
/// </summary>

#region PrimitiveTypes
[System.Serializable]
public class StringEvent : UnityEvent<string> { }

[System.Serializable]
public class ShortEvent : UnityEvent<short> { }

[System.Serializable]
public class IntEvent : UnityEvent<int> { }

/// <summary>
/// Listeners receive the two int arguments in the order they were given to Invoke.
/// </summary>
[System.Serializable]
public class IntPairEvent : UnityEvent<int,int> { }

[System.Serializable]
public class UintEvent : UnityEvent<uint> { }

[System.Serializable]
public class FloatEvent : UnityEvent<float> { }

[System.Serializable]
public class BoolEvent : UnityEvent<bool> { }
#endregion

#region CommonUnityStructs
[System.Serializable]
public class Vector2Event : UnityEvent<Vector2> { }

[System.Serializable]
public class Vector3Event : UnityEvent<Vector3> { }

[System.Serializable]
public class QuaternionEvent : UnityEvent<Quaternion> { }

[System.Serializable]
public class GameObjectEvent : UnityEvent<GameObject> { }

[System.Serializable]
public class ColliderEvent : UnityEvent<Collider> { }

[System.Serializable]
public class Collider2DEvent : UnityEvent<Collider2D> { }
#endregion
