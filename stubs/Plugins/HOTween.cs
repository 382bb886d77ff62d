// Stand-in for HOTween (Holoville), the Unity tweening plug-in, written from the client's calls:
// HOTween.To/Kill, TweenParms, Sequence/SequenceParms and the Vector3 path plug-in.
// Tweens run on the stand-in's frames through a hidden driver object.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Holoville.HOTween.Plugins.Core;

namespace Holoville.HOTween
{
    public enum EaseType { Linear }
    public enum LoopType { Yoyo }
    public enum PathType { Curved }

    /// <summary>Settings for one tween: id, loops, the tweened property with its plug-in, ease and completion callback.</summary>
    public class TweenParms
    {
        internal string id;
        internal int loops = 1;
        internal LoopType loopType;
        internal string propName;
        internal ABSTweenPlugin plugin;
        internal EaseType ease;
        internal Action onComplete;
        internal bool paused;

        public TweenParms Id(string id) { this.id = id; return this; }
        public TweenParms Loops(int loops, LoopType loopType) { this.loops = loops; this.loopType = loopType; return this; }
        public TweenParms Prop(string propName, ABSTweenPlugin plugin) { this.propName = propName; this.plugin = plugin; return this; }
        public TweenParms Ease(EaseType ease) { this.ease = ease; return this; }
        public TweenParms OnComplete(Action callback) { onComplete = callback; return this; }
        /// <summary>Tweens made from these settings start paused.</summary>
        public TweenParms Pause() { paused = true; return this; }
    }

    public class SequenceParms
    {
        internal int loops = 1;
        internal LoopType loopType;

        public SequenceParms Loops(int loops, LoopType loopType) { this.loops = loops; this.loopType = loopType; return this; }
    }

    /// <summary>One tween of a property of a target.</summary>
    public class Tweener
    {
        internal readonly object target;
        internal readonly float duration;
        internal readonly TweenParms parms;
        internal bool paused, killed;
        internal Sequence owner;
        float elapsed;
        int loopsDone;
        readonly PropertyInfo property;

        internal Tweener(object target, float duration, TweenParms parms)
        {
            this.target = target;
            this.duration = duration;
            this.parms = parms;
            paused = parms.paused;
            // Only a property is looked up here, so a field name leaves property null and the
            // tween just counts time without changing anything, whereas HOTween tweens public
            // fields as well as properties.
            property = parms.propName == null ? null : target.GetType().GetProperty(parms.propName);
            if (parms.plugin != null && property != null) parms.plugin.Init(property.GetValue(target, null));
        }

        /// <summary>Advances by dt; true once every loop has played (then OnComplete has been called).</summary>
        internal bool Step(float dt)
        {
            if (killed) return true;
            elapsed += dt;
            float p = duration <= 0f ? 1f : Mathf.Clamp01(elapsed / duration);
            bool backward = parms.loopType == LoopType.Yoyo && loopsDone % 2 == 1;
            if (parms.plugin != null && property != null)
            {
                property.SetValue(target, parms.plugin.Evaluate(backward ? 1f - p : p), null);
                parms.plugin.Orient(target, backward ? 1f - p : p, backward);
            }
            if (p < 1f) return false;
            loopsDone++;
            elapsed = 0f;
            if (parms.loops >= 0 && loopsDone >= Math.Max(1, parms.loops))
            {
                killed = true;
                if (parms.onComplete != null) parms.onComplete();
                return true;
            }
            return false;
        }
    }

    /// <summary>Tweens appended one after another, played as one.</summary>
    public class Sequence
    {
        readonly SequenceParms parms;
        readonly List<Tweener> items = new List<Tweener>();
        int current, loopsDone;
        internal bool playing, killed;

        public Sequence(SequenceParms parms) { this.parms = parms; }

        /// <summary>Takes the tween into this sequence; returns the sequence's total duration.</summary>
        public float Append(Tweener tweener)
        {
            HOTween.tweens.Remove(tweener);
            tweener.owner = this;
            items.Add(tweener);
            float total = 0f;
            foreach (Tweener t in items) total += t.duration;
            return total;
        }

        public void Play()
        {
            if (killed) return;
            playing = true;
            if (!HOTween.sequences.Contains(this)) HOTween.sequences.Add(this);
            HOTween.EnsureDriver();
        }

        public void Clear()
        {
            items.Clear();
            current = 0;
        }

        public void Kill()
        {
            killed = true;
            playing = false;
            HOTween.sequences.Remove(this);
        }

