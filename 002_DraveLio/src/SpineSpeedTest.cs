/*
 * Debug controls for a Spine animation: keypad minus and plus lower or raise the state's time
 * scale by 0.5 and log it, and Space loops "attack" on track 0.
 */
using UnityEngine;
using Spine;

public class SpineSpeedTest : MonoBehaviour
{
	public SkeletonAnimation m_ani;

	// Use this for initialization
	void Start()
	{

	}

	// Update is called once per frame
	void Update()
	{
		if (Input.GetKeyUp(KeyCode.KeypadMinus))
		{
			m_ani.state.TimeScale -= 0.5f;
			Debug.LogError("Time.timeScale = " + m_ani.state.TimeScale);
		}
		if (Input.GetKeyUp(KeyCode.KeypadPlus))
		{
			m_ani.state.TimeScale += 0.5f;
			Debug.LogError("Time.timeScale = " + m_ani.state.TimeScale);
		}

		if (Input.GetKeyUp(KeyCode.Space))
		{
			TrackEntry entry = m_ani.state.SetAnimation(0, "attack", true);
		}
	}
}
