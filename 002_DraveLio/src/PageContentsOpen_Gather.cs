/*
 * Shows a one-step gathering tutorial. Closing it saves the first queued opened-content type and
 * removes it from App's queue, then starts the guide stored in App.
 */
using UnityEngine;

public class PageContentsOpen_Gather : UIBasePage 
{
	private static PageContentsOpen_Gather m_this = null;
	
	public GameObject	m_contentOpen_0;

	public static PageContentsOpen_Gather Instance
	{
		get
		{
			return m_this;
		}
	}
	
	private void Awake()
	{
		m_this = this;
	}
	
	private void OnDestroy()
	{
		m_this = null;
	}

	public override void OnShow()
	{
		App.Instance.m_contentGuide = false;
		PopupManager.Instance.DestroyInputBlockPopup();
	}

	public void OnClickNext()
	{
		sgs_PanelManager.HideScreen("ContentsOpen_Gather", "all");

		// An empty queue saves nothing, but the guide is still started.
		if(0 < App.Instance.m_openContentsTypeList.Count)
		{
			App.Instance.SaveOpenContentsList(App.Instance.m_openContentsTypeList[0]);		
			// Removing index 0 makes the next queued type first for the next call.
			App.Instance.m_openContentsTypeList.RemoveAt(0);
		}

		Util.SetGuide(App.Instance.m_guideType);
	}

	public void OnClickClose()
	{
	}
}
