// Stand-in for the Unity engine's built-in components (UnityEngine.Animation, Animator, AudioSource,
// Camera, colliders, renderers, lights, ParticleSystem) and Physics/GUI/Gizmos. They keep their state;
// playing clips end by the clock (Time.time), raycasts test box colliders, nothing renders.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Imitates the engine's components. Animation and AudioSource keep a start time, and each read
    /// derives playing state and queue advance from Time.time. Camera maps points between world,
    /// viewport and screen from its transform, field of view and Screen size. Physics casts rays
    /// against the colliders of active scene objects, filtered by layer.
    /// </summary>
    public enum QueueMode { CompleteOthers = 0, PlayNow = 2 }
    public enum CameraClearFlags { Skybox = 1, SolidColor = 2, Depth = 3, Nothing = 4 }
    public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }

    public class AnimationClip : Object
    {
        float len;
        public float length { get { return len; } }
        public WrapMode wrapMode { get; set; }
        public float frameRate { get; set; } = 30f;
        /// <summary>
        /// Keeps only the last key time of the curve, as the clip length; Unity stores the curve
        /// and animates the property.
        /// </summary>
        public void SetCurve(string relativePath, Type type, string propertyName, AnimationCurve curve)
        {
            if (curve != null && curve.length > 0) len = Math.Max(len, curve.keys[curve.length - 1].time);
        }
    }

    public class AnimationState : Object
    {
        internal float startTime;
        public AnimationClip clip { get; internal set; }
        public float speed { get; set; } = 1f;
        public float normalizedSpeed { get { return length > 0f ? speed / length : 0f; } set { speed = value * length; } }
        public float length { get { return clip != null ? clip.length : 0f; } }
        public WrapMode wrapMode { get; set; }
        public bool enabled { get; set; }
        public float time { get { return enabled ? (Time.time - startTime) * speed : 0f; } set { startTime = Time.time - (speed != 0f ? value / speed : 0f); } }
        public float normalizedTime { get { return length > 0f ? time / length : 1f; } set { time = value * length; } }
        internal bool Loops { get { WrapMode w = wrapMode != WrapMode.Default ? wrapMode : clip?.wrapMode ?? WrapMode.Default; return w == WrapMode.Loop || w == WrapMode.PingPong || w == WrapMode.ClampForever; } }
        internal bool Over { get { return !Loops && (speed <= 0f || time >= length); } }
    }

    public class Animation : Behaviour, IEnumerable
    {
        readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
        readonly Queue<string> queued = new Queue<string>();
        AnimationState playing;

        public AnimationClip clip { get; set; }
        public bool playAutomatically { get; set; } = true;
        public WrapMode wrapMode { get; set; }

        public IEnumerator GetEnumerator() { return states.Values.ToList().GetEnumerator(); }

        public AnimationState this[string name] { get { return State(name); } }

        // Missing art: on a placeholder every clip name gives a blank, zero-length clip.
        AnimationState State(string name)
        {
            if (name == null) return null;
            if (!states.TryGetValue(name, out AnimationState s) && gameObject != null && gameObject.isPlaceholder)
                AddClip(new AnimationClip { name = name }, name);
            return states.TryGetValue(name, out s) ? s : null;
        }

        public void AddClip(AnimationClip clip, string newName)
        {
            if (clip == null) return;
            states[newName] = new AnimationState { name = newName, clip = clip, wrapMode = clip.wrapMode };
            if (this.clip == null) this.clip = clip;
        }

        public void RemoveClip(string clipName)
        {
            if (states.TryGetValue(clipName, out AnimationState s) && playing == s) playing = null;
            states.Remove(clipName);
        }

        public AnimationClip GetClip(string name) { return State(name)?.clip; }

        public bool Play() { return clip != null && Play(states.FirstOrDefault(p => p.Value.clip == clip).Key ?? clip.name); }
        public bool Play(string animation)
        {
            AnimationState s = State(animation);
            if (s == null) return false;
            if (playing != null && playing != s) playing.enabled = false;
            queued.Clear();
            playing = s;
            s.enabled = true;
            s.time = 0f;
            return true;
        }

        /// <summary>
        /// No blending: both overloads switch straight to the clip and ignore fadeLength, where
        /// Unity fades the weights over time.
        /// </summary>
        public void CrossFade(string animation) { Play(animation); }
        public void CrossFade(string animation, float fadeLength) { Play(animation); }
        public AnimationState PlayQueued(string animation) { return CrossFadeQueued(animation, 0f, QueueMode.CompleteOthers); }
        public AnimationState CrossFadeQueued(string animation, float fadeLength, QueueMode queue)
        {
            AnimationState s = State(animation);
            if (s == null) return null;
            Advance();
            if (queue == QueueMode.PlayNow || playing == null) Play(animation);
            else queued.Enqueue(animation);
            return s;
        }

        // Plays queued clips once the current one is over, by the clock.
        void Advance()
        {
            while (playing != null && playing.Over)
            {
                float end = playing.startTime + (playing.speed > 0f ? playing.length / playing.speed : 0f);
                playing.enabled = false;
                playing = null;
                if (queued.Count == 0) break;
                AnimationState next = State(queued.Dequeue());
                if (next == null) continue;
                playing = next;
                next.enabled = true;
                next.startTime = end;
            }
        }

        public bool isPlaying { get { Advance(); return playing != null; } }
        public bool IsPlaying(string name) { Advance(); return playing != null && playing.name == name; }

        public void Stop() { if (playing != null) playing.enabled = false; playing = null; queued.Clear(); }
        public void Stop(string name) { if (playing != null && playing.name == name) Stop(); }
    }

    public struct AnimatorStateInfo
    {
        public float normalizedTime { get; internal set; }
    }

    public class Animator : Behaviour
    {
        float start;
        public float speed { get; set; } = 1f;
        internal override void Attached() { start = Time.time; }
        // No state machine is loaded: the default state's time runs from when the animator was added.
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) { return new AnimatorStateInfo { normalizedTime = (Time.time - start) * speed }; }
    }

    public class AudioSource : Behaviour
    {
        float start = float.NaN;
        public AudioClip clip { get; set; }
        public bool loop { get; set; }
        public bool mute { get; set; }
        public bool playOnAwake { get; set; } = true;
        public float volume { get; set; } = 1f;
        public float pitch { get; set; } = 1f;

        public bool isPlaying { get { return !float.IsNaN(start) && Time.time >= start && (loop || Time.time - start < (clip != null ? clip.length : 0f)); } }
        public void Play() { start = Time.time; }
        public void PlayDelayed(float delay) { start = Time.time + delay; }
        /// <summary>
        /// Pause here forgets the position just as Stop does, so isPlaying turns false and Play
        /// starts over; in Unity a paused source keeps its playback position.
        /// </summary>
        public void Pause() { start = float.NaN; }
        public void Stop() { start = float.NaN; }
    }

    public class AudioListener : Behaviour { }

    public class Camera : Behaviour
    {
        public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;
        public Color backgroundColor { get; set; } = new Color(0.19f, 0.3f, 0.47f, 0f);
        public int cullingMask { get; set; } = -1;
        public float depth { get; set; }
        public float fieldOfView { get; set; } = 60f;
        public float nearClipPlane { get; set; } = 0.3f;
        public float farClipPlane { get; set; } = 1000f;
        public bool orthographic { get; set; }
        public float orthographicSize { get; set; } = 5f;
        public Rect rect { get; set; } = new Rect(0f, 0f, 1f, 1f);
        public RenderTexture targetTexture { get; set; }

        float PixelWidth { get { return targetTexture != null ? targetTexture.width : Screen.width * rect.width; } }
        float PixelHeight { get { return targetTexture != null ? targetTexture.height : Screen.height * rect.height; } }
        public float aspect { get { return PixelHeight > 0f ? PixelWidth / PixelHeight : 1f; } }

        public static Camera main { get { return All().FirstOrDefault(c => c.gameObject.CompareTag("MainCamera")); } }
        public static Camera mainCamera { get { return main; } }
        static IEnumerable<Camera> All()
        {
            return Player.SceneObjects().Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<Camera>()).Where(c => c.enabled);
        }

        // Half extents of the view at distance z.
        Vector2 HalfSize(float z)
        {
            float h = orthographic ? orthographicSize : (float)Math.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad) * z;
            return new Vector2(h * aspect, h);
        }

        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            Vector3 v = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            Vector2 half = HalfSize(v.z);
            if (half.y == 0f) return new Vector3(0.5f, 0.5f, v.z);
            return new Vector3(v.x / half.x * 0.5f + 0.5f, v.y / half.y * 0.5f + 0.5f, v.z);
        }

        public Vector3 ViewportToWorldPoint(Vector3 position)
        {
            Vector2 half = HalfSize(position.z);
            var v = new Vector3((position.x - 0.5f) * 2f * half.x, (position.y - 0.5f) * 2f * half.y, position.z);
            return transform.position + transform.rotation * v;
        }

        public Vector3 ScreenToViewportPoint(Vector3 position)
        {
            return new Vector3((position.x - rect.x * Screen.width) / PixelWidth, (position.y - rect.y * Screen.height) / PixelHeight, position.z);
        }
        public Vector3 ViewportToScreenPoint(Vector3 position)
        {
            return new Vector3(position.x * PixelWidth + rect.x * Screen.width, position.y * PixelHeight + rect.y * Screen.height, position.z);
        }
        public Vector3 WorldToScreenPoint(Vector3 position) { return ViewportToScreenPoint(WorldToViewportPoint(position)); }
        public Vector3 ScreenToWorldPoint(Vector3 position) { return ViewportToWorldPoint(ScreenToViewportPoint(position)); }

        public Ray ScreenPointToRay(Vector3 position)
        {
            Vector3 near = ScreenToWorldPoint(new Vector3(position.x, position.y, nearClipPlane));
            Vector3 far = ScreenToWorldPoint(new Vector3(position.x, position.y, nearClipPlane + 1f));
            return new Ray(near, far - near);
        }
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
        /// <summary>
        /// Only BoxCollider overrides this, so other collider kinds never report a hit here, unlike
        /// Unity.
        /// </summary>
        public virtual bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance) { hitInfo = default(RaycastHit); return false; }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;

        // Slab test in the collider's local space.
        public override bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = default(RaycastHit);
            Transform t = transform;
            Vector3 o = t.InverseTransformPoint(ray.origin) - center;
            Vector3 d = t.InverseTransformPoint(ray.origin + ray.direction) - center - o;
            float tmin = float.NegativeInfinity, tmax = float.PositiveInfinity;
            float[] os = { o.x, o.y, o.z }, ds = { d.x, d.y, d.z }, hs = { size.x / 2f, size.y / 2f, size.z / 2f };
            for (int i = 0; i < 3; i++)
            {
                if (Math.Abs(ds[i]) < 1E-8f) { if (Math.Abs(os[i]) > hs[i]) return false; continue; }
                float a = (-hs[i] - os[i]) / ds[i], b = (hs[i] - os[i]) / ds[i];
                tmin = Math.Max(tmin, Math.Min(a, b));
                tmax = Math.Min(tmax, Math.Max(a, b));
            }
            if (tmax < tmin || tmax < 0f) return false;
            float dist = Math.Max(tmin, 0f);
            if (dist > maxDistance) return false;
            hitInfo = new RaycastHit { point = ray.GetPoint(dist), distance = dist, collider = this };
            return true;
        }
    }

    public class Collider2D : Behaviour { }

    public class Light : Behaviour
    {
        public Color color { get; set; } = Color.white;
        public float intensity { get; set; } = 1f;
        public float range { get; set; } = 10f;
        public float spotAngle { get; set; } = 30f;
    }

    public class LightmapData
    {
        public Texture2D lightmapFar { get; set; }
        public Texture2D lightmapNear { get; set; }
    }

    public static class LightmapSettings
    {
        public static LightmapData[] lightmaps { get; set; } = new LightmapData[0];
    }

    public class MeshFilter : Component
    {
        Mesh m;
        public Mesh mesh { get { return m ?? (m = new Mesh { name = name }); } set { m = value; } }
    }

    public class Renderer : Component
    {
        Material[] mats;
        public bool enabled { get; set; } = true;
        public bool castShadows { get; set; } = true;
        public bool receiveShadows { get; set; } = true;
        public Material[] materials { get { return mats ?? (mats = new[] { new Material((Shader)null) { name = name } }); } set { mats = value; } }
        public Material material
        {
            get { return materials.Length > 0 ? materials[0] : null; }
            set { if (mats == null || mats.Length == 0) mats = new Material[1]; mats[0] = value; }
        }
        /// <summary>
        /// sharedMaterial and material are one and the same here; in Unity reading material gives
        /// the renderer its own copy, leaving the shared one untouched.
        /// </summary>
        public Material sharedMaterial { get { return material; } set { material = value; } }
    }

    public class MeshRenderer : Renderer { }
    public class SkinnedMeshRenderer : Renderer { }

    public class ParticleSystem : Component
    {
        bool playing;
        public bool isPlaying { get { return playing; } }
        /// <summary>
        /// The flag stays set until Stop and no particles are emitted, whereas a non-looping system
        /// in Unity ends by itself.
        /// </summary>
        public void Play() { playing = true; }
        public void Stop() { playing = false; }
    }

    public static class Physics
    {
        public const int DefaultRaycastLayers = -5;

        public static bool Raycast(Ray ray, out RaycastHit hitInfo) { return Raycast(ray, out hitInfo, Mathf.Infinity, DefaultRaycastLayers); }
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance) { return Raycast(ray, out hitInfo, maxDistance, DefaultRaycastLayers); }
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            RaycastHit[] hits = RaycastAll(ray, maxDistance, layerMask);
            hitInfo = hits.OrderBy(h => h.distance).FirstOrDefault();
            return hits.Length > 0;
        }

        public static RaycastHit[] RaycastAll(Vector3 origin, Vector3 direction) { return RaycastAll(new Ray(origin, direction)); }
        public static RaycastHit[] RaycastAll(Ray ray) { return RaycastAll(ray, Mathf.Infinity, DefaultRaycastLayers); }
        public static RaycastHit[] RaycastAll(Ray ray, float maxDistance) { return RaycastAll(ray, maxDistance, DefaultRaycastLayers); }
        public static RaycastHit[] RaycastAll(Ray ray, float maxDistance, int layerMask)
        {
            var hits = new List<RaycastHit>();
            foreach (GameObject go in Player.SceneObjects())
            {
                if (!go.activeInHierarchy || (layerMask & (1 << go.layer)) == 0) continue;
                foreach (Collider c in go.components.OfType<Collider>())
                    if (c.enabled && c.Raycast(ray, out RaycastHit hit, maxDistance)) hits.Add(hit);
            }
            return hits.ToArray();
        }
    }

    /// <summary>Immediate-mode drawing: nothing renders, so the calls only keep the colour state.</summary>
    public static class GUI
    {
        public static Color contentColor { get; set; } = Color.white;
        public static void Label(Rect position, string text) { }
        public static void DrawTexture(Rect position, Texture image) { }
    }

    public static class Gizmos
    {
        public static Color color { get; set; } = Color.white;
        public static void DrawWireSphere(Vector3 center, float radius) { }
    }

    public class Event { }
}
