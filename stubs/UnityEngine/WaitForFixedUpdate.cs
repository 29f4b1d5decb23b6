// Stand-in for the Unity engine: resumes a coroutine after the next FixedUpdate phase.
namespace UnityEngine
{
    public sealed class WaitForFixedUpdate : YieldInstruction
    {
    }
}
