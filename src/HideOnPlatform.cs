using System.Collections.Generic;
using UnityEngine;

public class HideOnPlatform : MonoBehaviour {

    [SerializeField]
    protected bool hideOnAndroid, hideOnIOS, hideOnWindows, hideOnOSX, hideOnLinux, hideOnWebGL,hideOnFacebook, hideOn3DS = false;

    [SerializeField]
    protected bool checkOnAwake = true,checkOnEnable = true;

    [SerializeField]
    [Tooltip("Use for objects that behave like children of this object but aren't actually its children")]
    protected List<GameObject> alsoHide = new List<GameObject>();

    private void Awake()
    {
        if (checkOnAwake)
        {
            checkNeedToHide();
        }
    }

    private void OnEnable()
    {
        if (checkOnEnable)
        {
            checkNeedToHide();
        }
    }

    private void checkNeedToHide()
    {
        #if UNITY_ANDROID
        if (hideOnAndroid)
        {
            hide();
        }
        #endif
    }

    private void hide()
    {
        gameObject.SetActive(false);
        foreach (GameObject g in alsoHide)
        {
            g.SetActive(false);
        }
    }
}
