// Stands in for the Unity engine: Input (keys, mouse, touches delivered by the player program through EngineHost).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
    public enum KeyCode
    {
        None = 0, Backspace = 8, Delete = 127, Tab = 9, Clear = 12, Return = 13, Pause = 19, Escape = 27, Space = 32,
        Keypad0 = 256, Keypad1, Keypad2, Keypad3, Keypad4, Keypad5, Keypad6, Keypad7, Keypad8, Keypad9, KeypadPeriod, KeypadDivide,
        KeypadMultiply, KeypadMinus, KeypadPlus, KeypadEnter, KeypadEquals, UpArrow, DownArrow, RightArrow, LeftArrow, Insert, Home, End,
        PageUp, PageDown, F1, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12, F13, F14, F15,
        Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        Exclaim = 33, DoubleQuote, Hash, Dollar, Ampersand = 38, Quote, LeftParen, RightParen, Asterisk, Plus, Comma, Minus, Period, Slash,
        Colon = 58, Semicolon, Less, Equals, Greater, Question, At, LeftBracket = 91, Backslash, RightBracket, Caret, Underscore, BackQuote,
        A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        Numlock = 300, CapsLock, ScrollLock, RightShift, LeftShift, RightControl, LeftControl, RightAlt, LeftAlt,
        Mouse0 = 323, Mouse1, Mouse2, Mouse3, Mouse4, Mouse5, Mouse6
    }

    public struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public Vector2 deltaPosition { get; set; }
        public float deltaTime { get; set; }
        public int tapCount { get; set; }
        public TouchPhase phase { get; set; }
    }

    internal sealed class InputState
    {
        public readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
        public readonly List<KeyValuePair<KeyCode, bool>> queued = new List<KeyValuePair<KeyCode, bool>>();
        public readonly List<Touch> touches = new List<Touch>(), queuedTouches = new List<Touch>();
        public Vector3 mouse;
        // Called at the start of each frame: what the player delivered since the last frame becomes this frame's input.
        public void BeginFrame()
        {
            down.Clear(); up.Clear(); touches.Clear();
            foreach (var kv in queued)
            {
                if (kv.Value) { if (held.Add(kv.Key)) down.Add(kv.Key); }
                else if (held.Remove(kv.Key)) up.Add(kv.Key);
            }
            queued.Clear();
            touches.AddRange(queuedTouches);
            queuedTouches.Clear();
        }
    }

    public static class Input
    {
        static InputState St { get { return Engine.S.input; } }
        public static bool GetKey(KeyCode k) { return St.held.Contains(k); }
        public static bool GetKeyDown(KeyCode k) { return St.down.Contains(k); }
        public static bool GetKeyUp(KeyCode k) { return St.up.Contains(k); }
        /// <summary>
        /// Names parse as KeyCode member names with case ignored, and an unknown name gives false;
        /// Unity takes its own key names such as "left shift" and throws on an unknown one.
        /// </summary>
        public static bool GetKey(string name) { return Enum.TryParse(name, true, out KeyCode k) && GetKey(k); }
        public static bool GetKeyDown(string name) { return Enum.TryParse(name, true, out KeyCode k) && GetKeyDown(k); }
        public static bool GetKeyUp(string name) { return Enum.TryParse(name, true, out KeyCode k) && GetKeyUp(k); }
        public static bool GetMouseButton(int b) { return GetKey(KeyCode.Mouse0 + b); }
        public static bool GetMouseButtonDown(int b) { return GetKeyDown(KeyCode.Mouse0 + b); }
        public static bool GetMouseButtonUp(int b) { return GetKeyUp(KeyCode.Mouse0 + b); }
        /// <summary>
        /// Buttons here always read false and the axes below always read 0, whereas Unity reads
        /// both from its Input Manager settings.
        /// </summary>
        public static bool GetButton(string name) { return false; }
        public static bool GetButtonDown(string name) { return false; }
        public static bool GetButtonUp(string name) { return false; }
        public static float GetAxis(string name) { return 0f; }
        public static float GetAxisRaw(string name) { return 0f; }
        public static bool anyKey { get { return St.held.Count > 0; } }
        public static bool anyKeyDown { get { return St.down.Count > 0; } }
        public static Vector3 mousePosition { get { return St.mouse; } }
        public static int touchCount { get { return St.touches.Count; } }
        public static Touch GetTouch(int i) { return St.touches[i]; }
        public static Touch[] touches { get { return St.touches.ToArray(); } }
        public static bool multiTouchEnabled { get; set; } = true;
        public static bool touchSupported { get { return false; } }
        public static bool mousePresent { get { return true; } }
        public static Vector3 acceleration { get { return Vector3.zero; } }
        public static DeviceOrientation deviceOrientation { get { return DeviceOrientation.Unknown; } }
        public static string inputString { get { return ""; } }
        public static bool imeIsSelected { get { return false; } }
        public static string compositionString { get { return ""; } }
        public static Vector2 compositionCursorPos { get; set; }
        /// <summary>
        /// Only held keys are cleared, so this frame's down and up sets stay, and a later KeyUp for
        /// a cleared key gives no up event; Unity resets all input.
        /// </summary>
        public static void ResetInputAxes() { St.held.Clear(); }
    }
}
