// Stand-in for iTween, the Unity tweening plug-in (iTween, iTweenEvent, iTweenPath), written from the client's calls.
// A tween is an iTween component on the target that the stand-in's frames advance; at its end it
// sets the end value and sends oncomplete (with oncompleteparams) to oncompletetarget.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { linear, easeInBack, easeInOutQuad, easeOutBack, easeOutElastic, easeOutQuad }
    public enum LoopType { none, loop, pingPong }

    static readonly List<iTween> running = new List<iTween>();

    /// <summary>Duration in seconds; may be changed while the tween runs.</summary>
    public float time = 1f;
    public float delay;
    public string tweenName;
    /// <summary>
    /// Defaults to linear here, while iTween's own default ease, used when no easetype is given, is
    /// easeOutExpo, so tweens without an easetype follow a different curve in this stub.
    /// </summary>
    public EaseType easeType = EaseType.linear;
    public LoopType loopType = LoopType.none;

    string kind;
    Hashtable args;
    bool isLocal, started, reverse, done;
    float elapsed;
    Vector3 fromV, toV;
    Vector3[] path;
    float fromF, toF;
    Color fromC, toC;

    // ---- launching ----

    /// <summary>Builds the argument table from name/value pairs.</summary>
    public static Hashtable Hash(params object[] args)
    {
        Hashtable table = new Hashtable(args.Length / 2);
        if (args.Length % 2 != 0)
        {
            Debug.LogError("iTween.Hash: odd number of arguments, a value is missing");
            return null;
        }
        for (int i = 0; i < args.Length; i += 2)
        {
            table[args[i]] = args[i + 1];
        }
        return table;
    }

    public static void MoveTo(GameObject target, Hashtable args) { Launch(target, args, "move"); }
    public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, args, "scale"); }
    public static void RotateTo(GameObject target, Hashtable args) { Launch(target, args, "rotate"); }
    public static void LookTo(GameObject target, Hashtable args) { Launch(target, args, "look"); }
    public static void FadeTo(GameObject target, Hashtable args) { Launch(target, args, "color"); }
    public static void ColorTo(GameObject target, Hashtable args) { Launch(target, args, "color"); }
    public static void ShakePosition(GameObject target, Hashtable args) { Launch(target, args, "shakeposition"); }
    public static void ShakeRotation(GameObject target, Hashtable args) { Launch(target, args, "shakerotation"); }
    public static void ValueTo(GameObject target, Hashtable args) { Launch(target, args, "value"); }

    /// <summary>Sets the scale to the given one at once and tweens back to the current scale.</summary>
    public static void ScaleFrom(GameObject target, Vector3 scale, float time)
    {
        Vector3 end = target.transform.localScale;
        target.transform.localScale = scale;
        ScaleTo(target, Hash("scale", end, "time", time));
    }

    /// <summary>Path gizmo of the editor; the stand-in renders nothing.</summary>
    public static void DrawPath(Vector3[] path, Color color) { }

    /// <summary>Stops every running tween with this name.</summary>
    public static void StopByName(string name)
    {
        foreach (iTween t in running.ToArray())
        {
            if (t.tweenName == name) t.Stop();
        }
    }

    /// <summary>Stops the tweens with this name on the target.</summary>
    public static void StopByName(GameObject target, string name)
    {
        foreach (iTween t in running.ToArray())
        {
            if (t.tweenName == name && t.gameObject == target) t.Stop();
        }
    }

    static void Launch(GameObject target, Hashtable args, string kind)
    {
        if (target == null || args == null) return;
        Hashtable clean = new Hashtable();
        foreach (DictionaryEntry e in args)
        {
            clean[e.Key.ToString().ToLowerInvariant()] = e.Value;
        }
        // Adds a new iTween component on every call without looking for tweens already on the
        // target, so two MoveTo calls on one object both run and overwrite each other's position
        // every frame; iTween itself checks for a running tween of the same type on the target and
        // drops one of them.
        iTween tween = target.AddComponent<iTween>();
        tween.kind = kind;
        tween.args = clean;
        tween.tweenName = clean["name"] as string;
        if (clean.Contains("time")) tween.time = Convert.ToSingle(clean["time"]);
        if (clean.Contains("delay")) tween.delay = Convert.ToSingle(clean["delay"]);
        if (clean.Contains("easetype")) tween.easeType = ParseEnum<EaseType>(clean["easetype"]);
        if (clean.Contains("looptype")) tween.loopType = ParseEnum<LoopType>(clean["looptype"]);
        tween.isLocal = clean.Contains("islocal") && Convert.ToBoolean(clean["islocal"]);
        running.Add(tween);
    }

    static T ParseEnum<T>(object value) where T : struct
    {
        if (value is T) return (T)value;
        T parsed;
        return Enum.TryParse(value.ToString(), true, out parsed) ? parsed : default(T);
    }

    // ---- running ----

    void Update()
    {
        if (done || kind == null) return;
        if (delay > 0f)
        {
            delay -= Time.deltaTime;
            if (delay > 0f) return;
        }
        if (!started)
        {
            started = true;
            Begin();
            Callback("onstart");
        }
        elapsed += Time.deltaTime;
        float p = time <= 0f ? 1f : Mathf.Clamp01(elapsed / time);
        Apply(Ease(easeType, reverse ? 1f - p : p), p);
        Callback("onupdate");
        if (p < 1f) return;
        if (loopType == LoopType.none)
        {
            Finish();
            return;
        }
        elapsed = 0f;
        if (loopType == LoopType.pingPong) reverse = !reverse;
    }

    /// <summary>Reads the start values and works out the end values once the delay is over.</summary>
    void Begin()
    {
        Transform t = transform;
        switch (kind)
        {
            case "move":
                fromV = isLocal ? t.localPosition : t.position;
                toV = fromV;
                if (args.Contains("path") && args["path"] is Vector3[])
                {
                    Vector3[] nodes = (Vector3[])args["path"];
                    bool moveToPath = !args.Contains("movetopath") || Convert.ToBoolean(args["movetopath"]);
                    List<Vector3> points = new List<Vector3>();
                    if (moveToPath) points.Add(fromV);
                    points.AddRange(nodes);
                    path = points.ToArray();
                    toV = path[path.Length - 1];
                }
                else if (args.Contains("position"))
                {
                    Transform to = args["position"] as Transform;
                    toV = to != null ? (isLocal ? to.localPosition : to.position) : (Vector3)args["position"];
                }
                if (args.Contains("x")) toV.x = Convert.ToSingle(args["x"]);
                if (args.Contains("y")) toV.y = Convert.ToSingle(args["y"]);
                if (args.Contains("z")) toV.z = Convert.ToSingle(args["z"]);
                if (args.Contains("speed"))
                {
                    float speed = Convert.ToSingle(args["speed"]);
                    if (speed > 0f) time = PathLength(path ?? new Vector3[] { fromV, toV }) / speed;
                }
                break;
            case "scale":
                fromV = t.localScale;
                toV = args["scale"] is Transform ? ((Transform)args["scale"]).localScale : (Vector3)args["scale"];
                break;
            case "rotate":
                fromV = isLocal ? t.localEulerAngles : t.eulerAngles;
                toV = args["rotation"] is Transform ? ((Transform)args["rotation"]).eulerAngles : (Vector3)args["rotation"];
                toV = Nearest(fromV, toV);
                break;
            case "look":
                fromV = t.eulerAngles;
                toV = LookEuler(args["looktarget"]);
                toV = Nearest(fromV, toV);
                break;
            case "shakeposition":
                fromV = isLocal ? t.localPosition : t.position;
                toV = (Vector3)args["amount"];
                break;
            case "shakerotation":
                fromV = t.localEulerAngles;
                toV = (Vector3)args["amount"];
                break;
            case "color":
                // Reads, and later sets, only the material color of this object's own Renderer,
                // with white when there is none; iTween's ColorTo and FadeTo also reach the
                // children by default (includechildren) and other color holders such as lights.
                fromC = CurrentColor();
                toC = args.Contains("color") ? (Color)args["color"] : fromC;
                if (args.Contains("alpha")) toC.a = Convert.ToSingle(args["alpha"]);
                else if (args.Contains("amount")) toC.a = Convert.ToSingle(args["amount"]);
                break;
            case "value":
                fromF = Convert.ToSingle(args["from"]);
                toF = Convert.ToSingle(args["to"]);
                break;
        }
    }

    void Apply(float e, float p)
    {
        Transform t = transform;
        switch (kind)
        {
            case "move":
                // Path moves follow straight segments between the nodes at an even speed, whereas
                // iTween itself interpolates a Catmull-Rom curve through the nodes, so the same
                // path turns smoothly there and passes its corners differently.
                Vector3 pos = path != null ? PointOnPath(path, e) : fromV + (toV - fromV) * e;
                if (isLocal) t.localPosition = pos; else t.position = pos;
                if (args.Contains("looktarget")) t.eulerAngles = LookEuler(args["looktarget"]);
                break;
            case "scale":
                t.localScale = fromV + (toV - fromV) * e;
                break;
            case "rotate":
            case "look":
                Vector3 euler = fromV + (toV - fromV) * e;
                if (isLocal) t.localEulerAngles = euler; else t.eulerAngles = euler;
                break;
            case "shakeposition":
            case "shakerotation":
                float left = 1f - p;
                Vector3 offset = p >= 1f ? Vector3.zero : new Vector3(
                    UnityEngine.Random.Range(-toV.x, toV.x) * left,
                    UnityEngine.Random.Range(-toV.y, toV.y) * left,
                    UnityEngine.Random.Range(-toV.z, toV.z) * left);
                if (kind == "shakerotation") t.localEulerAngles = fromV + offset;
                else if (isLocal) t.localPosition = fromV + offset;
                else t.position = fromV + offset;
                break;
            case "color":
                SetColor(Color.Lerp(fromC, toC, e));
                break;
            case "value":
                args["_value"] = fromF + (toF - fromF) * e;
                break;
        }
    }

    void Finish()
    {
        done = true;
        running.Remove(this);
        Destroy(this);
        Callback("oncomplete");
    }

    void Stop()
    {
        done = true;
        running.Remove(this);
        Destroy(this);
    }

    void OnDestroy()
    {
        running.Remove(this);
    }

    /// <summary>Sends onstart/onupdate/oncomplete to its target (the tweened object by default); onupdate of ValueTo gets the value.</summary>
    void Callback(string key)
    {
        string method = args[key] as string;
        if (string.IsNullOrEmpty(method)) return;
        GameObject target = args[key + "target"] as GameObject ?? gameObject;
        object param = key == "onupdate" && kind == "value" ? args["_value"] : args[key + "params"];
        if (param == null) target.SendMessage(method); else target.SendMessage(method, param);
    }

    Vector3 LookEuler(object lookTarget)
    {
        Vector3 point = lookTarget is Transform ? ((Transform)lookTarget).position : (Vector3)lookTarget;
        Vector3 dir = point - transform.position;
        return dir == Vector3.zero ? transform.eulerAngles : Quaternion.LookRotation(dir).eulerAngles;
    }

    Color CurrentColor()
    {
        Renderer r = GetComponent<Renderer>();
        return r != null && r.material != null ? r.material.color : Color.white;
    }

    void SetColor(Color c)
    {
        Renderer r = GetComponent<Renderer>();
        if (r != null && r.material != null) r.material.color = c;
    }

    /// <summary>The end angles moved to lie within 180 degrees of the start, so rotations take the short way.</summary>
    static Vector3 Nearest(Vector3 from, Vector3 to)
    {
        return new Vector3(from.x + Wrap(to.x - from.x), from.y + Wrap(to.y - from.y), from.z + Wrap(to.z - from.z));
    }

    static float Wrap(float angle)
    {
        angle %= 360f;
        if (angle > 180f) angle -= 360f;
        if (angle < -180f) angle += 360f;
        return angle;
    }

    static float PathLength(Vector3[] points)
    {
        float length = 0f;
        for (int i = 1; i < points.Length; i++) length += Vector3.Distance(points[i - 1], points[i]);
        return length;
    }

    /// <summary>Point at fraction p of the path's length, along its straight segments.</summary>
    static Vector3 PointOnPath(Vector3[] points, float p)
    {
        if (points.Length == 1) return points[0];
        float goal = PathLength(points) * Mathf.Clamp01(p);
        for (int i = 1; i < points.Length; i++)
        {
            float segment = Vector3.Distance(points[i - 1], points[i]);
            if (goal <= segment && segment > 0f) return Vector3.Lerp(points[i - 1], points[i], goal / segment);
            goal -= segment;
        }
        return points[points.Length - 1];
    }

    static float Ease(EaseType type, float t)
    {
        const float s = 1.70158f;
        switch (type)
        {
            case EaseType.easeInBack: return t * t * ((s + 1f) * t - s);
            case EaseType.easeOutBack: t -= 1f; return t * t * ((s + 1f) * t + s) + 1f;
            case EaseType.easeOutQuad: return -t * (t - 2f);
            case EaseType.easeInOutQuad: return t < 0.5f ? 2f * t * t : -1f + (4f - 2f * t) * t;
            case EaseType.easeOutElastic:
                if (t <= 0f || t >= 1f) return t;
                return Mathf.Pow(2f, -10f * t) * Mathf.Sin((t - 0.075f) * (2f * Mathf.PI) / 0.3f) + 1f;
            default: return t;
        }
    }
}

