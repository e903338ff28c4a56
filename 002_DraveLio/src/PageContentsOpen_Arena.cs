/*
 * Steps through a seven-page arena tutorial. Every OnClick_n hides page n and shows page n+1. On
 * being shown, the page clears App's content-guide flag, removes the arena from the client's
 * pending contents and drops the input-block popup. The last click closes the screen, records the
 * arena as opened and starts the arena guide.
 */
using UnityEngine;

public class PageContentsOpen_Arena : UIBasePage {
	/// <summary>
	/// Set in Awake and cleared in OnDestroy, so Instance is null when no page exists.
	/// </summary>
	private static PageContentsOpen_Arena m_this = null;

	public GameObject	m_contentOpen_1;
	public GameObject	m_contentOpen_2;
	public GameObject	m_contentOpen_3;
	public GameObject	m_contentOpen_4;
	public GameObject	m_contentOpen_5;
	public GameObject	m_contentOpen_6;
	public GameObject	m_contentOpen_7;

	public static PageContentsOpen_Arena Instance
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
		// Clears the flag and the pending arena entry as soon as the tutorial appears, before any
		// page is clicked.
		App.Instance.m_contentGuide = false;
		App.Instance.RemoveClientContentsList(CONTENTS_OPEN.ARENA);
		PopupManager.Instance.DestroyInputBlockPopup();
	}

	public void OnClickNext()
	{
	}

	public void OnClickClose()
	{
	}

	public void OnClick_1()
	{
		// Pages are expected to be shown in order, so each handler only hides its own page and
		// shows the next one.
		m_contentOpen_1.SetActive(false);
		m_contentOpen_2.SetActive(true);
	}

	public void OnClick_2()
	{
		m_contentOpen_2.SetActive(false);
		m_contentOpen_3.SetActive(true);
	}

	public void OnClick_3()
	{
		m_contentOpen_3.SetActive(false);
		m_contentOpen_4.SetActive(true);
	}

	public void OnClick_4()
	{
		m_contentOpen_4.SetActive(false);
		m_contentOpen_5.SetActive(true);
	}

	public void OnClick_5()
	{
		m_contentOpen_5.SetActive(false);
		m_contentOpen_6.SetActive(true);
	}

	public void OnClick_6()
	{
		m_contentOpen_6.SetActive(false);
		m_contentOpen_7.SetActive(true);
	}

	public void OnClick_7()
	{
		sgs_PanelManager.HideScreen("ContentsOpen_Arena", "all");
		
		// The arena is saved as opened only after the last page, and the guide starts after the
		// screen is hidden.
		App.Instance.SaveOpenContentsList(CONTENTS_OPEN.ARENA);		
		Util.SetGuide(GUIDE_TYPE.AREA);
	}
}
