//Because print is not defined in Unity anymore

using UnityEngine;

namespace Assets.HopliteHero.Scripts.System.Logging
{
    /// <summary>
    /// Sends both overloads straight to Unity's console.
    /// </summary>
    public class ConsoleLogger : ILogger
    {
        public void log(string message)
        {
            Debug.Log(message);
        }

        public void log(object obj)
        {
            Debug.Log(obj);
        }
    }
}
