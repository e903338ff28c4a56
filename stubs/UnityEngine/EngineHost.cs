// Stands in for the Unity engine: the host side that the player program (stubs/UnityPlayer) and the tests drive.
//
// EngineHost (static):
//   Folders   ResourcesPath (Resources.Load root; default "<folder of UnityEngine.dll>/Resources"),
//             PersistentDataPath / TemporaryCachePath (default "<that folder>/PlayerData/persistent|cache"; PlayerPrefs.txt
//             lives in PersistentDataPath), DataPath (default that folder). Setting a path creates the folder.
//             UseTemporaryFolders() points persistent and cache data at a new empty folder under the system temp folder (tests).
//   Scenes    RegisterScene(name, rootComponentTypes...): a scene is a name plus the root components its objects carry; loading it
//             destroys every object not marked DontDestroyOnLoad, then makes one GameObject per type (named after the type) with
//             that component (typeof(Camera) gives "Main Camera" tagged MainCamera), then runs Awake/OnEnable on all of them
//             (Start comes with the next frame).
//             LoadScene(name) loads now; Application.LoadLevel loads at the end of the current (or next) frame, LoadLevelAsync
//             a frame later (its progress reads 0.9 in between).
//             SceneLoaded event and a log line "[Engine] scene loaded: <name>" for each load. LoadedScene = Application.loadedLevelName.
//   Prefabs   Resources.Load of a GameObject that the data lacks gives a blank asset GameObject (named after the file) carrying
//             the components RegisterPrefab(resourcePath, types...) names for that path, else the script class whose full name
//             equals the file name (the game names prefabs after their class), else none. Instantiate copies it.
//             RegisterPrefab(resourcePath, build) has build(root) lay out the prefab's content once, on the first load: the
//             objects it makes are part of the asset (no Awake, not in the scene) until Instantiate copies them.
//   Wiring    AddComponent (also for a scene's root components) gives each null serialized field (public or [SerializeField])
//             that a game class declares, of type GameObject or of an engine/plug-in component type, a new blank child object
//             carrying that component, before Awake; arrays/Lists of such types become empty. Plug-in classes' own fields and
//             fields of the game's own types stay as they are. Such blank objects (and blank prefab placeholders and their
//             copies) gain a component when a Unity-4 shortcut (.animation, .camera, .collider, .renderer, .rigidbody,
//             .particleSystem, .audio) asks for it; GetComponent stays exact.
//   Copies    Instantiate copies serialized fields of Unity-serializable types (references into the copied hierarchy point at
//             the copies; [Serializable] data is copied deeply); other private state starts as the constructor leaves it.
//   Frames    RunFrame() / RunFrames(n) / RunFrames(n, untilQuit) advance the frame clock by TimeStep (default 1/30 s) per frame:
//             Start, FixedUpdate, Update, Invoke timers, coroutines, LateUpdate, end-of-frame coroutines, due Destroys, scene load.
//             RunUntil(predicate, maxFrames) runs frames until predicate() is true.
//   Quit      QuitRequested: set by Application.Quit (OnApplicationQuit is sent to the scripts).
//   App msgs  SendApplicationPause(bool), SendApplicationFocus(bool), SendApplicationQuit().
//   Input     KeyDown/KeyUp(KeyCode), MouseButton(int, bool), MousePosition, AddTouch(Touch): they take effect at the next frame.
//   Logs      every Debug.Log* and engine line goes through Log(): LogLine event, Lines (last 2000), console echo when Echo (default true).
//   Errors    Exceptions: what scripts threw inside engine calls (logged and swallowed, as Unity does).
//   Platform  Platform: what Application.platform reports (default WindowsPlayer; Android or IPhonePlayer make isMobilePlatform
//             true). The compile-time defines stay as they are. Reset() brings back the desktop.
//   Java      RegisterJavaClass(className, standIn): AndroidJavaClass(className) calls reach standIn (an object, or a
//             Type for static members): Call/CallStatic its public method of that name and argument count, GetStatic its field or
//             property), on any platform. Unity's own com.unity3d.player.UnityPlayer (currentActivity, runOnUiThread) is built in
//             and answers on Android only.
//             UnitySendMessage(objectName, method, message): how a Java stand-in answers; the message reaches that object's method
//             at the start of the next frame, as Unity delivers it.
//   Hosts     MapHost(host, "127.0.0.1:port") adds to the DRAVELIO_HOSTS / DRAVELIO_HOSTS_FILE mapping that WWW uses.
//   Threads   the engine state is one static world: scripts run on the thread that calls RunFrame/LoadScene; tests that use
//             it belong in one xunit collection (not run in parallel). LogLine may also fire on WWW's worker threads.
//   Reset()   drops every object, coroutine, scene, prefab and Java class registration, the platform, time, input, cached asset and the quit flag (folders stay).
// Settings the engine reports: ScreenWidth/ScreenHeight (1280x720), SystemLanguage (Korean), InternetReachability
// (ReachableViaLocalAreaNetwork), IsDebugBuild (false), Version, BundleIdentifier.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class EngineHost
    {
        static readonly string s_base = Path.GetDirectoryName(typeof(EngineHost).Assembly.Location) ?? AppContext.BaseDirectory;
        static string s_resources = Path.Combine(s_base, "Resources");
        static string s_persistent = Path.Combine(s_base, "PlayerData", "persistent");
        static string s_cache = Path.Combine(s_base, "PlayerData", "cache");
        static string s_data = s_base;
        static string Dir(string p) { if (!string.IsNullOrEmpty(p)) Directory.CreateDirectory(p); return p; }

        public static string ResourcesPath { get { return s_resources; } set { s_resources = value; } }
        public static string PersistentDataPath { get { return Dir(s_persistent); } set { s_persistent = Dir(value); } }
        public static string TemporaryCachePath { get { return Dir(s_cache); } set { s_cache = Dir(value); } }
        public static string DataPath { get { return s_data; } set { s_data = value; } }

        public static string UseTemporaryFolders()
        {
            string root = Path.Combine(Path.GetTempPath(), "dravelio-" + Guid.NewGuid().ToString("N").Substring(0, 12));
            PersistentDataPath = Path.Combine(root, "persistent");
            TemporaryCachePath = Path.Combine(root, "cache");
            return root;
        }

        public static int ScreenWidth { get; set; } = 1280;
        public static int ScreenHeight { get; set; } = 720;
        public static SystemLanguage SystemLanguage { get; set; } = SystemLanguage.Korean;
        public static NetworkReachability InternetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;
        public static bool IsDebugBuild { get; set; }
        public static string Version { get; set; } = "1.0";
        public static string BundleIdentifier { get; set; } = "";

        public static void RegisterScene(string name, params Type[] rootComponents)
        {
            if (!Engine.S.scenes.ContainsKey(name)) Engine.S.sceneOrder.Add(name);
            Engine.S.scenes[name] = rootComponents ?? new Type[0];
        }
        public static void RegisterPrefab(string resourcePath, params Type[] components)
        {
            Engine.S.prefabs[resourcePath.Trim('/')] = components ?? new Type[0];
        }
        public static void RegisterPrefab(string resourcePath, Action<GameObject> build)
        {
            RegisterPrefab(resourcePath);
            Engine.S.prefabBuilders[resourcePath.Trim('/')] = build;
        }
        public static IList<string> Scenes { get { return Engine.S.sceneOrder.AsReadOnly(); } }
        public static bool LoadScene(string name) { return Engine.LoadScene(name); }
        public static string LoadedScene { get { return Engine.S.loadedLevelName; } }
        public static event Action<string> SceneLoaded;
        internal static void OnSceneLoaded(string name) { SceneLoaded?.Invoke(name); }

        public static float TimeStep { get { return Engine.S.step; } set { Engine.S.step = value; } }
        public static void RunFrame() { Engine.Frame(Engine.S.step); }
        public static void RunFrames(int n) { RunFrames(n, false); }
        public static int RunFrames(int n, bool untilQuit)
        {
            int i = 0;
            for (; i < n && !(untilQuit && QuitRequested); i++) RunFrame();
            return i;
        }
        public static bool RunUntil(Func<bool> done, int maxFrames)
        {
            for (int i = 0; i < maxFrames; i++) { if (done()) return true; RunFrame(); }
            return done();
        }
        public static int FrameCount { get { return Engine.S.frameCount; } }

        public static bool QuitRequested { get { return Engine.S.quit; } }
        public static void SendApplicationPause(bool paused) { Engine.Broadcast("OnApplicationPause", paused, true); }
        public static void SendApplicationFocus(bool focused) { Engine.Broadcast("OnApplicationFocus", focused, true); }
        public static void SendApplicationQuit() { Application.Quit(); }

        public static void KeyDown(KeyCode k) { Engine.S.input.queued.Add(new KeyValuePair<KeyCode, bool>(k, true)); }
        public static void KeyUp(KeyCode k) { Engine.S.input.queued.Add(new KeyValuePair<KeyCode, bool>(k, false)); }
        public static void MouseButton(int button, bool down) { if (down) KeyDown(KeyCode.Mouse0 + button); else KeyUp(KeyCode.Mouse0 + button); }
        public static Vector3 MousePosition { get { return Engine.S.input.mouse; } set { Engine.S.input.mouse = value; } }
        public static void AddTouch(Touch t) { Engine.S.input.queuedTouches.Add(t); }

        static readonly object s_logLock = new object();
        static readonly List<string> s_lines = new List<string>();
        public static bool Echo { get; set; } = true;
        public static event Action<string> LogLine;
        public static IList<string> Lines { get { lock (s_logLock) return s_lines.ToArray(); } }
        public static void Log(string line)
        {
            lock (s_logLock)
            {
                s_lines.Add(line);
                if (s_lines.Count > 2000) s_lines.RemoveRange(0, s_lines.Count - 2000);
            }
            if (Echo) Console.WriteLine(line);
            LogLine?.Invoke(line);
        }
        public static IList<Exception> Exceptions { get { return Engine.S.exceptions.AsReadOnly(); } }

        public static RuntimePlatform Platform { get { return Engine.S.platform; } set { Engine.S.platform = value; } }
        public static void RegisterJavaClass(string className, object standIn) { Engine.S.javaClasses[className] = standIn; }
        public static void UnitySendMessage(string objectName, string methodName, string message)
        {
            lock (Engine.S.javaMessages) Engine.S.javaMessages.Add(new[] { objectName, methodName, message });
        }

        public static void MapHost(string host, string loopbackTarget) { HostMap.Set(host, loopbackTarget); }

        public static void Reset()
        {
            Engine.Reset();
            lock (s_logLock) s_lines.Clear();
        }
    }
}
