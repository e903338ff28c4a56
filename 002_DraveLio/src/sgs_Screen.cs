/*
 * Marks a GameObject as a named screen and collects the sgs_Panel components beneath it. It also
 * keeps optional callback settings naming a target object and the functions for show and hide.
 */
using UnityEngine;

public class sgs_Screen : MonoBehaviour
{
	//------------------------------------------------------------------------------------------------------------------------------------------
	public string m_screenName;
	public bool m_isMainScreen;
	/// <summary>
	/// Stays public for other code but is hidden from the Inspector.
	/// </summary>
	[HideInInspector]
	public bool m_isShown;
	public bool m_isCallFunctions;
	public GameObject m_callTarget;
	public string m_callOnShow;
	public string m_callOnHide;

	/// <summary>
	/// Starts as an empty array, not null, so loops over it are safe before GetPanels runs.
	/// </summary>
	public sgs_Panel[] m_panelList = new sgs_Panel[0];
	
	
	//------------------------------------------------------------------------------------------------------------------------------------------
	public void RefeshName()
	{
		// Takes the GameObject's name, so renaming the object in the scene requires calling this
		// again.
		this.m_screenName = this.name;
	}
	
	//------------------------------------------------------------------------------------------------------------------------------------------
	public void GetPanels(bool isNoShow = false)
	{
		// Passing true also finds panels on inactive children; the array is rebuilt from scratch
		// each call.
		this.m_panelList = GetComponentsInChildren<sgs_Panel>(true);

		for (int i = 0, max = this.m_panelList.Length; i < max; ++i)
		{
			this.m_panelList[i].Refesh();

			// Runs after Refesh, so the flag ends false for every panel whatever Refesh set it to.
			if (isNoShow == true) this.m_panelList[i].m_isShown = false;
		}
	}
}
