// Stand-in for Unity's engine (UnityEngine): the player loop that the host's program drives one frame at a time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Runs frames the way Unity's player does: advances Time, steps async operations, calls Start,
    /// resumes coroutines whose yield instruction is satisfied, calls Update and LateUpdate on live,
    /// active and enabled MonoBehaviours, resumes end-of-frame coroutines, then destroys what
    /// Object.Destroy asked for.
    /// </summary>
    public static class PlayerLoop
    {
        internal enum Callback
        {
            Awake,
            Start,
            Update,
            LateUpdate,
            OnEnable,
            OnDisable,
            OnDestroy,
        }

        private static readonly string[] s_CallbackNames = Enum.GetNames(typeof(Callback));
        private static readonly Dictionary<Type, MethodInfo[]> s_Callbacks = new Dictionary<Type, MethodInfo[]>();

        private static readonly List<MonoBehaviour> s_Behaviours = new List<MonoBehaviour>();
        private static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();
        private static readonly List<AsyncOperation> s_Operations = new List<AsyncOperation>();
        private static readonly List<Object> s_DestroyQueue = new List<Object>();

        private static bool s_InEndOfFrame;

        /// <summary>Set by Application.Quit: the host's program should stop running frames.</summary>
        public static bool quitRequested { get; internal set; }

        /// <summary>Runs one frame that lasts deltaTime seconds of unscaled time.</summary>
        public static void RunFrame(float deltaTime)
        {
            Time.Advance(deltaTime);

            foreach (AsyncOperation operation in s_Operations.ToArray())
            {
                if (!operation.isDone)
                {
                    operation.Step();
                }
            }
            s_Operations.RemoveAll(o => o.isDone);

            foreach (MonoBehaviour behaviour in s_Behaviours.ToArray())
            {
                if (behaviour.m_Running && !behaviour.m_Started && !behaviour.m_Destroyed)
                {
                    behaviour.m_Started = true;
                    IEnumerator routine = Call(behaviour, Callback.Start) as IEnumerator;
                    if (routine != null)
                    {
                        behaviour.StartCoroutine(routine);
                    }
                }
            }

            // Waiting coroutines resume here, before Update; in Unity, those yielding null or
            // WaitForSeconds resume after every Update call and before LateUpdate.
            ResumeCoroutines();

            // Only Update and LateUpdate run each frame; unlike Unity, this loop never calls
            // FixedUpdate.
            CallOnRunning(Callback.Update);
            CallOnRunning(Callback.LateUpdate);

            s_InEndOfFrame = true;
            try
            {
                ResumeCoroutines();
            }
            finally
            {
                s_InEndOfFrame = false;
            }

            // Queued destroys run after the end-of-frame coroutines here; Unity destroys before
            // rendering, so its WaitForEndOfFrame coroutines already find those objects gone.
            for (int i = 0; i < s_DestroyQueue.Count; i++)
            {
                Object.DestroyNow(s_DestroyQueue[i]);
            }
            s_DestroyQueue.Clear();
            s_Behaviours.RemoveAll(b => b.m_Destroyed);
            s_Coroutines.RemoveAll(c => c.done);
        }

        private static void CallOnRunning(Callback callback)
        {
            foreach (MonoBehaviour behaviour in s_Behaviours.ToArray())
            {
                if (behaviour.m_Running && behaviour.m_Started && !behaviour.m_Destroyed)
                {
                    Call(behaviour, callback);
                }
            }
        }

        // ---- behaviours ----

        internal static void Register(MonoBehaviour behaviour)
        {
            s_Behaviours.Add(behaviour);
        }

        /// <summary>Calls the callback if the behaviour's class declares it; an exception is logged, as Unity does.</summary>
        internal static object Call(MonoBehaviour behaviour, Callback callback)
        {
            MethodInfo method = CallbacksOf(behaviour.GetType())[(int)callback];
            if (method == null)
            {
                return null;
            }
            try
            {
                return method.Invoke(behaviour, null);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException ?? e);
                return null;
            }
        }

        private static MethodInfo[] CallbacksOf(Type type)
        {
            MethodInfo[] methods;
            if (s_Callbacks.TryGetValue(type, out methods))
            {
                return methods;
            }
            methods = new MethodInfo[s_CallbackNames.Length];
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            for (int i = 0; i < methods.Length; i++)
            {
                for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                {
                    MethodInfo method = t.GetMethod(s_CallbackNames[i], flags, null, Type.EmptyTypes, null);
                    if (method != null)
                    {
                        methods[i] = method;
                        break;
                    }
                }
            }
            s_Callbacks[type] = methods;
            return methods;
        }

        internal static void QueueDestroy(Object obj)
        {
            if (!s_DestroyQueue.Contains(obj))
            {
                s_DestroyQueue.Add(obj);
            }
        }

        // ---- async operations ----

        internal static void AddOperation(AsyncOperation operation)
        {
            s_Operations.Add(operation);
        }

        // ---- coroutines ----

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Coroutine coroutine = new Coroutine(owner, routine);
            s_Coroutines.Add(coroutine);
            Advance(coroutine);
            return coroutine;
        }

        /// <summary>Stops the owner's coroutines: the one running routine, the given one, or all.</summary>
        internal static void StopCoroutines(MonoBehaviour owner, IEnumerator routine, Coroutine coroutine)
        {
            foreach (Coroutine c in s_Coroutines)
            {
                if (c.done || c.owner != owner)
                {
                    continue;
                }
                if (coroutine != null && c != coroutine)
                {
                    continue;
                }
                if (routine != null && c.routine != routine)
                {
                    continue;
                }
                c.done = true;
            }
        }

        private static void ResumeCoroutines()
        {
            foreach (Coroutine coroutine in s_Coroutines.ToArray())
            {
                if (!coroutine.done && IsReady(coroutine))
                {
                    Advance(coroutine);
                }
            }
        }

        private static bool IsReady(Coroutine c)
        {
            object wait = c.waitFor;
            if (wait is WaitForEndOfFrame)
            {
                return s_InEndOfFrame && Time.frameCount >= c.endOfFrameTarget;
            }
            if (s_InEndOfFrame || Time.frameCount <= c.yieldFrame)
            {
                return false;
            }
            if (wait is WaitForSeconds)
            {
                return Time.time >= c.resumeTime;
            }
            Coroutine other = wait as Coroutine;
            if (other != null)
            {
                return other.done;
            }
            AsyncOperation operation = wait as AsyncOperation;
            if (operation != null)
            {
                return operation.isDone;
            }
            CustomYieldInstruction custom = wait as CustomYieldInstruction;
            if (custom != null)
            {
                return !custom.keepWaiting;
            }
            return true;
        }

        /// <summary>Runs the coroutine's innermost routine up to its next yield and records what it waits for.</summary>
        private static void Advance(Coroutine c)
        {
            while (!c.done)
            {
                IEnumerator top = c.stack[c.stack.Count - 1];
                bool moved;
                try
                {
                    moved = top.MoveNext();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    c.done = true;
                    return;
                }
                if (c.done)
                {
                    return;
                }
                if (!moved)
                {
                    c.stack.RemoveAt(c.stack.Count - 1);
                    if (c.stack.Count == 0)
                    {
                        c.done = true;
                        return;
                    }
                    continue;
                }
                object current = top.Current;
                IEnumerator nested = current as IEnumerator;
                if (nested != null && !(current is CustomYieldInstruction))
                {
                    // A yielded routine runs at once as part of this coroutine; this one resumes when it ends.
                    c.stack.Add(nested);
                    continue;
                }
                c.waitFor = current;
                c.yieldFrame = Time.frameCount;
                WaitForSeconds seconds = current as WaitForSeconds;
                if (seconds != null)
                {
                    c.resumeTime = Time.time + seconds.m_Seconds;
                }
                if (current is WaitForEndOfFrame)
                {
                    c.endOfFrameTarget = s_InEndOfFrame ? Time.frameCount + 1 : Time.frameCount;
                }
                return;
            }
        }
    }
}
