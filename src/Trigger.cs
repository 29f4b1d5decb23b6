using System.Collections.Generic;
using UnityEngine;

[RequireComponent(typeof(Collider))]
/// <summary>
/// Base class for triggers with behavior that can modify the state of an object or system
/// </summary>
public class Trigger : MonoBehaviour {

    protected HashSet<string> ignoreTagsHash;

    [SerializeField]
    [Tooltip("Objects with any of these tags will not be affected by the trigger")]
    private List<string> ignoreTags = new List<string>();

    /// <summary>
    /// Filled only from code; it is not serialized.
    /// </summary>
    protected HashSet<GameObject> ignoreObjects = new HashSet<GameObject>();

    private void Awake()
    {
        // The serialized list joins the set here, keeping tags added from code; subclasses read
        // ignoreTagsHash directly and would hit null if they ran before this Awake.
        IgnoreTags.UnionWith(ignoreTags);
    }

    public HashSet<string> IgnoreTags
    {
        get
        {
            // Created lazily so tags can be added from code before Awake has run.
            if (ignoreTagsHash == null)
            {
                ignoreTagsHash = new HashSet<string>();
            }
            return ignoreTagsHash;
        }
    }

    public HashSet<GameObject> IgnoreObjects
    {
        get
        {
            return ignoreObjects;
        }
    }
}