/// <summary>A tween set up on a GameObject (type and Values) and started by Play.</summary>
public class iTweenEvent : MonoBehaviour
{
    public enum TweenType { MoveTo, RotateTo, LookTo }

    public string tweenName = "";
    public bool playAutomatically = true;
    public TweenType type = TweenType.MoveTo;
    public Dictionary<string, object> Values = new Dictionary<string, object>();

    void Start()
    {
        if (playAutomatically) Play();
    }

    /// <summary>Starts the tween from Values; a path given by name is looked up among the iTweenPaths.</summary>
    public void Play()
    {
        Hashtable args = new Hashtable();
        foreach (KeyValuePair<string, object> pair in Values) args[pair.Key] = pair.Value;
        if (args["path"] is string) args["path"] = iTweenPath.GetPath((string)args["path"]);
        if (!string.IsNullOrEmpty(tweenName)) args["name"] = tweenName;
        switch (type)
        {
            case TweenType.MoveTo: iTween.MoveTo(gameObject, args); break;
            case TweenType.RotateTo: iTween.RotateTo(gameObject, args); break;
            case TweenType.LookTo: iTween.LookTo(gameObject, args); break;
        }
    }

    public void Stop()
    {
        iTween.StopByName(gameObject, tweenName);
    }
}

/// <summary>A named list of path nodes; enabled paths can be fetched by name.</summary>
public class iTweenPath : MonoBehaviour
{
    static readonly Dictionary<string, iTweenPath> paths = new Dictionary<string, iTweenPath>();

    public string pathName = "";
    public List<Vector3> nodes = new List<Vector3>();

    public int nodeCount { get { return nodes.Count; } }

    void OnEnable()
    {
        paths[pathName.ToLowerInvariant()] = this;
    }

    /// <summary>The nodes of the enabled path with this name (any case), or null when there is none.</summary>
    public static Vector3[] GetPath(string requestedName)
    {
        iTweenPath path;
        if (requestedName != null && paths.TryGetValue(requestedName.ToLowerInvariant(), out path) && path != null)
        {
            return path.nodes.ToArray();
        }
        Debug.Log("iTweenPath: no enabled path named " + requestedName);
        return null;
    }
}
