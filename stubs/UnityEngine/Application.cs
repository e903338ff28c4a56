// Stands in for the Unity engine: Application, Time, Screen, Input, PlayerPrefs, Debug and Resources.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public enum RuntimePlatform { OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, OSXWebPlayer = 3, OSXDashboardPlayer = 4, WindowsWebPlayer = 5, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13, WebGLPlayer = 17 }
    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }
    public enum SystemLanguage
    {
        Afrikaans, Arabic, Basque, Belarusian, Bulgarian, Catalan, Chinese, Czech, Danish, Dutch, English, Estonian, Faroese, Finnish, French, German,
        Greek, Hebrew, Hugarian, Icelandic, Indonesian, Italian, Japanese, Korean, Latvian, Lithuanian, Norwegian, Polish, Portuguese, Romanian, Russian,
        SerboCroatian, Slovak, Slovenian, Spanish, Swedish, Thai, Turkish, Ukrainian, Vietnamese, ChineseSimplified, ChineseTraditional, Unknown, Hungarian = 18
    }
    public enum ThreadPriority { Low = 0, BelowNormal = 1, Normal = 2, High = 4 }
    public enum ScreenOrientation { Unknown, Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight, AutoRotation, Landscape = 3 }
    public enum DeviceOrientation { Unknown, Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight, FaceUp, FaceDown }
    public enum LogType { Error, Assert, Warning, Log, Exception }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);
        public static RuntimePlatform platform { get { return EngineHost.Platform; } }
        public static bool isMobilePlatform { get { return platform == RuntimePlatform.Android || platform == RuntimePlatform.IPhonePlayer; } }
        /// <summary>
        /// Always false here, unlike Unity, which gives true when the game runs inside the editor.
        /// </summary>
        public static bool isEditor { get { return false; } }
        public static bool isWebPlayer { get { return false; } }
        /// <summary>
        /// Always true here, unlike Unity, which gives false in the editor outside play mode.
        /// </summary>
        public static bool isPlaying { get { return true; } }
        public static bool isLoadingLevel { get { return Engine.S.pendingScene != null; } }
        public static string persistentDataPath { get { return EngineHost.PersistentDataPath; } }
        public static string temporaryCachePath { get { return EngineHost.TemporaryCachePath; } }
        public static string dataPath { get { return EngineHost.DataPath; } }
        public static string streamingAssetsPath { get { return Path.Combine(EngineHost.DataPath, "StreamingAssets"); } }
        public static string version { get { return EngineHost.Version; } }
        public static string bundleIdentifier { get { return EngineHost.BundleIdentifier; } }
        /// <summary>
        /// A fixed string here, not the version of a running engine.
        /// </summary>
        public static string unityVersion { get { return "4.6.9f1"; } }
        public static string loadedLevelName { get { return Engine.S.loadedLevelName; } }
        public static int loadedLevel { get { return Engine.S.loadedLevel; } }
        public static int levelCount { get { return Engine.S.sceneOrder.Count; } }
        public static int targetFrameRate { get; set; } = -1;
        public static bool runInBackground { get; set; }
        public static ThreadPriority backgroundLoadingPriority { get; set; } = ThreadPriority.Normal;
        public static SystemLanguage systemLanguage { get { return EngineHost.SystemLanguage; } }
        public static NetworkReachability internetReachability { get { return EngineHost.InternetReachability; } }
        public static event LogCallback logMessageReceived;
        /// <summary>
        /// Adds the handler to the event here, unlike Unity's RegisterLogCallback, which keeps only
        /// one handler and replaces any earlier one.
        /// </summary>
        public static void RegisterLogCallback(LogCallback handler) { logMessageReceived += handler; }
        internal static void RaiseLog(string msg, string stack, LogType type) { logMessageReceived?.Invoke(msg, stack, type); }

        public static void LoadLevel(string name) { Engine.RequestScene(name, null); }
        public static void LoadLevel(int index) { LoadLevel(SceneName(index)); }
        public static AsyncOperation LoadLevelAsync(string name) { var op = new AsyncOperation(); Engine.RequestScene(name, op); return op; }
        public static AsyncOperation LoadLevelAsync(int index) { return LoadLevelAsync(SceneName(index)); }
        static string SceneName(int i) { var l = Engine.S.sceneOrder; return i >= 0 && i < l.Count ? l[i] : null; }
        public static void Quit()
        {
            if (Engine.S.quit) return;
            Engine.S.quit = true;
            Engine.Broadcast("OnApplicationQuit", null, false);
            EngineHost.Log("[Engine] Application.Quit");
        }
        /// <summary>
        /// Only logs the URL here, unlike Unity, which opens it in the system browser.
        /// </summary>
        public static void OpenURL(string url) { EngineHost.Log("[Engine] OpenURL " + url); }
        /// <summary>
        /// Only logs the call here, unlike Unity, which calls the JavaScript function on the web
        /// player's page.
        /// </summary>
        public static void ExternalCall(string functionName, params object[] args)
        {
            EngineHost.Log("[Engine] ExternalCall " + functionName + "(" + string.Join(", ", Array.ConvertAll(args ?? new object[0], a => "" + a)) + ")");
        }
        /// <summary>
        /// Only logs the script here, unlike Unity, which evaluates it in the web player's page.
        /// </summary>
        public static void ExternalEval(string script) { EngineHost.Log("[Engine] ExternalEval " + script); }
        /// <summary>
        /// Only logs the file name here, unlike Unity, which writes a PNG screenshot to that file.
        /// </summary>
        public static void CaptureScreenshot(string filename) { EngineHost.Log("[Engine] CaptureScreenshot " + filename); }
    }

    public static class Time
    {
        public static float time { get { return Engine.S.time; } }
        public static float unscaledTime { get { return Engine.S.unscaledTime; } }
        public static float deltaTime { get { return Engine.S.deltaTime; } }
        public static float unscaledDeltaTime { get { return Engine.S.unscaledDeltaTime; } }
        /// <summary>
        /// Returns the raw deltaTime here, unlike Unity, which smooths it over recent frames.
        /// </summary>
        public static float smoothDeltaTime { get { return Engine.S.deltaTime; } }
        public static float fixedDeltaTime { get { return Engine.S.fixedDeltaTime; } set { Engine.S.fixedDeltaTime = value; } }
        public static float fixedTime { get { return Engine.S.time - Engine.S.fixedAcc; } }
        public static float maximumDeltaTime { get; set; } = 0.3333333f;
        public static float realtimeSinceStartup { get { return Engine.S.realtime; } }
        public static float timeSinceLevelLoad { get { return Engine.S.time - Engine.S.levelLoadTime; } }
        public static int frameCount { get { return Engine.S.frameCount; } }
        public static int captureFramerate { get; set; }
        public static float timeScale
        {
            get { return Engine.S.timeScale; }
            set { if (value < 0) throw new ArgumentException("Time.timeScale is out of range."); Engine.S.timeScale = value; }
        }
    }

    public sealed class Resolution { public int width, height, refreshRate; }

    public static class Screen
    {
        public static int width { get { return EngineHost.ScreenWidth; } }
        public static int height { get { return EngineHost.ScreenHeight; } }
        /// <summary>
        /// A fixed 96 here, unlike Unity, which reports the device's own dpi.
        /// </summary>
        public static float dpi { get { return 96f; } }
        public static bool fullScreen { get; set; }
        public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
        public static ScreenOrientation orientation { get; set; } = ScreenOrientation.LandscapeLeft;
        public static bool autorotateToPortrait { get; set; }
        public static bool autorotateToPortraitUpsideDown { get; set; }
        public static bool autorotateToLandscapeLeft { get; set; } = true;
        public static bool autorotateToLandscapeRight { get; set; } = true;
        public static bool showCursor { get; set; } = true;
        /// <summary>
        /// The refresh rate is a fixed 60 here, not the display's own rate.
        /// </summary>
        public static Resolution currentResolution { get { return new Resolution { width = width, height = height, refreshRate = 60 }; } }
        public static void SetResolution(int w, int h, bool full) { EngineHost.ScreenWidth = w; EngineHost.ScreenHeight = h; fullScreen = full; }
    }
    public sealed class SleepTimeout
    {
        public const int NeverSleep = -1;
        public const int SystemSetting = -2;
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Unity keeps prefs in platform storage. Here they live in a tab-separated UTF-8 text file
        /// with one line per key: a type tag (i, f or s), the escaped key and the escaped value.
        /// The file is reread whenever persistentDataPath changes.
        /// </summary>
        static Dictionary<string, object> Data
        {
            get
            {
                string path = FilePath;
                if (Engine.S.prefs == null || Engine.S.prefsPath != path)
                {
                    Engine.S.prefsPath = path;
                    Engine.S.prefs = new Dictionary<string, object>();
                    if (File.Exists(path))
                        foreach (var line in File.ReadAllLines(path, Encoding.UTF8))
                        {
                            var p = line.Split('\t');
                            if (p.Length != 3) continue;
                            string k = Unescape(p[1]), v = Unescape(p[2]);
                            Engine.S.prefs[k] = p[0] == "i" ? int.Parse(v) : p[0] == "f" ? float.Parse(v, System.Globalization.CultureInfo.InvariantCulture) : (object)v;
                        }
                }
                return Engine.S.prefs;
            }
        }
        static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); } }
        static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r"); }
        static string Unescape(string s)
        {
            var sb = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] != '\\' || i + 1 >= s.Length) { sb.Append(s[i]); continue; }
                char c = s[++i];
                sb.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c);
            }
            return sb.ToString();
        }
        public static void Save()
        {
            var sb = new StringBuilder();
            foreach (var kv in Data)
            {
                string t = kv.Value is int ? "i" : kv.Value is float ? "f" : "s";
                string v = kv.Value is float f ? f.ToString("R", System.Globalization.CultureInfo.InvariantCulture) : kv.Value.ToString();
                sb.Append(t).Append('\t').Append(Escape(kv.Key)).Append('\t').Append(Escape(v)).Append('\n');
            }
            Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
            File.WriteAllText(FilePath, sb.ToString(), new UTF8Encoding(false));
        }
        /// <summary>
        /// Every set here writes the whole file at once, unlike Unity, which writes prefs to disk
        /// on Save or when the application quits.
        /// </summary>
        static void Set(string key, object v) { Data[key] = v; Save(); }
        public static void SetInt(string key, int value) { Set(key, value); }
        public static void SetFloat(string key, float value) { Set(key, value); }
        public static void SetString(string key, string value) { Set(key, value ?? ""); }
        public static int GetInt(string key, int defaultValue = 0) { return Data.TryGetValue(key, out var v) && v is int i ? i : defaultValue; }
        public static float GetFloat(string key, float defaultValue = 0f) { return Data.TryGetValue(key, out var v) && v is float f ? f : defaultValue; }
        public static string GetString(string key, string defaultValue = "") { return Data.TryGetValue(key, out var v) && v is string s ? s : defaultValue; }
        public static bool HasKey(string key) { return Data.ContainsKey(key); }
        public static void DeleteKey(string key) { if (Data.Remove(key)) Save(); }
        public static void DeleteAll() { Data.Clear(); Save(); }
    }

    public static class Debug
    {
        public static bool developerConsoleVisible { get; set; }
        public static bool isDebugBuild { get { return EngineHost.IsDebugBuild; } }
        static void Write(LogType type, object message)
        {
            string s = message == null ? "Null" : message.ToString();
            EngineHost.Log(type == LogType.Log ? s : type + ": " + s);
            // The stack trace given to log handlers is always empty here, unlike Unity, which
            // passes the real trace.
            Application.RaiseLog(s, "", type);
        }
        public static void Log(object message) { Write(LogType.Log, message); }
        /// <summary>
        /// The context object is ignored here, unlike Unity, which uses it to select that object
        /// from the editor console.
        /// </summary>
        public static void Log(object message, Object context) { Write(LogType.Log, message); }
        public static void LogFormat(string format, params object[] args) { Write(LogType.Log, string.Format(format, args)); }
        public static void LogWarning(object message) { Write(LogType.Warning, message); }
        public static void LogWarning(object message, Object context) { Write(LogType.Warning, message); }
        public static void LogWarningFormat(string format, params object[] args) { Write(LogType.Warning, string.Format(format, args)); }
        public static void LogError(object message) { Write(LogType.Error, message); }
        public static void LogError(object message, Object context) { Write(LogType.Error, message); }
        public static void LogErrorFormat(string format, params object[] args) { Write(LogType.Error, string.Format(format, args)); }
        public static void LogException(Exception e) { Write(LogType.Exception, e); }
        public static void LogException(Exception e, Object context) { Write(LogType.Exception, e); }
        /// <summary>
        /// The draw calls here do nothing, unlike Unity, which draws the line in the Scene view.
        /// </summary>
        public static void DrawLine(Vector3 a, Vector3 b) { }
        public static void DrawLine(Vector3 a, Vector3 b, Color c) { }
        public static void DrawLine(Vector3 a, Vector3 b, Color c, float duration) { }
        public static void DrawRay(Vector3 a, Vector3 d) { }
        public static void DrawRay(Vector3 a, Vector3 d, Color c) { }
        /// <summary>
        /// Does nothing here, unlike Unity, which pauses the editor.
        /// </summary>
        public static void Break() { }
        public static void ClearDeveloperConsole() { }
    }

    public static class Resources
    {
        static readonly string[] TextExt = { ".txt", ".json", ".xml", ".bytes", ".csv", ".html", ".htm", ".yaml", ".fnt" };

        // Finds a file below the Resources folder: exact, then case-insensitive; with or without a text extension.
        internal static string FindFile(string root, string path)
        {
            if (string.IsNullOrEmpty(path) || !Directory.Exists(root)) return null;
            string dir = root;
            var parts = path.Replace('\\', '/').Trim('/').Split('/');
            for (int i = 0; i < parts.Length - 1; i++)
            {
                if (parts[i].Length == 0) continue;
                string next = Path.Combine(dir, parts[i]);
                if (!Directory.Exists(next))
                {
                    next = null;
                    foreach (var d in Directory.GetDirectories(dir))
                        if (string.Equals(Path.GetFileName(d), parts[i], StringComparison.OrdinalIgnoreCase)) { next = d; break; }
                    if (next == null) return null;
                }
                dir = next;
            }
            string leaf = parts[parts.Length - 1];
            string exact = Path.Combine(dir, leaf);
            if (File.Exists(exact)) return exact;
            foreach (var f in Directory.GetFiles(dir))
            {
                string n = Path.GetFileName(f);
                if (string.Equals(n, leaf, StringComparison.OrdinalIgnoreCase)) return f;
                if (string.Equals(Path.GetFileNameWithoutExtension(n), leaf, StringComparison.OrdinalIgnoreCase)
                    && Array.IndexOf(TextExt, Path.GetExtension(n).ToLowerInvariant()) >= 0) return f;
            }
            return null;
        }
        internal static bool IsArtType(Type t)
        {
            if (t == null || t == typeof(Object) || typeof(TextAsset).IsAssignableFrom(t) || typeof(ScriptableObject).IsAssignableFrom(t)) return false;
            if (t == typeof(GameObject) || typeof(Component).IsAssignableFrom(t)) return true;
            string asm = t.Assembly.GetName().Name;
            return typeof(Object).IsAssignableFrom(t) && (asm == "UnityEngine" || asm == "Plugins");
        }
        // A blank stand-in for art that is not in the data: an asset GameObject (carrying the component asked for) or an empty asset.
        internal static Object Placeholder(string name, Type t, string path = null)
        {
            if (t == typeof(GameObject) || typeof(Component).IsAssignableFrom(t))
            {
                var go = new GameObject(name, true) { m_blank = true };
                if (t == typeof(GameObject))
                {
                    Type[] comps;
                    if (path == null || !Engine.S.prefabs.TryGetValue(path.Trim('/'), out comps))
                    {
                        Type byName = Engine.ScriptNamed(name);
                        comps = byName != null ? new[] { byName } : new Type[0];
                    }
                    foreach (var c in comps) Engine.AddComponent(go, c, false);
                    Action<GameObject> build;
                    if (path != null && Engine.S.prefabBuilders.TryGetValue(path.Trim('/'), out build))
                    {
                        Engine.S.buildingPrefab++;
                        try { build(go); } finally { Engine.S.buildingPrefab--; }
                    }
                    return go;
                }
                return t == typeof(Transform) ? go.transform : (Object)Engine.AddComponent(go, t, false);
            }
            Type ct = Engine.Concrete(t);
            if (ct == null) return null;
            Object o = ct == typeof(Texture2D) ? new Texture2D(2, 2) : ct == typeof(Material) ? new Material((Shader)null)
                : ct == typeof(RenderTexture) ? new RenderTexture(2, 2, 0) : (Object)Activator.CreateInstance(ct, true);
            o.m_name = name;
            return o;
        }
        static bool Wanted(Type t) { return t == null || t.IsAssignableFrom(typeof(TextAsset)); }

        public static Object Load(string path) { return Load(path, typeof(Object)); }
        public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }
        public static Object Load(string path, Type systemTypeInstance)
        {
            if (path == null) return null;
            Type t = systemTypeInstance ?? typeof(Object);
            string key = path.ToLowerInvariant() + "|" + t.FullName;
            if (Engine.S.assets.TryGetValue(key, out var cached) && !Object.IsNull(cached)) return cached;
            Object r = null;
            string file = FindFile(EngineHost.ResourcesPath, path);
            // Only files with a text extension under the Resources folder are read here, as
            // TextAsset. A missing art type gets a blank placeholder object instead of the null
            // that Unity returns. So a caller that tests for null does not see art as missing.
            if (file != null && Wanted(t)) r = new TextAsset(Path.GetFileNameWithoutExtension(file), File.ReadAllBytes(file));
            else if (IsArtType(t)) r = Placeholder(Path.GetFileName(path.TrimEnd('/')), t, path);
            else if (t == typeof(Object) && Engine.S.prefabs.ContainsKey(path.Trim('/'))) r = Placeholder(Path.GetFileName(path.TrimEnd('/')), typeof(GameObject), path);
            if (r != null) Engine.S.assets[key] = r;
            return r;
        }
        public static Object[] LoadAll(string path) { return LoadAll(path, typeof(Object)); }
        public static T[] LoadAll<T>(string path) where T : Object { return Array.ConvertAll(LoadAll(path, typeof(T)), o => (T)o); }
        public static Object[] LoadAll(string path, Type systemTypeInstance)
        {
            var r = new List<Object>();
            Type t = systemTypeInstance ?? typeof(Object);
            // A type that TextAsset cannot be assigned to gives an empty array here, unlike Unity,
            // which returns the folder's assets of that type.
            if (!Wanted(systemTypeInstance)) return Engine.Typed(t, r);
            string dir = Path.Combine(EngineHost.ResourcesPath, (path ?? "").Trim('/'));
            if (!Directory.Exists(dir))
            {
                string f = FindFile(EngineHost.ResourcesPath, path);
                var one = f != null ? Load(path, systemTypeInstance) : null;
                if (one != null) r.Add(one);
                return Engine.Typed(t, r);
            }
            var files = Directory.GetFiles(dir, "*", SearchOption.AllDirectories);
            Array.Sort(files, StringComparer.Ordinal);
            foreach (var f in files)
            {
                if (Array.IndexOf(TextExt, Path.GetExtension(f).ToLowerInvariant()) < 0) continue;
                string rel = Path.GetRelativePath(EngineHost.ResourcesPath, f).Replace('\\', '/');
                var o = Load(rel, systemTypeInstance);
                if (o != null) r.Add(o);
            }
            return Engine.Typed(t, r);
        }
        public static ResourceRequest LoadAsync(string path) { return LoadAsync(path, typeof(Object)); }
        /// <summary>
        /// Loads at once, and the request is done before it is returned. Unity spreads the load
        /// over later frames.
        /// </summary>
        public static ResourceRequest LoadAsync(string path, Type type) { var q = new ResourceRequest { m_asset = Load(path, type) }; q.m_done = true; return q; }
        public static Object[] FindObjectsOfTypeAll(Type type)
        {
            var r = Engine.FindObjects(type, true);
            foreach (var a in Engine.S.assets.Values)
                if (!Object.IsNull(a) && type.IsInstanceOfType(a) && !r.Contains(a)) r.Add(a);
            return Engine.Typed(type, r);
        }
        public static T[] FindObjectsOfTypeAll<T>() where T : Object { return Array.ConvertAll(FindObjectsOfTypeAll(typeof(T)), o => (T)o); }
        /// <summary>
        /// Only drops the asset from the load cache here. Unity frees the asset's memory.
        /// </summary>
        public static void UnloadAsset(Object assetToUnload)
        {
            foreach (var kv in new List<KeyValuePair<string, Object>>(Engine.S.assets))
                if (kv.Value == (object)assetToUnload) Engine.S.assets.Remove(kv.Key);
        }
        /// <summary>
        /// Completes at once without unloading anything here, unlike Unity, which frees assets that
        /// nothing references.
        /// </summary>
        public static AsyncOperation UnloadUnusedAssets() { var op = new AsyncOperation(); op.m_done = true; return op; }
    }
    public class ResourceRequest : AsyncOperation
    {
        internal Object m_asset;
        public Object asset { get { return m_asset; } }
    }
}
