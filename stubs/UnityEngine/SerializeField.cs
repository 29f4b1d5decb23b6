// Stand-in for the Unity engine: marks a field for the inspector; an attribute only.
namespace UnityEngine
{
    [System.AttributeUsage(System.AttributeTargets.Field)]
    public sealed class SerializeField : System.Attribute
    {
    }
}
