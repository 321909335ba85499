// Stand-in for Unity's player loop: scene loading, Awake/OnEnable/Start/Update/OnDisable called by
// reflection, coroutines, Invoke timers and game time, stepped one frame at a time by the host program.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Host
    {
        internal class PendingInvoke { public MonoBehaviour target; public string method; public double at; }

        /// <summary>Game time kept in double, so waits over long runs end on the frame they are due.</summary>
        internal static double clock;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<PendingInvoke> invokes = new List<PendingInvoke>();
        internal static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        internal static bool building;
        internal static string pendingScene;

        /// <summary>Set by Application.Quit: the host program ends its loop.</summary>
        public static bool QuitRequested;
        /// <summary>Every exception thrown by a script, logged as Unity does, and the frame goes on.</summary>
        public static readonly List<Exception> Errors = new List<Exception>();
        public static int FrameCount;

        /// <summary>Drops every object, scene, timer and setting (tests).</summary>
        public static void Reset()
        {
            foreach (GameObject go in objects.Where(o => o.activeInHierarchy).ToList())
                foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>()) Deactivate(b);
            objects.Clear(); invokes.Clear(); scenes.Clear(); Errors.Clear();
            pendingScene = null; QuitRequested = false; FrameCount = 0;
            clock = 0; Time.deltaTime = 0f;
            Input.Clear();
            Application.targetFrameRate = -1;
            Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
            Social.Active = null;
        }

        internal static void LoadNow(string sceneName)
        {
            foreach (GameObject go in objects.ToList())
            {
                if (go.transform.root.gameObject.keepOnLoad) continue;
                // Objects of the old scene get OnDisable but no OnDestroy, which Unity also sends
                // to objects it unloads with a scene.
                if (go.activeInHierarchy)
                    foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>()) Deactivate(b);
                go.destroyed = true;
                objects.Remove(go);
            }
            invokes.RemoveAll(i => i.target.gameObject.destroyed);
            int first = objects.Count;
            building = true;
            // A name never registered in scenes throws KeyNotFoundException after the old scene's
            // objects are already removed. Unity logs an error for a scene it can't load and keeps
            // the current one.
            try { scenes[sceneName](); }
            finally { building = false; }
            foreach (GameObject go in objects.Skip(first).ToList())
                if (go.activeInHierarchy)
                    foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().ToList()) Activate(b);
        }

        /// <summary>Runs one frame of dt seconds of game time.</summary>
        public static void Frame(float dt)
        {
            if (pendingScene != null)
            {
                string name = pendingScene;
                pendingScene = null;
                LoadNow(name);
            }
            FrameCount++;
            Time.deltaTime = dt;
            clock += dt;
            foreach (MonoBehaviour b in Live().Where(b => b.startPending).ToList()) RunStart(b);
            foreach (MonoBehaviour b in Live().ToList())
                if (b.started && b.enabled && b.gameObject.activeInHierarchy) Call(b, "Update");
            foreach (MonoBehaviour b in Live().Where(b => b.coroutines.Count > 0).ToList())
                foreach (Coroutine c in b.coroutines.ToList())
                    if (!c.done && c.lastFrame != FrameCount && Ready(c)) Advance(c);
            foreach (PendingInvoke i in invokes.Where(i => i.at <= clock + 1e-6).ToList())
            {
                invokes.Remove(i);
                if (!i.target.gameObject.destroyed) Call(i.target, i.method);
            }
            Input.Clear();
        }

        static IEnumerable<MonoBehaviour> Live()
        {
            return objects.Where(o => !o.destroyed).SelectMany(o => o.components.OfType<MonoBehaviour>());
        }

        internal static void Activate(MonoBehaviour b)
        {
            if (!b.awoken)
            {
                b.awoken = true;
                Call(b, "Awake");
                if (!b.gameObject.activeInHierarchy) return;
            }
            if (b.enabled) Enable(b);
        }

        internal static void Enable(MonoBehaviour b)
        {
            Call(b, "OnEnable");
            if (!b.started) b.startPending = true;
        }

        internal static void Deactivate(MonoBehaviour b)
        {
            if (b.awoken && b.enabled) Call(b, "OnDisable");
            foreach (Coroutine c in b.coroutines.ToList()) Stop(c);
        }

        static void RunStart(MonoBehaviour b)
        {
            b.startPending = false;
            if (b.started || !b.enabled || !b.gameObject.activeInHierarchy) return;
            b.started = true;
            object result = Call(b, "Start");
            if (result is IEnumerator routine) b.StartCoroutine(routine);
        }

        internal static MethodInfo FindMethod(Type type, string name)
        {
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (m != null) return m;
            }
            return null;
        }

        /// <summary>Calls a message method found by name, logging what it throws as Unity does.</summary>
        internal static object Call(MonoBehaviour b, string name)
        {
            MethodInfo method = FindMethod(b.GetType(), name);
            if (method == null) return null;
            try { return method.Invoke(b, null); }
            catch (TargetInvocationException e) { Report(e.InnerException); }
            return null;
        }

        internal static void Report(Exception e)
        {
            Errors.Add(e);
            Debug.LogError(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
        }

        static bool Ready(Coroutine c)
        {
            switch (c.waitingOn)
            {
                case WaitForSeconds _: return clock + 1e-6 >= c.resumeAt;
                case Coroutine inner: return inner.done;
                case CustomYieldInstruction custom: return !custom.keepWaiting;
                default: return true;
            }
        }

        /// <summary>Runs a coroutine up to its next yield; nested enumerators run in place.</summary>
        internal static void Advance(Coroutine c)
        {
            c.waitingOn = null;
            c.lastFrame = FrameCount;
            while (c.stack.Count > 0 && !c.done)
            {
                IEnumerator top = c.stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { Report(e); Stop(c); return; }
                if (c.done) return;
                if (!more) { c.stack.Pop(); continue; }
                object current = top.Current;
                if (current is IEnumerator nested) { c.stack.Push(nested); continue; }
                if (current is WaitForSeconds wait) c.resumeAt = clock + wait.seconds;
                c.waitingOn = current;
                return;
            }
            Stop(c);
        }

        internal static void Stop(Coroutine c)
        {
            c.done = true;
            c.owner.coroutines.Remove(c);
        }
    }
}
