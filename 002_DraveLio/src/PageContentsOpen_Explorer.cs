/*
 * Steps through a three-page explorer tutorial. The first click moves to page two. The second
 * triggers the drop info on the special explorer map, if that panel is shown, and moves to page
 * three. Page three changes its text on the first click and closes on the second. The last close
 * saves the content as opened and starts the explorer guide. m_index counts the page-three clicks
 * and is reset in OnShow.
 */
using UnityEngine;

public class PageContentsOpen_Explorer : UIBasePage {

	private static PageContentsOpen_Explorer m_this = null;
	/// <summary>
	/// Counts clicks on page three; it is reset to 0 each time the page is shown.
	/// </summary>
	private int m_index = 0;

	public GameObject m_contentOpen_1;
	public GameObject m_contentOpen_2;
	public GameObject m_contentOpen_3;
	public UILabel m_contentOpen_3Ex;

	public static PageContentsOpen_Explorer Instance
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
	
	public override void OnShow()
	{
		m_index = 0;
		// The page-three text is set back to its first description, so that a shown-again tutorial
		// starts over.
		m_contentOpen_3Ex.text = LocalizationManager.Instance.GetString("SYS_contentsopen_explorerdesc_02"); 
		App.Instance.m_contentGuide = false;
		App.Instance.RemoveClientContentsList(CONTENTS_OPEN.SPECIAL_EXPLORER_1);
		PopupManager.Instance.DestroyInputBlockPopup();
	}
	
	private void OnDestroy()
	{
		m_this = null;
	}
	
	public void OnClickNext()
	{
	}

	public void OnClickClose()
	{
	}
	
	public void OnClickOne()
	{
		m_contentOpen_1.SetActive(false);
		m_contentOpen_2.SetActive(true);
	}

	public void OnClickTwo()
	{
		// Only calls into the explorer map when its panel is showing, and only if the component
		// can be found.
		if(true == sgs_PanelManager.IsShowedPanel("Special_explore", "all"))
		{
			PageMapSpecialExplorer comp = Util.GetPanelComponent<PageMapSpecialExplorer>("Special_explore");
			if(null != comp)
			{
				comp.OnClickDropInfo();
			}
		}
		m_contentOpen_2.SetActive(false);
		m_contentOpen_3.SetActive(true);
	}
	
	public void OnClickThr()
	{
		// Click 0 swaps the description and click 1 closes the tutorial and saves the content as
		// opened. Any later click, with m_index at 2 or above, matches no case and only raises the
		// counter.
		switch(m_index)
		{
		case 0:
			m_contentOpen_3Ex.text = LocalizationManager.Instance.GetString("SYS_contentsopen_explorerdesc_03"); 
			break;
		case 1:
			sgs_PanelManager.HideScreen("ContentsOpen_Special_explore", "all");
			App.Instance.SaveOpenContentsList(CONTENTS_OPEN.SPECIAL_EXPLORER_1);		
			Util.SetGuide(GUIDE_TYPE.EXPLORERDUNGONE);
			break;
		}
		m_index++;
	}
}
