// Stand-in for the Unity engine (UnityEngine): the player loop, Time, coroutines and the engine messages
// (Awake, OnEnable, Start, Update, OnGUI, OnDisable, OnDestroy), called by name through reflection as Unity does.
// EngineLoop is the host's entry point (stand-in only): the example and the tests call Frame(deltaTime).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class EngineLoop
    {
        internal static readonly List<GameObject> s_gameObjects = new List<GameObject>();
        internal static readonly List<Object> s_destroyQueue = new List<Object>();
        internal static readonly List<Coroutine> s_coroutines = new List<Coroutine>();
        private static readonly object s_lock = new object();
        private static List<Action> s_mainQueue = new List<Action>();
        private static readonly Dictionary<string, MethodInfo> s_methods = new Dictionary<string, MethodInfo>();

        /// <summary>Queues an action, from any thread, for the start of the next frame.</summary>
        public static void RunOnMainThread(Action action)
        {
            lock (s_lock) s_mainQueue.Add(action);
        }

        /// <summary>Runs one frame of the player loop.</summary>
        public static void Frame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            Time.realtimeSinceStartup += deltaTime;
            Time.frameCount++;

            List<Action> queued;
            lock (s_lock) { queued = s_mainQueue; s_mainQueue = new List<Action>(); }
            foreach (var action in queued)
            {
                try { action(); }
                catch (Exception e) { Debug.LogException(e); }
            }

            var behaviours = LiveBehaviours();
            foreach (var b in behaviours)
            {
                if (b.started || !b.isActiveAndEnabled) continue;
                b.started = true;
                Send(b, "Start");
            }
            foreach (var b in behaviours)
                if (b.started && !b.destroyed && b.isActiveAndEnabled) Send(b, "Update");

            foreach (var co in s_coroutines.ToArray())
                if (co.lastStepFrame != Time.frameCount) co.Step();
            s_coroutines.RemoveAll(c => c.finished);

            GUI.drawnLabels.Clear();
            foreach (var b in LiveBehaviours())
                if (b.isActiveAndEnabled) Send(b, "OnGUI");
            Event.current = new Event();

            var dead = s_destroyQueue.ToArray();
            s_destroyQueue.Clear();
            foreach (var obj in dead) Object.DestroyImmediate(obj);
        }

        /// <summary>Destroys every GameObject and clears the queue, coroutines, time, logger and render records.</summary>
        public static void Reset()
        {
            foreach (var go in s_gameObjects.ToArray()) go.DestroyNow();
            s_gameObjects.Clear();
            s_destroyQueue.Clear();
            s_coroutines.Clear();
            lock (s_lock) s_mainQueue.Clear();
            Time.deltaTime = Time.realtimeSinceStartup = 0;
            Time.frameCount = 0;
            Debug.unityLogger.logHandler = Debug.s_defaultHandler;
            Event.current = new Event();
            GUI.drawnLabels.Clear();
            Graphics.blits.Clear();
            RenderTexture.liveTemporaryCount = 0;
        }

        private static List<MonoBehaviour> LiveBehaviours()
        {
            var list = new List<MonoBehaviour>();
            foreach (var go in s_gameObjects.ToArray())
                if (go.activeInHierarchy)
                    foreach (var c in go.m_components)
                        if (c is MonoBehaviour mb) list.Add(mb);
            return list;
        }

        internal static void StopCoroutines(MonoBehaviour owner, IEnumerator routine)
        {
            foreach (var co in s_coroutines)
                if (co.owner == owner && (routine == null || co.routine == routine)) co.Stop();
        }

        /// <summary>Finds a method by name on the type or its bases, whatever its access level (-1: any parameter count).</summary>
        internal static MethodInfo FindMethod(Type type, string name, int paramCount)
        {
            string key = type.AssemblyQualifiedName + ":" + name + ":" + paramCount;
            MethodInfo found;
            if (s_methods.TryGetValue(key, out found)) return found;
            for (var t = type; t != null && found == null; t = t.BaseType)
                foreach (var m in t.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                    if (m.Name == name && (paramCount < 0 || m.GetParameters().Length == paramCount)) { found = m; break; }
            s_methods[key] = found;
            return found;
        }

        /// <summary>Sends an engine message; like Unity, an exception in it is logged and the loop goes on.</summary>
        internal static void Send(Component target, string message, params object[] args)
        {
            var m = FindMethod(target.GetType(), message, args.Length);
            if (m != null) Invoke(target, m, args.Length == 0 ? null : args);
        }

        internal static void Invoke(object target, MethodInfo m, object[] args)
        {
            try { m.Invoke(target, args); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float realtimeSinceStartup { get; internal set; }
        public static int frameCount { get; internal set; }
    }

    public class YieldInstruction
    {
    }

    /// <summary>
    /// A running coroutine. Yielding an IEnumerator runs it to its end first; an AsyncOperation waits for isDone;
    /// a Coroutine waits for it to finish; anything else waits one frame.
    /// </summary>
    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour owner;
        internal readonly IEnumerator routine;
        private readonly Stack<IEnumerator> _stack = new Stack<IEnumerator>();
        private object _wait;
        internal bool finished;
        internal int lastStepFrame;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            this.routine = routine;
            _stack.Push(routine);
        }

        internal void Stop() { finished = true; }

        internal void Step()
        {
            lastStepFrame = Time.frameCount;
            if (finished) return;
            if (_wait is AsyncOperation ao && !ao.isDone) return;
            if (_wait is Coroutine co && !co.finished) return;
            _wait = null;
            while (!finished)
            {
                var top = _stack.Peek();
                bool moved;
                try { moved = top.MoveNext(); }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    finished = true;
                    return;
                }
                if (finished) return;
                if (!moved)
                {
                    _stack.Pop();
                    if (_stack.Count == 0) finished = true;
                    continue;
                }
                if (top.Current is IEnumerator nested)
                {
                    _stack.Push(nested);
                    continue;
                }
                _wait = top.Current;
                return;
            }
        }
    }
}
