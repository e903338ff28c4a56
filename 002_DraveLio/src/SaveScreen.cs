/*
 * Holds one screen request as plain data: the target screen and panel names plus the flags for how
 * to show them. All values are set once by the constructor.
 */
using UnityEngine;

public class SaveScreen
{
	public string m_screenName;
	public string m_panelName;
	public bool m_isAdditional;
	public bool m_isHideParent;
	public bool m_isQueued;
	public bool m_isAllQueued;
	public bool m_isToggle;

	public bool m_isMainScreen;

	/// <summary>
	/// Copies each argument into its matching field one to one, with no checks, so null or empty
	/// names are stored as given.
	/// </summary>
	public SaveScreen(string screenName, string panelName, bool isAdditional, bool isHideParent, bool isQueued, bool isAllQueued, bool isToggle, bool isMainScreen)
	{
		this.m_screenName = screenName;
		this.m_panelName = panelName;
		this.m_isAdditional = isAdditional;
		this.m_isHideParent = isHideParent;
		this.m_isQueued = isQueued;
		this.m_isAllQueued = isAllQueued;
		this.m_isToggle = isToggle;

		this.m_isMainScreen = isMainScreen;
	}
}
