/*
 * Reports true when the screen's height is more than twice its width. For example, 2436/1125 is
 * about 2.17, while landscape ratios fall below 1.
 */
using UnityEngine;

static class Platform
{
    public static bool IsIPhoneX
    {
        get {
            bool answer = false;
            float r = (float)Screen.height / (float)Screen.width;
            if (r > 2f)
            {
                answer = true;
            }
            return answer;
        }
    }
}