        internal bool Step(float dt)
        {
            if (killed) return true;
            if (!playing) return false;
            while (current < items.Count && items[current].killed) current++;
            if (current < items.Count)
            {
                if (items[current].Step(dt)) current++;
                return false;
            }
            // The sequence's loop type is never read here, so each new loop starts again from the
            // first tween, whereas HOTween plays a Yoyo sequence backward on alternate loops.
            loopsDone++;
            if (parms.loops >= 0 && loopsDone >= Math.Max(1, parms.loops)) return true;
            current = 0;
            return false;
        }

        internal int KillTarget(object target)
        {
            int count = 0;
            foreach (Tweener t in items)
            {
                if (!t.killed && t.target == target) { t.killed = true; count++; }
            }
            return count;
        }
    }

    public static class HOTween
    {
        internal static readonly List<Tweener> tweens = new List<Tweener>();
        internal static readonly List<Sequence> sequences = new List<Sequence>();
        static GameObject driver;

        /// <summary>Tweens the parms' property of target to the plug-in's end over duration seconds; it plays unless the parms are paused.</summary>
        public static Tweener To(object target, float duration, TweenParms parms)
        {
            Tweener tweener = new Tweener(target, duration, parms);
            tweens.Add(tweener);
            EnsureDriver();
            return tweener;
        }

        /// <summary>Kills every tween of target, alone or in a sequence; returns how many.</summary>
        public static int Kill(object target)
        {
            int count = 0;
            foreach (Tweener t in tweens.ToArray())
            {
                if (t.target == target) { t.killed = true; tweens.Remove(t); count++; }
            }
            foreach (Sequence s in sequences) count += s.KillTarget(target);
            return count;
        }

        internal static void EnsureDriver()
        {
            if (driver != null) return;
            driver = new GameObject("HOTween");
            driver.AddComponent<HOTweenDriver>();
            UnityEngine.Object.DontDestroyOnLoad(driver);
        }

        internal static void Update(float dt)
        {
            foreach (Tweener t in tweens.ToArray())
            {
                if (!t.paused && t.Step(dt)) tweens.Remove(t);
            }
            foreach (Sequence s in sequences.ToArray())
            {
                if (s.Step(dt)) sequences.Remove(s);
            }
        }
    }

    /// <summary>Advances the tweens each frame.</summary>
    public class HOTweenDriver : MonoBehaviour
    {
        void Update() { HOTween.Update(Time.deltaTime); }
    }
}

namespace Holoville.HOTween.Plugins.Core
{
    /// <summary>Computes a tweened property's value from the progress.</summary>
    public abstract class ABSTweenPlugin
    {
        internal abstract void Init(object startValue);
        internal abstract object Evaluate(float t);
        internal virtual void Orient(object target, float t, bool backward) { }
    }
}

namespace Holoville.HOTween.Plugins
{
    using Holoville.HOTween.Plugins.Core;

    /// <summary>Moves a Vector3 property along a path through the given points (a Catmull-Rom curve for PathType.Curved).</summary>
    public class PlugVector3Path : ABSTweenPlugin
    {
        readonly Vector3[] points;
        readonly PathType pathType;
        bool orient;

        public PlugVector3Path(Vector3[] path, PathType pathType)
        {
            points = path;
            this.pathType = pathType;
        }

        /// <summary>Also turns a Transform target to face along the path.</summary>
        public PlugVector3Path OrientToPath() { orient = true; return this; }

        internal override void Init(object startValue) { }

        internal override object Evaluate(float t)
        {
            if (points.Length == 1) return points[0];
            int segments = points.Length - 1;
            float f = Mathf.Clamp01(t) * segments;
            int i = Math.Min((int)f, segments - 1);
            float u = f - i;
            Vector3 p0 = points[Math.Max(i - 1, 0)], p1 = points[i], p2 = points[i + 1], p3 = points[Math.Min(i + 2, segments)];
            return 0.5f * (2f * p1 + (p2 - p0) * u + (2f * p0 - 5f * p1 + 4f * p2 - p3) * (u * u) + (3f * p1 - p0 - 3f * p2 + p3) * (u * u * u));
        }

        internal override void Orient(object target, float t, bool backward)
        {
            Transform transform = target as Transform;
            if (!orient || transform == null) return;
            float t0 = Mathf.Clamp01(t), t1 = Mathf.Min(t0 + 0.01f, 1f);
            Vector3 dir = t1 > t0 ? (Vector3)Evaluate(t1) - (Vector3)Evaluate(t0) : (Vector3)Evaluate(t0) - (Vector3)Evaluate(t0 - 0.01f);
            if (backward) dir = -dir;
            if (dir != Vector3.zero) transform.localRotation = Quaternion.LookRotation(dir);
        }
    }
}
