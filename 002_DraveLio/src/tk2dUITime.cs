/*
 * Supplies a frame time that ignores Time.timeScale. Init seeds the clock, and Update must run
 * once per frame to refresh deltaTime. Before Update first runs, deltaTime reads as a 60 fps
 * frame.
 */
using UnityEngine;


public static class tk2dUITime
{
    private static double lastRealTime;
    private static float _deltaTime = 1.0f / 60.0f;

    public static float deltaTime
    {
        get { return _deltaTime; }
    }

    public static void Init()
    {
        lastRealTime = Time.realtimeSinceStartup;
        // Until the first Update, deltaTime is the engine's maximum allowed frame time.
        _deltaTime = Time.maximumDeltaTime;
    }

    public static void Update()
    {
        float t = Time.realtimeSinceStartup;
        if (Time.timeScale < 0.001f)
        {
            // With time effectively stopped, Time.deltaTime is useless, so real elapsed time is
            // measured and capped at 1/15 s so a long stall does not jump the animation.
            _deltaTime = Mathf.Min(1.0f / 15.0f, (float)(t - lastRealTime));
        }
        else
        {
            // Dividing undoes the scaling: a 0.008 s frame at time scale 0.5 gives 0.016 s.
            _deltaTime = Time.deltaTime / Time.timeScale;
        }
        lastRealTime = t;        
    }
}
