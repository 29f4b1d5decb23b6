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
        #if UNITY_IOS
        if (hideOnIOS)
        {
            hide();
        }
        #endif
        #if UNITY_STANDALONE_WIN
        if (hideOnWindows)
        {
            hide();
        }
        #endif
        #if UNITY_STANDALONE_OSX
        if (hideOnOSX)
        {
            hide();
        }
        #endif
        #if UNITY_STANDALONE_LINUX
        if (hideOnLinux)
        {
            hide();
        }
        #endif
        #if UNITY_WEBGL
        if (hideOnWebGL)
        {
            hide();
        }
        #endif
        #if UNITY_FACEBOOK
        if (hideOnFacebook)
        {
            hide();
        }
        #endif
        #if UNITY_N3DS
        if (hideOn3DS)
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
