// Stand-in for the Unity engine: renders nothing.
namespace UnityEngine
{
    public class Camera : Behaviour
    {
    }
}
