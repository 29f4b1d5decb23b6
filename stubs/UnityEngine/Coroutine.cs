// Stand-in for the Unity engine: a running coroutine; one that yields it waits until it ends.
using System.Collections;

namespace UnityEngine
{
    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour owner;
        private readonly IEnumerator routine;
        internal object waitingOn;
        internal float resumeAt;
        internal bool finished;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            this.routine = routine;
        }

        internal void Advance()
        {
            do
            {
                if (!routine.MoveNext())
                {
                    if (!finished)
                    {
                        Stop();
                        // a coroutine that yielded this one goes on at once
                        foreach (Coroutine waiting in Engine.coroutines.ToArray())
                        {
                            if (waiting.waitingOn == this)
                            {
                                waiting.Advance();
                            }
                        }
                    }
                    return;
                }
                // Unity resumes a coroutine on the next frame after any other yielded value, such
                // as an int, but this stub resumes one only after null, WaitForSeconds,
                // WaitForFixedUpdate or a Coroutine.
                waitingOn = routine.Current;
                WaitForSeconds wait = waitingOn as WaitForSeconds;
                if (wait != null)
                {
                    resumeAt = Time.time + wait.seconds;
                }
            }
            while (!finished && waitingOn is Coroutine && ((Coroutine)waitingOn).finished);
        }

        internal void Stop()
        {
            finished = true;
            Engine.coroutines.Remove(this);
        }
    }
}
