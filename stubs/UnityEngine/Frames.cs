// Stand-in for the engine's player loop: MonoBehaviour messages called by name, coroutines and
// Invoke on simulated time, and the frame (Start, FixedUpdate, Update, coroutines, LateUpdate).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace StandIn
{
    internal static class Messages
    {
        private static readonly Dictionary<(Type, string, int), MethodInfo> cache = new Dictionary<(Type, string, int), MethodInfo>();

        internal static MethodInfo Find(Type type, string name, int args)
        {
            if (cache.TryGetValue((type, name, args), out MethodInfo m)) return m;
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .Where(x => x.Name == name && !x.IsGenericMethodDefinition && x.GetParameters().Length <= args)
                    .OrderByDescending(x => x.GetParameters().Length).FirstOrDefault();
                if (m != null) break;
            }
            cache[(type, name, args)] = m;
            return m;
        }

        /// <summary>Calls a message; an exception is reported and the frame goes on, as in Unity.</summary>
        internal static bool Call(MonoBehaviour target, string name, params object[] args)
        {
            MethodInfo m = Find(target.GetType(), name, args.Length);
            if (m == null) return false;
            Invoke(target, m, args);
            return true;
        }

        internal static void Invoke(MonoBehaviour target, MethodInfo m, object[] args)
        {
            try
            {
                object r = m.Invoke(target, args.Take(m.GetParameters().Length).ToArray());
                if (r is IEnumerator e && target.gameObject.activeInHierarchy) target.StartCoroutine(e);
            }
            catch (TargetInvocationException ex)
            {
                Engine.Report(ex.InnerException);
            }
        }

        internal static void Send(GameObject go, string name, object value, bool require)
        {
            bool found = false;
            foreach (Component c in go.components.ToList())
                if (c is MonoBehaviour mb && !c.destroyed)
                    found |= value == null ? Call(mb, name) : Call(mb, name, value);
            if (!found && require) Debug.LogError("SendMessage " + name + " has no receiver!");
        }
    }

    internal static class Frames
    {
        internal static readonly List<MonoBehaviour> toStart = new List<MonoBehaviour>();
        private static readonly List<Coroutine> running = new List<Coroutine>();
        private static readonly List<Invocation> invokes = new List<Invocation>();

        private sealed class Invocation
        {
            internal MonoBehaviour target;
            internal string method;
            internal double at;
            internal float repeat;
        }

        // ---- coroutines ----

        internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine, string method)
        {
            if (routine == null) return null;
            if (!owner.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                return null;
            }
            var c = new Coroutine { owner = owner, routine = routine, method = method };
            c.stack.Push(routine);
            running.Add(c);
            Step(c);
            return c;
        }

        private static void Step(Coroutine c)
        {
            while (!c.done)
            {
                IEnumerator top = c.stack.Peek();
                bool more;
                try
                {
                    more = top.MoveNext();
                }
                catch (Exception ex)
                {
                    Engine.Report(ex);
                    Finish(c);
                    return;
                }
                if (c.done) return;
                if (!more)
                {
                    c.stack.Pop();
                    if (c.stack.Count == 0) { Finish(c); return; }
                    continue;
                }
                object y = top.Current;
                if (y is IEnumerator nested) { c.stack.Push(nested); continue; }
                c.wait = y;
                c.resumeAt = y is WaitForSeconds w ? Time.now + w.seconds : 0;
                c.waitFrame = Engine.FrameCount;
                return;
            }
        }

        private static void Finish(Coroutine c)
        {
            c.done = true;
            running.Remove(c);
        }

        private static bool Ready(Coroutine c, bool endOfFrame)
        {
            object y = c.wait;
            if (y is WaitForEndOfFrame) return endOfFrame;
            if (endOfFrame) return false;
            switch (y)
            {
                case null: return Engine.FrameCount > c.waitFrame;
                case WaitForSeconds _: return Time.now >= c.resumeAt - 1e-5;
                case Coroutine other: return other.done;
                case CustomYieldInstruction custom: return !custom.keepWaiting;
                case AsyncOperation op: return op.isDone;
                default: return Engine.FrameCount > c.waitFrame;
            }
        }

        internal static void RunCoroutines(bool endOfFrame)
        {
            foreach (Coroutine c in running.ToList())
                if (!c.done && !c.owner.destroyed && Ready(c, endOfFrame)) Step(c);
        }

        internal static void Stop(MonoBehaviour owner, Func<Coroutine, bool> which)
        {
            foreach (Coroutine c in running.Where(c => c.owner == (object)owner && which(c)).ToList()) Finish(c);
        }

        internal static void StopAll(MonoBehaviour owner) => Stop(owner, c => true);

        // ---- Invoke ----

        internal static void AddInvoke(MonoBehaviour target, string method, float delay, float repeat) =>
            invokes.Add(new Invocation { target = target, method = method, at = Time.now + delay, repeat = repeat });

        internal static void CancelInvokes(MonoBehaviour target, string method = null) =>
            invokes.RemoveAll(i => i.target == (object)target && (method == null || i.method == method));

        private static void RunInvokes()
        {
            foreach (Invocation i in invokes.Where(i => i.at <= Time.now + 1e-5).ToList())
            {
                if (i.repeat > 0) i.at += i.repeat;
                else invokes.Remove(i);
                if (i.target.destroyed) { invokes.Remove(i); continue; }
                if (!Messages.Call(i.target, i.method))
                    Debug.LogError("Trying to Invoke method: " + i.target.GetType().Name + "." + i.method + " couldn't be called.");
            }
        }

        // ---- the frame ----

        /// <summary>Every awoken behaviour that has a per-frame message, in the order it woke.</summary>
        internal static readonly List<MonoBehaviour> awake = new List<MonoBehaviour>();

        private static readonly string[] perFrame = { "FixedUpdate", "Update", "LateUpdate" };

        internal static void Woke(MonoBehaviour b)
        {
            if (Messages.Find(b.GetType(), "Start", 0) != null) toStart.Add(b);
            else b.started = true;
            if (perFrame.Any(m => Messages.Find(b.GetType(), m, 0) != null)) awake.Add(b);
        }

        /// <summary>The behaviours that take this message now: enabled, on an active object, and declaring it.</summary>
        private static List<MonoBehaviour> Live(string message)
        {
            awake.RemoveAll(b => b.destroyed);
            return awake.Where(b => b.isEnabled && b.started && Messages.Find(b.GetType(), message, 0) != null && b.gameObject.activeInHierarchy).ToList();
        }

        internal static void RunStarts()
        {
            while (toStart.Count > 0)
            {
                List<MonoBehaviour> now = toStart.Where(b => b.destroyed || (b.isEnabled && b.gameObject.activeInHierarchy)).ToList();
                if (now.Count == 0) return;
                foreach (MonoBehaviour b in now)
                {
                    toStart.Remove(b);
                    if (b.destroyed || b.started) continue;
                    b.started = true;
                    Messages.Call(b, "Start");
                }
            }
        }

        internal static void Frame(Action uiEvent)
        {
            Time.Advance();
            Input.BeginFrame();
            RunStarts();
            uiEvent?.Invoke();
            // FixedUpdate is called exactly once per frame in this stub, unlike Unity, which calls
            // it zero or more times per frame to keep its fixed timestep.
            foreach (MonoBehaviour b in Live("FixedUpdate")) if (!b.destroyed) Messages.Call(b, "FixedUpdate");
            foreach (MonoBehaviour b in Live("Update")) if (!b.destroyed) Messages.Call(b, "Update");
            RunCoroutines(false);
            RunInvokes();
            foreach (MonoBehaviour b in Live("LateUpdate")) if (!b.destroyed) Messages.Call(b, "LateUpdate");
            RunCoroutines(true);
            Scene.DestroyDue();
            Input.EndFrame();
        }

        internal static void Clear()
        {
            awake.Clear();
            toStart.Clear();
            running.Clear();
            invokes.Clear();
        }
    }

    /// <summary>Hands the services' answers to the game on the next frame, as a service answers after the call has returned.</summary>
    internal sealed class PluginCallbacks : MonoBehaviour
    {
        private static PluginCallbacks host;

        internal static void Later(Action answer)
        {
            if (host == null)
            {
                host = new GameObject("PluginCallbacks").AddComponent<PluginCallbacks>();
                DontDestroyOnLoad(host.gameObject);
            }
            host.StartCoroutine(Run(answer));
        }

        private static IEnumerator Run(Action answer)
        {
            yield return null;
            answer();
        }
    }
}
