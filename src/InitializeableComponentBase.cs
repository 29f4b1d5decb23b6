/*
 * Runs a subclass's init hook once per component, either from Awake or from an earlier explicit
 * Initialize call, whichever comes first.
 */
using UnityEngine;

public class InitializeableComponentBase : MonoBehaviour
{
    private bool isInitialized = false;

    protected virtual void Awake()
    {
        Initialize();
    }

    public void Initialize()
    {
        if (isInitialized)
        {
            return;
        }

        init();
        isInitialized = true;
    }

    protected virtual void init()
    {

    }

    public bool IsInitialized
    {
        get { return isInitialized; }
    }
}
