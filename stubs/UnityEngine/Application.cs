// Stand-in for the Unity engine's player services (UnityEngine.Application, Debug, PlayerPrefs, Screen,
// SystemInfo, Input, Caching, QualitySettings). Paths come from settings; logs go to the console.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public enum RuntimePlatform { OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, OSXWebPlayer = 3, WindowsEditor = 7, IPhonePlayer = 8, Android = 11 }
    public enum SystemLanguage { Chinese = 6, English = 10, Thai = 36, Vietnamese = 39, Unknown = 42 }
    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }
    public enum LogType { Error, Assert, Warning, Log, Exception }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);
        internal static LogCallback logCallback;

        static string data, streaming, persistent;

        /// <summary>The assets folder. Setting: UNITY_DATA_PATH, else the nearest 007_Battle/Assets above the working folder.</summary>
        public static string dataPath
        {
            get { return data ?? (data = Full(Environment.GetEnvironmentVariable("UNITY_DATA_PATH") ?? FindAssets())); }
            set { data = Full(value); }
        }
        /// <summary>Setting: UNITY_STREAMING_ASSETS_PATH, else dataPath/StreamingAssets (the desktop player's layout).</summary>
        public static string streamingAssetsPath
        {
            get { return streaming ?? (streaming = Full(Environment.GetEnvironmentVariable("UNITY_STREAMING_ASSETS_PATH") ?? Path.Combine(dataPath, "StreamingAssets"))); }
            set { streaming = Full(value); }
        }
        /// <summary>Setting: UNITY_PERSISTENT_DATA_PATH, else a folder under the system's temp folder. Created on first use.</summary>
        public static string persistentDataPath
        {
            get
            {
                if (persistent == null) persistent = Full(Environment.GetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH") ?? Path.Combine(Path.GetTempPath(), "unity-player", "persistent"));
                Directory.CreateDirectory(persistent);
                return persistent;
            }
            set { persistent = Full(value); }
        }

        static string Full(string p) { return Path.GetFullPath(p).Replace('\\', '/').TrimEnd('/'); }

        static string FindAssets()
        {
            foreach (string start in new[] { Directory.GetCurrentDirectory(), AppContext.BaseDirectory })
                for (var d = new DirectoryInfo(start); d != null; d = d.Parent)
                {
                    string p = Path.Combine(d.FullName, "007_Battle", "Assets");
                    if (Directory.Exists(p)) return p;
                }
            return Path.Combine(Directory.GetCurrentDirectory(), "007_Battle", "Assets");
        }

        public static RuntimePlatform platform { get; set; } = RuntimePlatform.WindowsPlayer;
        public static SystemLanguage systemLanguage { get; set; } = SystemLanguage.Chinese;
        public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;
        public static bool isPlaying { get { return true; } }
        public static int targetFrameRate { get; set; } = -1;
        public static int loadedLevel { get; internal set; }
        public static string loadedLevelName { get; internal set; } = "";
        public static bool isQuitting { get; private set; }

        public static void RegisterLogCallback(LogCallback handler) { logCallback = handler; }

        public static void LoadLevel(string name) { Player.LoadLevel(name, false, false); }
        public static AsyncOperation LoadLevelAsync(string name) { return Player.LoadLevel(name, false, true); }
        public static AsyncOperation LoadLevelAdditiveAsync(string name) { return Player.LoadLevel(name, true, true); }

        /// <summary>
        /// Only sets the isQuitting flag, and the process keeps running, whereas Unity's Quit ends
        /// the player.
        /// </summary>
        public static void Quit() { isQuitting = true; }
    }

    public static class Debug
    {
        static void Write(LogType type, string text, string stack)
        {
            (type == LogType.Log ? Console.Out : Console.Error).WriteLine((type == LogType.Log ? "" : type + ": ") + text);
            Application.logCallback?.Invoke(text, stack ?? "", type);
        }

        public static void Log(object message) { Write(LogType.Log, Text(message), null); }
        public static void LogWarning(object message) { Write(LogType.Warning, Text(message), null); }
        public static void LogError(object message) { Write(LogType.Error, Text(message), null); }
        public static void LogException(Exception e) { Write(LogType.Exception, e.GetType().Name + ": " + e.Message, e.StackTrace); }
        /// <summary>
        /// Does nothing here, while Unity clears the on-screen developer console of development
        /// builds.
        /// </summary>
        public static void ClearDeveloperConsole() { }

        static string Text(object o) { return o == null ? "Null" : Convert.ToString(o, CultureInfo.InvariantCulture); }
    }

    /// <summary>Kept in memory; Save (and the first read) use prefs.txt under persistentDataPath.</summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, string> values;

        static Dictionary<string, string> Values
        {
            get
            {
                if (values != null) return values;
                values = new Dictionary<string, string>();
                string file = FilePath;
                if (File.Exists(file))
                    foreach (string line in File.ReadAllLines(file))
                    {
                        int tab = line.IndexOf('\t');
                        if (tab > 0) values[Unescape(line.Substring(0, tab))] = Unescape(line.Substring(tab + 1));
                    }
                return values;
            }
        }

        static string FilePath { get { return Path.Combine(Application.persistentDataPath, "prefs.txt"); } }
        static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r"); }
        static string Unescape(string s)
        {
            var sb = new System.Text.StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] != '\\' || i + 1 == s.Length) { sb.Append(s[i]); continue; }
                char c = s[++i];
                sb.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c);
            }
            return sb.ToString();
        }

        public static bool HasKey(string key) { return Values.ContainsKey(key); }
        public static void DeleteKey(string key) { Values.Remove(key); }
        public static void DeleteAll() { Values.Clear(); }
        public static void SetString(string key, string value) { Values[key] = value ?? ""; }
        public static void SetInt(string key, int value) { Values[key] = value.ToString(CultureInfo.InvariantCulture); }
        public static void SetFloat(string key, float value) { Values[key] = value.ToString("R", CultureInfo.InvariantCulture); }
        public static string GetString(string key) { return GetString(key, ""); }
        public static string GetString(string key, string defaultValue) { return Values.TryGetValue(key, out string v) ? v : defaultValue; }
        public static int GetInt(string key) { return GetInt(key, 0); }
        /// <summary>
        /// Every value is stored as text, so GetInt and GetFloat parse whatever string is under the
        /// key: after SetString("n", "12"), GetInt("n") gives 12 here, while Unity keeps each key's
        /// type and returns the default when the types differ.
        /// </summary>
        public static int GetInt(string key, int defaultValue) { return Values.TryGetValue(key, out string v) && int.TryParse(v, NumberStyles.Integer, CultureInfo.InvariantCulture, out int i) ? i : defaultValue; }
        public static float GetFloat(string key) { return GetFloat(key, 0f); }
        public static float GetFloat(string key, float defaultValue) { return Values.TryGetValue(key, out string v) && float.TryParse(v, NumberStyles.Float, CultureInfo.InvariantCulture, out float f) ? f : defaultValue; }

        /// <summary>
        /// Prefs reach the disk only through Save, whereas Unity also writes them when the
        /// application quits, so changes not saved here are lost when the process ends.
        /// </summary>
        public static void Save()
        {
            File.WriteAllLines(FilePath, Values.Select(p => Escape(p.Key) + "\t" + Escape(p.Value)));
        }
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed at 1280 by 720 until SetResolution is called, whereas Unity reports the real
        /// window or screen size.
        /// </summary>
        public static int width { get; private set; } = 1280;
        public static int height { get; private set; } = 720;
        public static bool fullScreen { get; set; }
        public static int sleepTimeout { get; set; }
        public static void SetResolution(int width, int height, bool fullscreen) { Screen.width = width; Screen.height = height; fullScreen = fullscreen; }
    }

    public static class SystemInfo
    {
        /// <summary>
        /// A fixed text here, whereas Unity reports the machine's model.
        /// </summary>
        public static string deviceModel { get { return "PC"; } }
        public static string deviceName { get { return Environment.MachineName; } }
        /// <summary>
        /// A fresh random value on every run unless the host sets it, so it does not stay the same
        /// across launches as Unity's per-device identifier does.
        /// </summary>
        public static string deviceUniqueIdentifier { get; set; } = Guid.NewGuid().ToString("N");
        public static string operatingSystem { get { return Environment.OSVersion.ToString(); } }
        public static int processorCount { get { return Environment.ProcessorCount; } }
        public static int systemMemorySize { get { return (int)(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes / (1024 * 1024)); } }
        public static int graphicsMemorySize { get; set; } = 1024;
        public static int graphicsShaderLevel { get; set; } = 30;
        public static bool supportsImageEffects { get { return false; } }
    }

    public enum KeyCode { None = 0, Escape = 27, Alpha0 = 48, Alpha1 = 49, Alpha2 = 50, Alpha3 = 51, Q = 113, V = 118, Z = 122 }
    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public Vector2 position { get; set; }
        public TouchPhase phase { get; set; }
    }

    /// <summary>No input unless the host sets it (the setters are the host's; the scripts only read).</summary>
    public static class Input
    {
        public static readonly List<Touch> touches = new List<Touch>();
        public static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
        public static readonly HashSet<int> mouseButtons = new HashSet<int>(), mouseButtonsDown = new HashSet<int>(), mouseButtonsUp = new HashSet<int>();
        public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        public static Vector3 mousePosition { get; set; }
        public static bool simulateMouseWithTouches { get; set; } = true;
        public static int touchCount { get { return touches.Count; } }
        public static Touch GetTouch(int index) { return touches[index]; }
        public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }
        public static bool GetMouseButton(int button) { return mouseButtons.Contains(button); }
        public static bool GetMouseButtonDown(int button) { return mouseButtonsDown.Contains(button); }
        public static bool GetMouseButtonUp(int button) { return mouseButtonsUp.Contains(button); }
        public static float GetAxis(string axisName) { return axes.TryGetValue(axisName, out float v) ? v : 0f; }
    }

    public static class Caching
    {
        /// <summary>Clears the downloaded-bundle cache (WWW.LoadFromCacheOrDownload keeps nothing, so there is nothing to clear).</summary>
        public static bool CleanCache() { return true; }
    }

    public static class QualitySettings
    {
        static int level = 3;
        const int Levels = 6;
        public static int GetQualityLevel() { return level; }
        public static void SetQualityLevel(int index) { level = Mathf.Clamp(index, 0, Levels - 1); }
        public static void IncreaseLevel() { SetQualityLevel(level + 1); }
        public static void DecreaseLevel() { SetQualityLevel(level - 1); }
    }
}
