/*
 * Runs the gold-mine tutorial's two pages. SetLobby shows page 0 and ShowOne switches to page 1
 * while hiding the lobby's gold mine button. OnClickGather closes page 1, opens the gold gathering
 * panel and re-enables the escape key. OnClickNext closes the screen.
 */
using UnityEngine;

public class PageContentsOpen_GoldMine : UIBasePage 
{
	private static PageContentsOpen_GoldMine m_this = null;
	
	public GameObject	m_contentOpen_0;
	public GameObject	m_contentOpen_1;

	public static PageContentsOpen_GoldMine Instance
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
		sgs_PanelManager.HideScreen("ContentsOpen_Goldmine", "all");
	}

	public void OnClickClose()
	{
	}

	public void SetLobby()
	{
		m_contentOpen_0.SetActive(true);
		m_contentOpen_1.SetActive(false);
	}

	public void OnClickGather()
	{
		m_contentOpen_1.SetActive(false);
		Lobby.Instance.OpenGatherPanel(ItemType.Gold, 0);
		// Clears the general escape-key block once the gather panel has been opened.
		App.Instance.m_isBlockedEscapeKey = false;
	}

	public void ShowOne()
	{
		m_contentOpen_0.SetActive(false);
		m_contentOpen_1.SetActive(true);
		// Hides the lobby's gold mine button while page 1 is showing.
		Lobby.Instance.SetLobbyGoldMineButtonHide();
	}
}
