// Stand-in for the Unity engine's player loop (the part of the engine that runs the scripts), plus
// UnityEngine.Time. Player is not a Unity type: the host program steps frames through it. Nothing renders.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static float unscaledTime { get; internal set; }
        public static float unscaledDeltaTime { get; internal set; }
        public static float realtimeSinceStartup { get; internal set; }
        public static float timeScale { get; set; } = 1f;
        public static int frameCount { get; internal set; }
    }

    public static class Player
    {
        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<Invocation> invokes = new List<Invocation>();
        static readonly List<(Object obj, float at)> destroys = new List<(Object, float)>();
        static readonly List<(string name, bool additive, AsyncOperation op)> levelLoads = new List<(string, bool, AsyncOperation)>();

        class Invocation { public MonoBehaviour owner; public string method; public float at, repeat; }

        internal static bool InFrame;

        // As in the engine, an exception left unhandled on another thread (a socket callback) is logged and the player runs on,
        // and BinaryFormatter works (PublicFunction.Clone) whichever program hosts the player.
        static Player()
        {
            System.Runtime.ExceptionServices.ExceptionHandling.SetUnhandledExceptionHandler(e => { Debug.LogException(e); return true; });
            AppContext.SetSwitch("System.Runtime.Serialization.EnableUnsafeBinaryFormatterSerialization", true);
        }

        /// <summary>Scene names in build order; a scene not listed gets the next index when loaded.</summary>
        public static readonly List<string> Levels = new List<string>();
        /// <summary>Raised while a level loads, after the old scene is cleared: the host builds the level's objects here.</summary>
        public static event Action<string> LevelLoading;
        /// <summary>Seconds a frame lasts when none is given.</summary>
        public static float FrameTime = 1f / 30f;

        internal static void Register(GameObject go) { objects.Add(go); }

        internal static GameObject[] SceneObjects()
        {
            objects.RemoveAll(o => o.destroyed);
            return objects.ToArray();
        }

        static IEnumerable<MonoBehaviour> Behaviours()
        {
            foreach (GameObject go in SceneObjects())
                foreach (Component c in go.components.ToArray())
                    if (c is MonoBehaviour mb) yield return mb;
        }

        static bool Running(MonoBehaviour mb) { return !mb.destroyed && mb.enabledFlag && mb.gameObject.activeInHierarchy; }

        /// <summary>Runs one frame: Start, FixedUpdate, Update, Invoke, coroutines, LateUpdate, end of frame.</summary>
        public static void Step() { Step(FrameTime); }
        public static void Step(float seconds)
        {
            Time.frameCount++;
            Time.unscaledDeltaTime = seconds;
            Time.unscaledTime += seconds;
            // Advances by the stepped seconds, not by wall-clock time as in Unity.
            Time.realtimeSinceStartup += seconds;
            Time.deltaTime = seconds * Time.timeScale;
            Time.time += Time.deltaTime;
            InFrame = true;
            try
            {
                foreach (MonoBehaviour mb in Behaviours().ToArray())
                    if (!mb.started && mb.awoken && Running(mb)) { mb.started = true; mb.Call("Start"); }
                // FixedUpdate runs exactly once per step here. Unity runs it zero or more times
                // per frame, according to its fixed timestep.
                foreach (string message in new[] { "FixedUpdate", "Update" })
                    foreach (MonoBehaviour mb in Behaviours().ToArray())
                        if (mb.started && Running(mb)) mb.Call(message);
                RunInvokes();
                RunCoroutines(false);
                foreach (MonoBehaviour mb in Behaviours().ToArray())
                    if (mb.started && Running(mb)) mb.Call("LateUpdate");
                RunCoroutines(true);
            }
            finally { InFrame = false; }
            foreach (var d in destroys.Where(d => d.at <= Time.time).ToArray())
            {
                destroys.Remove(d);
                Object.DestroyImmediate(d.obj);
            }
            var loads = levelLoads.ToArray();
            levelLoads.Clear();
            foreach (var l in loads) { DoLoadLevel(l.name, l.additive); if (l.op != null) l.op.done = true; }
        }

        public static void Run(int frames) { for (int i = 0; i < frames; i++) Step(); }

        /// <summary>Steps frames until the condition holds; false if it still fails after maxFrames.</summary>
        public static bool RunUntil(Func<bool> condition, int maxFrames)
        {
            for (int i = 0; i < maxFrames; i++) { if (condition()) return true; Step(); }
            return condition();
        }

        /// <summary>Destroys every object (kept ones too) and clears time, coroutines and invokes.</summary>
        public static void Reset()
        {
            foreach (GameObject go in SceneObjects()) if (go.transform.parent == null) go.DestroyNow();
            objects.Clear(); coroutines.Clear(); invokes.Clear(); destroys.Clear(); levelLoads.Clear();
            Time.time = Time.deltaTime = Time.unscaledTime = Time.unscaledDeltaTime = Time.realtimeSinceStartup = 0f;
            Time.timeScale = 1f;
            Time.frameCount = 0;
            Application.loadedLevel = 0;
            Application.loadedLevelName = "";
        }

        internal static void ScheduleDestroy(Object obj, float at) { destroys.Add((obj, at)); }

        // ---- levels ----
        internal static AsyncOperation LoadLevel(string name, bool additive, bool async)
        {
            var op = async ? new AsyncOperation() : null;
            // Unlike Unity, a load asked for outside a frame happens at once. An async load
            // finishes at the end of the Step it was queued in, or of the next Step, rather than
            // over several frames.
            if (InFrame || async) levelLoads.Add((name, additive, op));
            else DoLoadLevel(name, additive);
            return op;
        }

        static void DoLoadLevel(string name, bool additive)
        {
            if (!additive)
                foreach (GameObject go in SceneObjects())
                    if (go.transform.parent == null && !go.keepOnLoad) go.DestroyNow();
            int index = Levels.IndexOf(name);
            if (index < 0) { Levels.Add(name); index = Levels.Count - 1; }
            Application.loadedLevel = index;
            Application.loadedLevelName = name;
            LevelLoading?.Invoke(name);
            if (additive) return;
            foreach (MonoBehaviour mb in Behaviours().ToArray())
                if (mb.awoken && !mb.destroyed && mb.gameObject.activeInHierarchy) mb.Call("OnLevelWasLoaded", index);
        }

        // ---- coroutines ----
        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string method)
        {
            if (routine == null) return null;
            if (!owner.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                return null;
            }
            var c = new Coroutine { owner = owner, routine = routine, method = method };
            coroutines.Add(c);
            Resume(c);
            return c;
        }

        static void Resume(Coroutine c)
        {
            try
            {
                if (!c.routine.MoveNext()) { Finish(c); return; }
            }
            catch (Exception e) { Finish(c); Debug.LogException(e); return; }
            object w = c.routine.Current;
            if (w is IEnumerator nested) w = StartCoroutine(c.owner, nested, null);
            if (w is WaitForSeconds ws) c.resumeAt = Time.time + ws.seconds;
            c.wait = w;
        }

        static void Finish(Coroutine c) { c.done = true; coroutines.Remove(c); }

        static bool Ready(Coroutine c)
        {
            switch (c.wait)
            {
                case WaitForSeconds _: return Time.time >= c.resumeAt;
                case Coroutine other: return other.done;
                case WWW www: return www.isDone;
                case AsyncOperation op: return op.isDone;
                default: return true;
            }
        }

        static void RunCoroutines(bool endOfFrame)
        {
            foreach (Coroutine c in coroutines.ToArray())
            {
                // A coroutine that yields null while Update runs is resumed later in this same
                // step, because null counts as ready. In Unity it resumes on the next frame.
                if (c.done || (c.wait is WaitForEndOfFrame) != endOfFrame || !Ready(c)) continue;
                if (c.owner.destroyed || !c.owner.gameObject.activeInHierarchy) { Finish(c); continue; }
                Resume(c);
            }
        }

        internal static void StopCoroutines(MonoBehaviour owner, Func<Coroutine, bool> which)
        {
            foreach (Coroutine c in coroutines.ToArray())
                if (c.owner == (object)owner && (which == null || which(c))) Finish(c);
        }

        // ---- Invoke ----
        internal static void AddInvoke(MonoBehaviour owner, string method, float time, float repeat)
        {
            invokes.Add(new Invocation { owner = owner, method = method, at = Time.time + time, repeat = repeat });
        }

        internal static void CancelInvokes(MonoBehaviour owner, string method)
        {
            invokes.RemoveAll(i => i.owner == (object)owner && (method == null || i.method == method));
        }

        internal static bool IsInvoking(MonoBehaviour owner, string method)
        {
            return invokes.Any(i => i.owner == (object)owner && (method == null || i.method == method));
        }

        static void RunInvokes()
        {
            foreach (Invocation i in invokes.ToArray())
            {
                if (i.owner.destroyed) { invokes.Remove(i); continue; }
                if (i.at > Time.time || !i.owner.gameObject.activeInHierarchy || !invokes.Contains(i)) continue;
                if (i.repeat < 0f) invokes.Remove(i);
                else i.at = i.repeat > 0f ? i.at + i.repeat : Time.time;
                if (!i.owner.Call(i.method)) Debug.LogError("Trying to Invoke method: " + i.owner.GetType().Name + "." + i.method + " couldn't be called.");
            }
        }
    }
}
