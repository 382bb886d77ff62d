// Stand-in for the Unity engine's asset side (UnityEngine.Resources, TextAsset, AssetBundle, WWW, WWWForm,
// textures, materials, shaders, meshes, clips). Files are read from disk; art that is not on disk loads
// as a blank placeholder of the requested type.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    public enum HideFlags { None = 0, HideInHierarchy = 1, HideInInspector = 2, DontSave = 4, NotEditable = 8, HideAndDontSave = 13 }
    public enum FilterMode { Point, Bilinear, Trilinear }
    public enum WrapMode { Once = 1, Loop = 2, PingPong = 4, Default = 0, ClampForever = 8 }

    public class TextAsset : Object
    {
        internal byte[] data = new byte[0];
        public byte[] bytes { get { return data; } }
        public string text { get { return Decode(data); } }
        public override string ToString() { return text; }

        internal static string Decode(byte[] b)
        {
            if (b == null) return null;
            return b.Length >= 3 && b[0] == 0xEF && b[1] == 0xBB && b[2] == 0xBF ? Encoding.UTF8.GetString(b, 3, b.Length - 3) : Encoding.UTF8.GetString(b);
        }
    }

    public class Texture : Object
    {
        public int width { get; internal set; }
        public int height { get; internal set; }
        public FilterMode filterMode { get; set; } = FilterMode.Bilinear;
    }

    public class Texture2D : Texture
    {
        Color[] pixels = new Color[0];
        internal byte[] encoded;

        public Texture2D(int width, int height) { Resize(width, height); }
        void Resize(int w, int h) { width = w; height = h; pixels = new Color[w * h]; }

        public void SetPixel(int x, int y, Color color) { if (x >= 0 && y >= 0 && x < width && y < height) pixels[y * width + x] = color; }
        /// <summary>
        /// An out-of-range pixel reads as Color.clear here, whereas Unity clamps or repeats the
        /// coordinates by the texture's wrap mode.
        /// </summary>
        public Color GetPixel(int x, int y) { return x >= 0 && y >= 0 && x < width && y < height ? pixels[y * width + x] : Color.clear; }
        /// <summary>
        /// Does nothing here; in Unity it uploads the changed pixels to the GPU.
        /// </summary>
        public void Apply() { }

        // Lays the textures out left to right on one row (sizes only: pixel data is not copied); rects are in 0..1 UV units.
        public Rect[] PackTextures(Texture2D[] textures, int padding)
        {
            int w = 0, h = 0;
            foreach (Texture2D t in textures) { w += t.width + padding; h = Math.Max(h, t.height); }
            Resize(Math.Max(1, w - padding), Math.Max(1, h));
            var rects = new Rect[textures.Length];
            float x = 0;
            for (int i = 0; i < textures.Length; i++)
            {
                rects[i] = new Rect(x / width, 0f, (float)textures[i].width / width, (float)textures[i].height / height);
                x += textures[i].width + padding;
            }
            return rects;
        }

        internal static Texture2D FromFile(byte[] bytes)
        {
            var t = new Texture2D(0, 0) { encoded = bytes };
            // PNG: width and height are the first two fields of the IHDR chunk
            if (bytes != null && bytes.Length >= 24 && bytes[0] == 0x89 && bytes[1] == (byte)'P')
                t.Resize(ReadInt(bytes, 16), ReadInt(bytes, 20));
            return t;
        }

        static int ReadInt(byte[] b, int i) { return b[i] << 24 | b[i + 1] << 16 | b[i + 2] << 8 | b[i + 3]; }
    }

    public class RenderTexture : Texture
    {
        public int depth { get; private set; }
        public bool IsCreated { get; private set; }
        public RenderTexture(int width, int height, int depth) { this.width = width; this.height = height; this.depth = depth; }
        public bool Create() { IsCreated = true; return true; }
        public void Release() { IsCreated = false; }
    }

    public class Shader : Object
    {
        static readonly Dictionary<string, Shader> shaders = new Dictionary<string, Shader>();
        /// <summary>
        /// Always true here; Unity reports whether the shader runs on the current graphics
        /// hardware.
        /// </summary>
        public bool isSupported { get { return true; } }
        public static Shader Find(string name)
        {
            if (name == null) return null;
            // An unknown name gets a new Shader, cached by name, where Unity's Shader.Find returns
            // null.
            if (!shaders.TryGetValue(name, out Shader s)) shaders[name] = s = new Shader { name = name };
            return s;
        }
    }

    public class Material : Object
    {
        readonly Dictionary<string, object> props = new Dictionary<string, object>();

        public Material(Shader shader) { this.shader = shader; }
        public Material(Material source) { shader = source.shader; props = new Dictionary<string, object>(source.props); name = source.name; }

        public Shader shader { get; set; }
        public int renderQueue { get; set; } = 2000;
        public Color color { get { return Get("_Color", Color.white); } set { props["_Color"] = value; } }
        public Texture mainTexture { get { return Get<Texture>("_MainTex", null); } set { props["_MainTex"] = value; } }
        public Vector2 mainTextureOffset { get { return Get("_MainTex_ST", Vector2.zero); } set { props["_MainTex_ST"] = value; } }

        T Get<T>(string key, T fallback) { return props.TryGetValue(key, out object v) && v is T t ? t : fallback; }

        /// <summary>
        /// True only for properties set on this material so far, whereas Unity answers from the
        /// shader's declared properties.
        /// </summary>
        public bool HasProperty(string name) { return props.ContainsKey(name); }
        public void SetColor(string name, Color value) { props[name] = value; }
        public void SetFloat(string name, float value) { props[name] = value; }
        public void SetVector(string name, Vector4 value) { props[name] = value; }
        public void SetTexture(string name, Texture value) { props[name] = value; }
        public Texture2D GetTexture(string name) { return Get<Texture>(name, null) as Texture2D; }
        public float GetFloat(string name) { return Get(name, 0f); }
    }

    public class Mesh : Object
    {
        public Vector2[] uv { get; set; } = new Vector2[0];
        public Vector2[] uv1 { get; set; } = new Vector2[0];
    }

    public class Font : Object { }

    public class AudioClip : Object
    {
        public float length { get; internal set; }
    }

    public class AssetBundle : Object
    {
        internal Object main;
        public Object mainAsset { get { return main; } }
        public void Unload(bool unloadAllLoadedObjects) { if (unloadAllLoadedObjects && main != null) Object.DestroyImmediate(main); main = null; }
    }

    public static class Resources
    {
        static readonly Dictionary<(string, Type), Object> loaded = new Dictionary<(string, Type), Object>();
        static readonly string[] textExt = { ".txt", ".xml", ".bytes", ".json", ".csv", ".htm", ".html", ".yaml" };

        static string Root { get { return Path.Combine(Application.dataPath, "Resources"); } }

        public static Object Load(string path) { return Load(path, null); }
        public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }
        public static Object Load(string path, Type systemTypeInstance)
        {
            if (path == null) return null;
            var key = (path, systemTypeInstance);
            if (loaded.TryGetValue(key, out Object o) && o) return o;
            string file = FileFor(Path.Combine(Root, path));
            o = file != null ? FromFile(file, systemTypeInstance) : null;
            // A path with no loadable file still yields a placeholder (except for TextAsset),
            // where Unity's Resources.Load returns null.
            if (o == null) o = Blank(path, systemTypeInstance);
            if (o != null) loaded[key] = o;
            return o;
        }

        public static T[] LoadAll<T>(string path) where T : Object
        {
            string dir = Path.Combine(Root, path);
            if (!Directory.Exists(dir)) return new T[0];
            return Directory.GetFiles(dir).Where(f => !f.EndsWith(".meta")).OrderBy(f => f, StringComparer.Ordinal)
                .Select(f => Load(Path.Combine(path, Path.GetFileNameWithoutExtension(f)), typeof(T)) as T).Where(t => t != null).ToArray();
        }

        /// <summary>
        /// Frees nothing and returns an operation that is already done, while Unity unloads the
        /// assets nothing refers to.
        /// </summary>
        public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation { done = true }; }

        static string FileFor(string pathNoExt)
        {
            string dir = Path.GetDirectoryName(pathNoExt), name = Path.GetFileName(pathNoExt);
            if (!Directory.Exists(dir)) return null;
            return Directory.GetFiles(dir, name + ".*").Where(f => !f.EndsWith(".meta") && Path.GetFileNameWithoutExtension(f) == name).OrderBy(f => f, StringComparer.Ordinal).FirstOrDefault();
        }

        internal static Object FromFile(string file, Type type)
        {
            string ext = Path.GetExtension(file).ToLowerInvariant();
            string name = Path.GetFileNameWithoutExtension(file);
            bool image = ext == ".png" || ext == ".jpg" || ext == ".jpeg";
            if ((type == null || type.IsAssignableFrom(typeof(TextAsset))) && textExt.Contains(ext))
                return new TextAsset { name = name, data = File.ReadAllBytes(file) };
            if ((type == null || type.IsAssignableFrom(typeof(Texture2D))) && image)
            {
                Texture2D t = Texture2D.FromFile(File.ReadAllBytes(file));
                t.name = name;
                return t;
            }
            return null; // other files (scenes, prefabs, models) are the engine's formats: a placeholder stands in
        }

        // A blank object of the requested kind; prefabs (and untyped loads) become an empty GameObject, built out from
        // the prefab's view when there is one (View.cs).
        internal static Object Blank(string path, Type type)
        {
            string name = Path.GetFileName(path);
            if (type == typeof(TextAsset)) return null; // data, not art: a missing text file is missing
            if (type == null || type == typeof(Object) || type == typeof(GameObject)) return View.Load(Root, path);
            if (typeof(Component).IsAssignableFrom(type)) return View.Load(Root, path).GetComponent(type);
            if (type == typeof(Texture2D) || type == typeof(Texture)) return new Texture2D(0, 0) { name = name };
            if (type == typeof(Material)) return new Material((Shader)null) { name = name };
            if (type == typeof(Shader)) return Shader.Find(name);
            if (typeof(Object).IsAssignableFrom(type) && !type.IsAbstract && type.GetConstructor(Type.EmptyTypes) != null)
            {
                var o = (Object)Activator.CreateInstance(type);
                o.name = name;
                return o;
            }
            return null;
        }
    }

    public class WWWForm
    {
        readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
        public void AddField(string fieldName, string value) { fields.Add(new KeyValuePair<string, string>(fieldName, value ?? "")); }
        public void AddField(string fieldName, int i) { AddField(fieldName, i.ToString()); }
        public Dictionary<string, string> headers { get { return new Dictionary<string, string> { { "Content-Type", "application/x-www-form-urlencoded" } }; } }
        public byte[] data
        {
            get { return Encoding.UTF8.GetBytes(string.Join("&", fields.Select(f => WWW.EscapeURL(f.Key) + "=" + WWW.EscapeURL(f.Value)))); }
        }
    }

    /// <summary>A GET (or a POST when data is given) over HttpClient; file:// URLs are read from disk at once.</summary>
    public class WWW : IDisposable
    {
        static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };
        readonly Task<byte[]> task;
        byte[] result;
        string err;
        bool finished;
        Texture2D tex;
        AssetBundle bundle;

        public string url { get; private set; }

        public WWW(string url) : this(url, (byte[])null, null) { }
        public WWW(string url, WWWForm form) : this(url, form.data, form.headers) { }
        public WWW(string url, byte[] postData) : this(url, postData, null) { }
        public WWW(string url, byte[] postData, Dictionary<string, string> headers)
        {
            this.url = url;
            if (url.StartsWith("file://", StringComparison.OrdinalIgnoreCase))
            {
                string path = url.Substring(7);
                if (path.Length > 2 && path[0] == '/' && path[2] == ':') path = path.Substring(1); // file:///C:/...
                try { result = File.ReadAllBytes(path); }
                catch (Exception e) { err = e is FileNotFoundException || e is DirectoryNotFoundException ? "Couldn't open file " + path : e.Message; }
                finished = true;
                return;
            }
            task = Fetch(url, postData, headers);
        }

        static async Task<byte[]> Fetch(string url, byte[] postData, Dictionary<string, string> headers)
        {
            var req = new HttpRequestMessage(postData == null ? HttpMethod.Get : HttpMethod.Post, url);
            if (postData != null)
            {
                req.Content = new ByteArrayContent(postData);
                req.Content.Headers.TryAddWithoutValidation("Content-Type", "application/x-www-form-urlencoded");
            }
            if (headers != null)
                foreach (var h in headers)
                    if (!(req.Content?.Headers.TryAddWithoutValidation(h.Key, h.Value) ?? false)) req.Headers.TryAddWithoutValidation(h.Key, h.Value);
            using (HttpResponseMessage resp = await client.SendAsync(req).ConfigureAwait(false))
            {
                if (!resp.IsSuccessStatusCode) throw new HttpRequestException((int)resp.StatusCode + " " + resp.ReasonPhrase);
                return await resp.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
            }
        }

        public bool isDone
        {
            get
            {
                if (finished) return true;
                if (!task.IsCompleted) return false;
                if (task.IsFaulted) err = task.Exception.GetBaseException().Message;
                else if (task.IsCanceled) err = "Request timeout";
                else result = task.Result;
                finished = true;
                return true;
            }
        }

        // Reading a result before the request ends waits for it, as the engine does.
        void Wait() { if (!isDone) { try { task.Wait(); } catch (AggregateException) { } bool _ = isDone; } }

        /// <summary>
        /// Only ever 0 or 1 here; Unity reports fractional download progress.
        /// </summary>
        public float progress { get { return isDone ? 1f : 0f; } }
        public string error { get { Wait(); return err; } }
        public byte[] bytes { get { Wait(); return result ?? new byte[0]; } }
        public string text { get { Wait(); return result == null ? "" : TextAsset.Decode(result); } }
        public Texture2D texture { get { Wait(); return tex ?? (tex = Texture2D.FromFile(result)); } }
        public AssetBundle assetBundle
        {
            get
            {
                Wait();
                // bundles are the engine's format (and missing art): a placeholder bundle stands in, even when the file is missing
                if (bundle == null)
                    bundle = new AssetBundle { name = Path.GetFileNameWithoutExtension(url), main = GameObject.Placeholder(Path.GetFileNameWithoutExtension(url)) };
                return bundle;
            }
        }

        /// <summary>
        /// The version is ignored and nothing is cached, so every call downloads anew, unlike
        /// Unity.
        /// </summary>
        public static WWW LoadFromCacheOrDownload(string url, int version) { return new WWW(url); }
        public static string EscapeURL(string s) { return System.Net.WebUtility.UrlEncode(s); }
        /// <summary>
        /// Empty, so disposing does not abort a request still running, unlike Unity.
        /// </summary>
        public void Dispose() { }
    }
}
