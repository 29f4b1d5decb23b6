// Stand-in for the Unity engine: a component that can be switched on and off.
namespace UnityEngine
{
    public class Behaviour : Component
    {
        private bool isEnabled = true;

        /// <summary>
        /// Switching it on or off calls OnEnable or OnDisable while its GameObject is active.
        /// </summary>
        public bool enabled
        {
            get { return isEnabled; }
            set
            {
                if (isEnabled == value)
                {
                    return;
                }
                isEnabled = value;
                if (gameObject != null && gameObject.activeSelf)
                {
                    Engine.Call(this, value ? "OnEnable" : "OnDisable");
                }
            }
        }
    }
}
