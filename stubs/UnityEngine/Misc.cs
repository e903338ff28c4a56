// Stands in for the Unity engine: immediate-mode GUI, gizmos, physics queries, movies, the Android bridge, uGUI, social and profiling namespaces.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Imitates part of Unity's GUI, gizmo, physics, movie, layer, Android bridge, uGUI, event,
    /// profiler and social APIs. Most members draw nothing or answer fixed values. The Android
    /// bridge dispatches, by reflection, to classes the host registered.
    /// </summary>
    public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }
    public enum FullScreenMovieControlMode { Full, Minimal, CancelOnInput, Hidden }
    public enum FullScreenMovieScalingMode { None, AspectFit, AspectFill, Fill }

    public class GUIStyleState { public Color textColor { get; set; } = Color.black; public Texture2D background { get; set; } }
    public class GUIStyle
    {
        public GUIStyle() { }
        /// <summary>
        /// Copies only alignment, font size, font style, word wrap and the normal state, whereas
        /// Unity's copy constructor copies every setting of the style, including its other states,
        /// margins and padding.
        /// </summary>
        public GUIStyle(GUIStyle other)
        {
            if (other == null) return;
            alignment = other.alignment; fontSize = other.fontSize; fontStyle = other.fontStyle; wordWrap = other.wordWrap;
            normal = new GUIStyleState { textColor = other.normal.textColor, background = other.normal.background };
        }
        public TextAnchor alignment { get; set; }
        public int fontSize { get; set; }
        public FontStyle fontStyle { get; set; }
        public bool wordWrap { get; set; }
        public GUIStyleState normal { get; set; } = new GUIStyleState();
        public static GUIStyle none { get { return new GUIStyle(); } }
    }
    public class GUIContent
    {
        public string text; public Texture image; public string tooltip;
        public GUIContent() { }
        public GUIContent(string text) { this.text = text; }
        public GUIContent(Texture image) { this.image = image; }
    }
    public sealed class GUISkin : ScriptableObject
    {
        public GUIStyle label { get; set; } = new GUIStyle();
        public GUIStyle button { get; set; } = new GUIStyle();
        public GUIStyle box { get; set; } = new GUIStyle();
        public GUIStyle window { get; set; } = new GUIStyle();
        public GUIStyle textField { get; set; } = new GUIStyle();
    }
    public static class GUI
    {
        public delegate void WindowFunction(int id);
        static readonly GUISkin s_skin = new GUISkin();
        /// <summary>
        /// The setter discards the value, so GUI.skin always stays this one skin, unlike Unity,
        /// where assigning a skin changes the skin that later GUI calls use.
        /// </summary>
        public static GUISkin skin { get { return s_skin; } set { } }
        public static Color color { get; set; } = Color.white;
        public static Color backgroundColor { get; set; } = Color.white;
        public static Color contentColor { get; set; } = Color.white;
        public static int depth { get; set; }
        public static bool enabled { get; set; } = true;
        public static bool changed { get; set; }
        public static void Label(Rect r, string text) { }
        public static void Label(Rect r, string text, GUIStyle style) { }
        public static void Label(Rect r, Texture image) { }
        /// <summary>
        /// Never reports a click and always returns false, whereas Unity returns true in the frame
        /// the button is clicked.
        /// </summary>
        public static bool Button(Rect r, string text) { return false; }
        public static bool Button(Rect r, string text, GUIStyle style) { return false; }
        public static void Box(Rect r, string text) { }
        public static void DrawTexture(Rect r, Texture t) { }
        public static string TextField(Rect r, string text) { return text; }
        public static Rect Window(int id, Rect r, WindowFunction func, string title) { return r; }
        public static void DragWindow(Rect r) { }
        public static void DragWindow() { }
    }
    public static class GUILayout
    {
        public static void Label(string text, params GUILayoutOption[] o) { }
        public static bool Button(string text, params GUILayoutOption[] o) { return false; }
        public static void BeginHorizontal(params GUILayoutOption[] o) { }
        public static void EndHorizontal() { }
        public static void BeginVertical(params GUILayoutOption[] o) { }
        public static void EndVertical() { }
        public static void Space(float px) { }
        public static GUILayoutOption Width(float w) { return new GUILayoutOption(); }
        public static GUILayoutOption Height(float h) { return new GUILayoutOption(); }
    }
    public sealed class GUILayoutOption { }
    public static class Gizmos
    {
        public static Color color { get; set; } = Color.white;
        public static Matrix4x4 matrix { get; set; } = Matrix4x4.identity;
        public static void DrawSphere(Vector3 center, float radius) { }
        public static void DrawWireSphere(Vector3 center, float radius) { }
        public static void DrawCube(Vector3 center, Vector3 size) { }
        public static void DrawWireCube(Vector3 center, Vector3 size) { }
        public static void DrawLine(Vector3 from, Vector3 to) { }
    }

    public static class Handheld
    {
        public static bool PlayFullScreenMovie(string path, Color bgColor, FullScreenMovieControlMode controlMode, FullScreenMovieScalingMode scalingMode)
        {
            // Only logs the path and returns true, whereas Unity plays the movie full screen.
            EngineHost.Log("[Engine] PlayFullScreenMovie " + path);
            return true;
        }
        public static bool PlayFullScreenMovie(string path, Color bgColor, FullScreenMovieControlMode controlMode) { return PlayFullScreenMovie(path, bgColor, controlMode, FullScreenMovieScalingMode.AspectFit); }
        public static bool PlayFullScreenMovie(string path) { return PlayFullScreenMovie(path, Color.black, FullScreenMovieControlMode.Full); }
        public static void Vibrate() { }
        public static void StartActivityIndicator() { }
        public static void StopActivityIndicator() { }
    }

    public struct LayerMask
    {
        int m_mask;
        public int value { get { return m_mask; } set { m_mask = value; } }
        public static implicit operator int(LayerMask m) { return m.m_mask; }
        public static implicit operator LayerMask(int i) { return new LayerMask { m_mask = i }; }
        /// <summary>
        /// Only Unity's built-in layer names are known here. A layer defined in the project gives
        /// -1 from NameToLayer and is left out of GetMask, whereas Unity looks it up in the
        /// project's layer settings.
        /// </summary>
        static readonly string[] s_names = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI" };
        public static int NameToLayer(string name) { return Array.IndexOf(s_names, name); }
        public static string LayerToName(int layer) { return layer >= 0 && layer < s_names.Length ? s_names[layer] : ""; }
        public static int GetMask(params string[] names) { int m = 0; foreach (var n in names) { int l = NameToLayer(n); if (l >= 0) m |= 1 << l; } return m; }
    }

    public struct RaycastHit
    {
        public Vector3 point { get; set; }
        public Vector3 normal { get; set; }
        public float distance { get; set; }
        public Collider collider { get; set; }
        public Transform transform { get { return collider != null ? collider.transform : null; } }
        public Rigidbody rigidbody { get { return collider != null ? collider.attachedRigidbody : null; } }
    }
    // No physics scene exists: rays hit nothing.
    public static class Physics
    {
        public const int DefaultRaycastLayers = -5;
        public const int AllLayers = -1;
        public static Vector3 gravity { get; set; } = new Vector3(0, -9.81f, 0);
        public static bool Raycast(Ray ray) { return false; }
        public static bool Raycast(Ray ray, float maxDistance) { return false; }
        public static bool Raycast(Ray ray, float maxDistance, int layerMask) { return false; }
        public static bool Raycast(Ray ray, out RaycastHit hit) { hit = default(RaycastHit); return false; }
        public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance) { hit = default(RaycastHit); return false; }
        public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance, int layerMask) { hit = default(RaycastHit); return false; }
        public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance) { return false; }
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance, int layerMask) { hit = default(RaycastHit); return false; }
        public static RaycastHit[] RaycastAll(Ray ray) { return new RaycastHit[0]; }
        public static RaycastHit[] RaycastAll(Ray ray, float maxDistance, int layerMask) { return new RaycastHit[0]; }
        public static void IgnoreCollision(Collider a, Collider b) { }
        public static void IgnoreLayerCollision(int a, int b, bool ignore) { }
    }

    // The Android Java bridge. On Android (EngineHost.Platform) the Java class the host registered under the class name
    // (EngineHost.RegisterJavaClass) answers: Call and CallStatic run its public method of that name and argument count,
    // GetStatic reads its field or property; a class or member nobody registered throws, as a missing Java one does.
    // On other platforms a call is logged and answers the default value.
    public class AndroidJavaObject : IDisposable
    {
        protected readonly string m_className;
        /// <summary>
        /// The constructor arguments are ignored, whereas Unity passes them to the Java class's
        /// constructor.
        /// </summary>
        public AndroidJavaObject(string className, params object[] args) { m_className = className; }
        public void Call(string methodName, params object[] args) { CallStatic<object>(methodName, args); }
        public ReturnType Call<ReturnType>(string methodName, params object[] args) { return CallStatic<ReturnType>(methodName, args); }
        public void CallStatic(string methodName, params object[] args) { CallStatic<object>(methodName, args); }
        public ReturnType CallStatic<ReturnType>(string methodName, params object[] args)
        {
            if (!Reachable()) { EngineHost.Log("[Engine] AndroidJava " + m_className + "." + methodName); return default(ReturnType); }
            object result = Java(methodName, args ?? new object[0]);
            return result == null ? default(ReturnType) : (ReturnType)result;
        }
        /// <summary>
        /// Always gives the default value, and Set does nothing, unlike Unity, which reads and
        /// writes the Java object's field.
        /// </summary>
        public FieldType Get<FieldType>(string fieldName) { return default(FieldType); }
        public FieldType GetStatic<FieldType>(string fieldName)
        {
            if (Reachable()) return (FieldType)Java(fieldName, null);
            if (typeof(FieldType) == typeof(AndroidJavaObject)) return (FieldType)(object)new AndroidJavaObject(m_className + "." + fieldName);
            return default(FieldType);
        }
        public void Set<FieldType>(string fieldName, FieldType val) { }
        public void SetStatic<FieldType>(string fieldName, FieldType val) { }
        public void Dispose() { }

        // Unity's own Java side is there on Android only; a class the host registered answers on any platform (the desktop's NM SDK).
        bool Reachable()
        {
            object target;
            return Application.platform == RuntimePlatform.Android
                || (Engine.S.javaClasses.TryGetValue(m_className, out target) && !typeof(UnityPlayerActivity).Equals(target));
        }

        // A method call (args) or a field read (args null) on the registered stand-in of this class.
        object Java(string member, object[] args)
        {
            object target;
            if (!Engine.S.javaClasses.TryGetValue(m_className, out target)) throw new AndroidJavaException("java.lang.ClassNotFoundException: " + m_className);
            Type type = target as Type ?? target.GetType();
            object instance = target is Type ? null : target;
            const System.Reflection.BindingFlags Public = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Instance;
            if (args == null)
            {
                var property = type.GetProperty(member, Public);
                if (property != null) return property.GetValue(instance);
                var field = type.GetField(member, Public);
                if (field != null) return field.GetValue(instance);
            }
            else
            {
                foreach (var method in type.GetMethods(Public))
                {
                    if (method.Name != member || method.GetParameters().Length != args.Length) continue;
                    try { return method.Invoke(method.IsStatic ? null : instance, args); }
                    catch (System.Reflection.TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
                }
            }
            throw new AndroidJavaException("java.lang.NoSuchMethodError: " + m_className + "." + member);
        }
    }
    public class AndroidJavaException : Exception { public AndroidJavaException(string message) : base(message) { } }
    // Unity's own Java side: UnityPlayer.currentActivity, whose runOnUiThread runs the runnable (the frame thread is the UI thread here).
    internal static class UnityPlayerActivity
    {
        public const string PlayerClass = "com.unity3d.player.UnityPlayer", ActivityClass = "com.unity3d.player.UnityPlayerActivity";
        public static AndroidJavaObject currentActivity { get { return new AndroidJavaObject(ActivityClass); } }
        public static void runOnUiThread(AndroidJavaRunnable runnable) { runnable(); }
    }
    public class AndroidJavaClass : AndroidJavaObject { public AndroidJavaClass(string className) : base(className) { } }
    public delegate void AndroidJavaRunnable();
    public class AndroidJavaProxy { public readonly string javaInterface; public AndroidJavaProxy(string javaInterface) { this.javaInterface = javaInterface; } }
}

