/*
 * Describes one pending screen move: which screen and panel index, whether it is shown or hidden,
 * and its timing and queue flags. Serializable lets Unity keep and display instances in serialized
 * fields.
 */
using UnityEngine;

[System.Serializable]
public class sgs_MovingScreens
{
    public string m_screenName;
	public int m_panelIndex;
	public bool m_isShow;
	public float m_duration;
	/// <summary>
	/// The constructor does not set this, so it starts at zero.
	/// </summary>
	public float m_currentDuration;
	public bool m_isQueued;
	public bool m_isToggle;
	public bool m_isRemoveScene;
	//----------------------------------------------
	public sgs_MovingScreens(string screenName, int panelIndex, bool isShow, float duration, bool queued, bool isToggle = false, bool isRemoveScene = false)
	{
		this.m_screenName = screenName;
		this.m_panelIndex = panelIndex;
		this.m_isShow = isShow;
		this.m_duration = duration;
		this.m_isQueued = queued;
		this.m_isToggle = isToggle;
		this.m_isRemoveScene = isRemoveScene;
	}
}
