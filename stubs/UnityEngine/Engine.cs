// Stand-in for the Unity engine: its scene and its player loop, for a caller that plays the engine's part.
// It runs the project's components for real, but has no physics simulation, rendering, editor,
// serialization or scene files: a caller builds the scene with new GameObject and AddComponent, and
// sends physics messages (OnTriggerEnter, OnCollisionStay2D, ...) itself with SendMessage.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Unity's player loop has no public API, so this stand-in's own Step advances it.
    /// </summary>
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Object> pendingDestroys = new List<Object>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();

        /// <summary>
        /// Plays frames of Time.fixedDeltaTime each: one fixed step with FixedUpdate, then the coroutines
        /// that wait for it; then Update, then the coroutines waiting on null or a due WaitForSeconds;
        /// then the Destroys asked for. Start runs before a behaviour's first FixedUpdate or Update.
        /// </summary>
        public static void Step(int frames = 1)
        {
            for (int i = 0; i < frames; i++)
            {
                Time.deltaTime = Time.fixedDeltaTime;
                Time.time += Time.deltaTime;
                Time.fixedTime += Time.fixedDeltaTime;
                run("FixedUpdate");
                resume(c => c.waitingOn is WaitForFixedUpdate);
                run("Update");
                resume(c => c.waitingOn == null || (c.waitingOn is WaitForSeconds && Time.time >= c.resumeAt));
                Object[] destroys = pendingDestroys.ToArray();
                pendingDestroys.Clear();
                foreach (Object obj in destroys)
                {
                    destroy(obj);
                }
            }
        }

        /// <summary>
        /// Empties the scene and sets the clock back to zero.
        /// </summary>
        public static void Reset()
        {
            objects.Clear();
            pendingDestroys.Clear();
            coroutines.Clear();
            Time.time = Time.deltaTime = Time.fixedTime = 0f;
            Time.fixedDeltaTime = 0.02f;
        }

        private static void run(string method)
        {
            foreach (GameObject gameObject in objects.ToArray())
            {
                foreach (Component component in gameObject.components.ToArray())
                {
                    MonoBehaviour behaviour = component as MonoBehaviour;
                    if (behaviour == null)
                    {
                        continue;
                    }
                    if (isRunning(behaviour) && !behaviour.started)
                    {
                        behaviour.started = true;
                        Call(behaviour, "Start");
                    }
                    // Start may have switched it off
                    if (isRunning(behaviour))
                    {
                        Call(behaviour, method);
                    }
                }
            }
        }

        private static bool isRunning(MonoBehaviour behaviour)
        {
            return !behaviour.destroyed && behaviour.enabled && behaviour.gameObject.activeSelf;
        }

        private static void resume(Func<Coroutine, bool> due)
        {
            foreach (Coroutine coroutine in coroutines.ToArray())
            {
                if (!coroutine.finished && due(coroutine))
                {
                    coroutine.Advance();
                }
            }
        }

        internal static void StopCoroutines(MonoBehaviour owner)
        {
            foreach (Coroutine coroutine in coroutines.ToArray())
            {
                if (ReferenceEquals(coroutine.owner, owner))
                {
                    coroutine.Stop();
                }
            }
        }

        /// <summary>
        /// Awake once, then OnEnable if the behaviour is on and its GameObject active.
        /// </summary>
        internal static void Awaken(MonoBehaviour behaviour)
        {
            if (!behaviour.awoken)
            {
                behaviour.awoken = true;
                Call(behaviour, "Awake");
            }
            if (behaviour.enabled && behaviour.gameObject.activeSelf)
            {
                Call(behaviour, "OnEnable");
            }
        }

        private static void destroy(Object obj)
        {
            if (obj.destroyed)
            {
                return;
            }
            GameObject gameObject = obj as GameObject;
            if (gameObject != null)
            {
                foreach (Component component in gameObject.components.ToArray())
                {
                    destroy(component);
                }
                objects.Remove(gameObject);
            }
            MonoBehaviour behaviour = obj as MonoBehaviour;
            if (behaviour != null)
            {
                if (behaviour.enabled && behaviour.gameObject.activeSelf)
                {
                    Call(behaviour, "OnDisable");
                }
                if (behaviour.awoken)
                {
                    Call(behaviour, "OnDestroy");
                }
                StopCoroutines(behaviour);
            }
            if (obj is Component)
            {
                ((Component)obj).gameObject.components.Remove((Component)obj);
            }
            obj.destroyed = true;
        }

        /// <summary>
        /// Calls the method of that name and argument count, whatever its access, as Unity finds its
        /// messages; does nothing when the behaviour has none.
        /// </summary>
        internal static void Call(Component target, string method, params object[] args)
        {
            for (Type type = target.GetType(); type != typeof(Component); type = type.BaseType)
            {
                foreach (MethodInfo info in type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (info.Name == method && info.GetParameters().Length == args.Length)
                    {
                        info.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
                        return;
                    }
                }
            }
        }
    }
}
