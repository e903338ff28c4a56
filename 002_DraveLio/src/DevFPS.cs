/*
 * Measures frame rate and draws it in a small draggable on-screen window, tinted by speed. Update
 * adds up samples, and the FramePerSecond coroutine averages them and resets them every mFrequency
 * seconds. OnGUI draws the latest average. While mInactive is true, none of this runs.
 */
using System.Collections;
using DF;
using UnityEngine;

public class DevFPS : MonoBehaviour 
{
	private float mAccum = 0f;
	private int mFrames = 0;
	private Color mColor = Color.white;
	private string mFPS = "";
	private GUIStyle mStyle;

	private Rect mStartRect = new Rect(10f, 10f, 75f, 50f);
	private bool mUpdateColor				= true;
	private bool mAllowDrag					= true;
	private float mFrequency				= 0.5f;
	private int mNbDecimal					= 1;
	bool mInactive							= true;

	void Start ()
	{
		if(!mInactive)
		{
			StartCoroutine(FramePerSecond());
		}
	}

	void Update () 
	{
		if(!mInactive)
		{
			// Each sample is timeScale divided by deltaTime, so at timeScale 1 a 0.02 s frame adds
			// 50.
			mAccum += Time.timeScale/Time.deltaTime;
			++mFrames; 
		}
	}
	
	IEnumerator FramePerSecond()
	{
        for(;;)
        {
            float fps = mAccum / mFrames;

            mFPS = fps.ToString("f" + Mathf.Clamp(mNbDecimal, 0, 10));
            // 30 or more shows green, above 10 and below 30 shows red, and 10 or less shows
            // yellow.
            mColor = fps >= 30 ? Color.green : fps > 10 ? Color.red : Color.yellow;
            mAccum = 0f;
            mFrames = 0;

            yield return new WaitForSeconds(mFrequency);
        }
    }

	void OnGUI()
	{
		if(!mInactive)
		{
			if (mStyle == null)
			{
				mStyle = new GUIStyle(GUI.skin.label);
				mStyle.normal.textColor = Color.white;
				mStyle.alignment = TextAnchor.MiddleCenter;
			}
			GUI.color = mUpdateColor ? mColor : Color.white;
			// GUI.Window returns the rectangle after any drag, so storing it keeps the window
			// where it was dropped.
			mStartRect = GUI.Window(0, mStartRect, DoMyWindow, "");
		}
	}

	void DoMyWindow(int windowID)
	{
		GUI.Label(new Rect(0f, 0f, mStartRect.width, mStartRect.height), mFPS + " FPS", mStyle);

		if (mAllowDrag)
			GUI.DragWindow(new Rect(0f, 0f, Screen.width, Screen.height));
	}
}