namespace UnityEngine.UI
{
    public struct SpriteState { public Sprite highlightedSprite { get; set; } public Sprite pressedSprite { get; set; } public Sprite disabledSprite { get; set; } }
    public class UIBehaviour : MonoBehaviour { }
    public class Graphic : UIBehaviour { public Color color { get; set; } = Color.white; }
    public class Image : Graphic { public Sprite sprite { get; set; } }
    public class Text : Graphic { public string text { get; set; } = ""; }
    public class Selectable : UIBehaviour
    {
        public bool interactable { get; set; } = true;
        public SpriteState spriteState { get; set; }
    }
    public class Button : Selectable { }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);
    public class UnityEvent
    {
        Action m_calls;
        public void AddListener(UnityAction call) { m_calls += () => call(); }
        public void RemoveAllListeners() { m_calls = null; }
        public void Invoke() { m_calls?.Invoke(); }
    }
}

namespace UnityEngine.Profiling
{
    public static class Profiler
    {
        public static void BeginSample(string name) { }
        public static void EndSample() { }
    }
}

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        void Authenticate(Action<bool> callback);
        bool authenticated { get; }
        string userName { get; }
        string id { get; }
    }
}

namespace UnityEngine.SocialPlatforms.GameCenter
{
    public class GameCenterPlatform
    {
        public static void ShowDefaultAchievementCompletionBanner(bool value) { }
    }
}

namespace UnityEngine
{
    // No platform sign-in exists on this player: authentication answers false.
    public static class Social
    {
        sealed class LocalUser : SocialPlatforms.ILocalUser
        {
            public void Authenticate(Action<bool> callback) { callback?.Invoke(false); }
            public bool authenticated { get { return false; } }
            public string userName { get { return ""; } }
            public string id { get { return ""; } }
        }
        static readonly LocalUser s_user = new LocalUser();
        public static SocialPlatforms.ILocalUser localUser { get { return s_user; } }
        public static void ReportProgress(string achievementID, double progress, Action<bool> callback) { callback?.Invoke(false); }
        public static void ReportScore(long score, string board, Action<bool> callback) { callback?.Invoke(false); }
        public static void ShowAchievementsUI() { }
        public static void ShowLeaderboardUI() { }
    }
}
