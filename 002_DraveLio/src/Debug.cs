using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using UnityEngine;

/// <summary>
/// This type shares its name with UnityEngine.Debug, so unqualified Debug calls in the project
/// resolve to these stubs.
/// </summary>
public static class Debug
{
    /// <summary>
    /// Toggles the existence of Developer Console in Standalone Player. <para/>
    /// In Editor it opens the Console window. This option has no effect or consequences in other Unity Editor mode.
    /// </summary>
    public static bool developerConsoleVisible { get { return UnityEngine.Debug.developerConsoleVisible; } set { UnityEngine.Debug.developerConsoleVisible = value; } }

    /// <summary>
    /// Is the debug build flag currently enabled? <para/>
    /// Set if the application is started with the development build flag.
    /// </summary>
    public static bool isDebugBuild { get { return UnityEngine.Debug.isDebugBuild; } }

    // main
    [Conditional("ENABLE_DEBUG_LOG")]
    public static void Break() { }
    [Conditional("ENABLE_DEBUG_LOG")]
    public static void ClearDeveloperConsole() { }
    [Conditional("ENABLE_DEBUG_LOG")]
    public static void DebugBreak() { }

    // log
    [Conditional("ENABLE_DEBUG_LOG")]
    public static void Log(object message) { }
    [Conditional("ENABLE_DEBUG_LOG")]
    public static void Log(object message, UnityEngine.Object context) { }

    [Conditional("ENABLE_DEBUG_LOG")]
    public static void LogError(object message) { }
    [Conditional("ENABLE_DEBUG_LOG")]
    public static void LogError(object message, UnityEngine.Object context) { }

    [Conditional("ENABLE_DEBUG_LOG")]
    public static void LogException(System.Exception exception) { }
    [Conditional("ENABLE_DEBUG_LOG")]
    public static void LogException(System.Exception exception, UnityEngine.Object context) { }

    [Conditional("ENABLE_DEBUG_LOG")]
    public static void LogWarning(object message) { }
    [Conditional("ENABLE_DEBUG_LOG")]
    public static void LogWarning(object message, UnityEngine.Object context) { }

    // Draw
    [Conditional("ENABLE_DEBUG_LOG")]
    public static void DrawLine(Vector3 start, Vector3 end, Color color = default(Color), float duration = 0, bool depthTest = true) { }
    [Conditional("ENABLE_DEBUG_LOG")]
    public static void DrawRay(Vector3 start, Vector3 dir, Color color = default(Color), float duration = 0, bool depthTest = true) { }
}
