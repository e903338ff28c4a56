using UnityEngine;

public class TestFPS : MonoBehaviour
{
	private float timeA;    // TimeA
	public int fps;    // FPS
	public int lastFPS;    // LastFPS
	public GUIStyle textStyle; // 폰트 모양

	void Start()
	{
		timeA = Time.timeSinceLevelLoad;
		// Persists across scene loads; timeSinceLevelLoad resets on load, so the window open at
		// the change is closed there.
		DontDestroyOnLoad(this);
	}

	void Update()
	{
		// Counts frames within a window of about one second.
		if (Time.timeSinceLevelLoad >= timeA && Time.timeSinceLevelLoad - timeA <= 1)
		{
			fps++;
		}
		else
		{
			// The +1 counts the frame that closes the window, which is not counted by the branch
			// above.
			lastFPS = fps + 1;
			timeA = Time.timeSinceLevelLoad;
			fps = 0;
		}
	}

	void OnGUI()
	{
		GUI.Label(new Rect(450, 5, 30, 30), "" + lastFPS, textStyle);
	}
}
