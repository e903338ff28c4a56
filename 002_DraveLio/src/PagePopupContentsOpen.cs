/// <summary>
/// Drives a group of one-time tutorial popups for newly opened content, with one UIBasePage
/// subclass for each feature. Each page keeps itself in a static Instance field from Awake until
/// OnDestroy. When shown, each page clears App's content-guide flag and destroys the input-block
/// popup, and every page except the soul-spring one also drops its feature from the client contents
/// list. Button handlers then move through panels and localized texts, mostly by way of a per-page
/// step counter. On the pages that save, the last step hides the page's screen, adds the feature to
/// the opened-contents list and starts the matching guide through Util.SetGuide.
/// </summary>
public class PageContentsOpen_Guild : UIBasePage
{
	private static PageContentsOpen_Guild m_this;
	/// <summary>
	/// Counts OnClick_3 presses since OnShow. OnClick_1 and OnClick_2 never change it.
	/// </summary>
	private int m_index;

	public UnityEngine.GameObject m_contentOpen_1;
	public UnityEngine.GameObject m_contentOpen_2;
	public UnityEngine.GameObject m_contentOpen_3;
	public UILabel m_contentOpen_3Ex;


	public static PageContentsOpen_Guild Instance{ get { return m_this; } }


	void Awake()
	{
		m_this = this;
	}

	void OnDestroy()
	{
		m_this = null;
	}

	public override void OnShow()
	{
		// The counter is reset here, so a page that is shown again starts over at the first
		// OnClick_3 step.
		m_index = 0;
		
		App.Instance.m_contentGuide = false;
		App.Instance.RemoveClientContentsList( CONTENTS_OPEN.GUILD );
		PopupManager.Instance.DestroyInputBlockPopup(false );
	}

	public void OnClickNext()
	{
	}
	
	public void OnClickClose()
	{
	}
	
	/// <summary>
	/// Moves from panel 1 to panel 2 and does not count a step.
	/// </summary>
	public void OnClick_1()
	{
		m_contentOpen_1.SetActive(false);
		m_contentOpen_2.SetActive(true);
	}
	
	public void OnClick_2()
	{
		m_contentOpen_2.SetActive(false);
		m_contentOpen_3.SetActive(true);
		// Panel 3 opens with text 03, and the first OnClick_3 press replaces it with text 04.
		m_contentOpen_3Ex.text = LocalizationManager.Instance.GetString( "SYS_contentsopen_guilddesc_03" );
	}

	public void OnClick_3()
	{
		// Trace: the first press (m_index 0) shows text 04. The second press (1) hides the screen,
		// saves GUILD as opened and starts the guide. Any later press only increments m_index.
		switch( m_index )
		{
		case 0:
			m_contentOpen_3Ex.text = LocalizationManager.Instance.GetString( "SYS_contentsopen_guilddesc_04" );
			break;
			
		case 1:
			sgs_PanelManager.HideScreen("ContentsOpen_Guild", "all", false, false, false );
			App.Instance.SaveOpenContentsList( CONTENTS_OPEN.GUILD );
			// Unlike the other pages here, the guide type is read from App.Instance.m_guideType
			// instead of being a fixed GUIDE_TYPE value.
			Util.SetGuide( App.Instance.m_guideType );
			break;
		}
		
		m_index++;
	}
}

public class PageContentsOpen_InfinityTower : UIBasePage
{
	private static PageContentsOpen_InfinityTower m_this;
	/// <summary>
	/// One counter is shared by OnClick_1 (steps 0 and 1) and OnClick_3 (steps 2 to 4). It is
	/// zeroed only in Awake and not in OnShow.
	/// </summary>
	private int m_index;

	public UnityEngine.GameObject m_contentOpen_1;
	public UILabel m_contentOpen_1Label;
	public UnityEngine.GameObject m_contentOpen_2;
	public UnityEngine.GameObject m_contentOpen_3;
	public UILabel m_contentOpen_3Label;
	
	public static PageContentsOpen_InfinityTower Instance{ get { return m_this; } }

	void Awake()
	{
		m_this = this;
		m_index = 0;
	}

	void OnDestroy()
	{
		m_this = null;
	}

	public override void OnShow()
	{
		App.Instance.m_contentGuide = false;
		App.Instance.RemoveClientContentsList( CONTENTS_OPEN.SPECIAL_INFINITE );
		PopupManager.Instance.DestroyInputBlockPopup(false );
	}
	
	public void OnClickNext()
	{
	}
	
	public void OnClickClose()
	{
	}

	public void OnClick_1()
	{
		// The first press swaps the label to text 02. The second press hides panel 1 and shows
		// panel 2, which leaves m_index at 2 for OnClick_3.
		switch( m_index )
		{
		case 0:
			m_contentOpen_1Label.text = LocalizationManager.Instance.GetString( "SYS_contentsopen_infinitedesc_02" );
			break;
			
		case 1:
			m_contentOpen_1.SetActive(false);
			m_contentOpen_2.SetActive(true);
			break;
		}
		
		m_index++;
	}

	public void OnClick_2()
	{
		// Leaves m_index unchanged, so OnClick_3 picks up at whatever value OnClick_1 left.
		m_contentOpen_2.SetActive(false);
		m_contentOpen_3.SetActive(true);
	}

	public void OnClick_3()
	{
		// Starting from m_index 2: the first press shows text 05, the second shows text 06 (3),
		// and the third (4) hides the screen, saves SPECIAL_INFINITE and starts its guide. Any
		// other number of OnClick_1 presses shifts which case runs.
		switch( m_index )
		{
		case 2:
			m_contentOpen_3Label.text = LocalizationManager.Instance.GetString( "SYS_contentsopen_infinitedesc_05" );
			break;
			
		case 3:
			m_contentOpen_3Label.text = LocalizationManager.Instance.GetString( "SYS_contentsopen_infinitedesc_06" );
			break;

		case 4:
			sgs_PanelManager.HideScreen("ContentsOpen_InfinityTower", "all", false, false, false );
			App.Instance.SaveOpenContentsList( CONTENTS_OPEN.SPECIAL_INFINITE );
			Util.SetGuide( GUIDE_TYPE.SPECIAL_INFINITE );
			break;
		}
		
		m_index++;
	}
}

public class PageContentsOpen_Restaurant : UIBasePage
{
	private static PageContentsOpen_Restaurant m_this;
	private int m_index;

	public UnityEngine.GameObject m_contentOpen_1;
	public UILabel m_contentOpen_1Ex;
	
	public static PageContentsOpen_Restaurant Instance{ get { return m_this; } }
	
	void Awake()
	{
		m_this = this;
	}
	
	void OnDestroy()
	{
		m_this = null;
	}

	public override void OnShow()
	{
		// The counter and the first text are both set on every show, so OnClickNext always begins
		// at step 0 with text 03 on screen.
		m_index = 0;
		
		m_contentOpen_1Ex.text = LocalizationManager.Instance.GetString( "SYS_contentopen_restaurant_03" );

		App.Instance.m_contentGuide = false;
		App.Instance.RemoveClientContentsList( CONTENTS_OPEN.RESTAURANT );
		PopupManager.Instance.DestroyInputBlockPopup(false );
	}

	public void OnClickNext()
	{
		// Two presses finish the page. Step 0 swaps in text 04, and step 1 hides the screen, saves
		// RESTAURANT and starts the restaurant guide. Later presses only increment m_index.
		switch( m_index )
		{
		case 0:
			m_contentOpen_1Ex.text = LocalizationManager.Instance.GetString( "SYS_contentopen_restaurant_04" );
			break;
			
		case 1:
			sgs_PanelManager.HideScreen("ContentsOpen_Restaurang", "all", false, false, false );
			App.Instance.SaveOpenContentsList( CONTENTS_OPEN.RESTAURANT );
			Util.SetGuide( GUIDE_TYPE.RESTAURANT );
			break;
		}
		
		m_index++;
	}
	
	public void OnClickClose()
	{
	}
}

public class PageContentsOpen_Shop : UIBasePage
{
	private static PageContentsOpen_Shop m_this;
	private int m_index;

	public UnityEngine.GameObject m_contentOpen_1;
	public UILabel m_contentOpen_1Ex;
	
	public static PageContentsOpen_Shop Instance{ get { return m_this; } }
	
	void Awake()
	{
		m_this = this;
	}
	
	void OnDestroy()
	{
		m_this = null;
	}

	public override void OnShow()
	{
		// As on the restaurant page, the counter and the first text are reset together on every
		// show.
		m_index = 0;
		
		m_contentOpen_1Ex.text = LocalizationManager.Instance.GetString( "SYS_contentsopen_shopdesc_01" );
		
		App.Instance.m_contentGuide = false;
		App.Instance.RemoveClientContentsList( CONTENTS_OPEN.SHOP );
		PopupManager.Instance.DestroyInputBlockPopup(false );
	}
	
	public void OnClickNext()
	{
		// Step 0 shows text 02. Step 1 hides the screen, saves SHOP and starts the NORMALSHOP
		// guide.
		switch( m_index )
		{
		case 0:
			m_contentOpen_1Ex.text = LocalizationManager.Instance.GetString( "SYS_contentsopen_shopdesc_02" );
			break;
			
		case 1:
			sgs_PanelManager.HideScreen("ContentsOpen_Shop_Normal", "all", false, false, false );
			App.Instance.SaveOpenContentsList( CONTENTS_OPEN.SHOP );
			Util.SetGuide( GUIDE_TYPE.NORMALSHOP );
			break;
		}
		
		m_index++;
	}
	
	public void OnClickClose()
	{
	}
}

public class PageContentsOpen_SoulGamble : UIBasePage
{
	private static PageContentsOpen_SoulGamble m_this;
	private int m_index;

	public UnityEngine.GameObject m_contentOpen_1;
	public UILabel m_contentOpen_1Ex;
	
	public static PageContentsOpen_SoulGamble Instance{ get { return m_this; } }
	
	void Awake()
	{
		m_this = this;
	}
	
	void OnDestroy()
	{
		m_this = null;
	}
	
	public override void OnShow()
	{
		// Resetting the counter together with text 01 keeps the label and the step in line when
		// the page is shown again.
		m_index = 0;
		
		m_contentOpen_1Ex.text = LocalizationManager.Instance.GetString( "SYS_contentsopen_soulgambledesc_01" );
		
		App.Instance.m_contentGuide = false;
		App.Instance.RemoveClientContentsList( CONTENTS_OPEN.SOULGAMBLE );
		PopupManager.Instance.DestroyInputBlockPopup(false );
	}
	
	public void OnClickNext()
	{
		// Step 0 shows text 02. Step 1 hides the screen, saves SOULGAMBLE and starts its guide.
		switch( m_index )
		{
		case 0:
			m_contentOpen_1Ex.text = LocalizationManager.Instance.GetString( "SYS_contentsopen_soulgambledesc_02" );
			break;
			
		case 1:
			sgs_PanelManager.HideScreen("ContentsOpen_SoulGamble", "all", false, false, false );
			App.Instance.SaveOpenContentsList( CONTENTS_OPEN.SOULGAMBLE );
			Util.SetGuide( GUIDE_TYPE.SOULGAMBLE );
			break;
		}
		
		m_index++;
	}
	
	public void OnClickClose()
	{
	}
}


public class PageContentsOpen_SoulPiece : UIBasePage
{
	private static PageContentsOpen_SoulPiece m_this;

	/// <summary>
	/// There are four panels, shown in order by OnClickOne, OnClickTwo and OnClickThr. No counter
	/// is kept; each handler only swaps a fixed pair of panels.
	/// </summary>
	public UnityEngine.GameObject m_contentOpen_0;
	public UnityEngine.GameObject m_contentOpen_1;
	public UnityEngine.GameObject m_contentOpen_2;
	public UnityEngine.GameObject m_contentOpen_3;

	public static PageContentsOpen_SoulPiece Instance{ get { return m_this; } }

	void Awake()
	{
		m_this = this;
	}

	void OnDestroy()
	{
		m_this = null;
	}
	
	public override void OnShow()
	{		
		App.Instance.m_contentGuide = false;
		App.Instance.RemoveClientContentsList( CONTENTS_OPEN.SOUL_PIECE );
		PopupManager.Instance.DestroyInputBlockPopup(false );
	}
	
	public void OnClickNext()
	{
	}
	
	public void OnClickClose()
	{
	}

	public void OnClickOne()
	{
		m_contentOpen_0.SetActive(false);
		m_contentOpen_1.SetActive(true);
	}

	public void OnClickTwo()
	{
		m_contentOpen_1.SetActive(false);
		m_contentOpen_2.SetActive(true);
	}

	public void OnClickThr()
	{
		m_contentOpen_2.SetActive(false);
		m_contentOpen_3.SetActive(true);
	}

	/// <summary>
	/// Final step: hides the screen, saves SOUL_PIECE and starts the SOULSTONE guide.
	/// </summary>
	public void OnClickFour()
	{
		sgs_PanelManager.HideScreen("ContentsOpen_SoulStone", "all", false, false, false );
		App.Instance.SaveOpenContentsList( CONTENTS_OPEN.SOUL_PIECE );
		Util.SetGuide( GUIDE_TYPE.SOULSTONE );
	}
}
public class PageContentsOpen_SoulSpring : UIBasePage
{
	private static PageContentsOpen_SoulSpring m_this;
	
	public UnityEngine.GameObject m_contentOpen_0;
	public UnityEngine.GameObject m_contentOpen_1;

	public static PageContentsOpen_SoulSpring Instance{ get { return m_this; } }
	
	void Awake()
	{
		m_this = this;
	}
	
	void OnDestroy()
	{
		m_this = null;
	}
	
	/// <summary>
	/// Unlike the other pages, this one neither removes anything from nor saves anything to the
	/// contents lists. OnClickNext only hides the screen.
	/// </summary>
	public override void OnShow()
	{		
		App.Instance.m_contentGuide = false;
		PopupManager.Instance.DestroyInputBlockPopup(false );
	}
	
	public void OnClickNext()
	{
		sgs_PanelManager.HideScreen("ContentsOpen_Soulspring", "all", false, false, false );
	}
	
	public void OnClickClose()
	{
	}

	/// <summary>
	/// Shows panel 0 and hides panel 1. ShowOne does the reverse.
	/// </summary>
	public void SetLobby()
	{
		m_contentOpen_0.SetActive(true);
		m_contentOpen_1.SetActive(false);
	}
	
	/// <summary>
	/// Lobby.Instance is dereferenced here, so a Lobby must exist. This handler also clears App's
	/// escape-key block flag after opening the gather panel.
	/// </summary>
	public void OnClickGather()
	{
		m_contentOpen_1.SetActive(false);
		
		Lobby.Instance.OpenGatherPanel( ItemType.Jewel, 0);
		
		App.Instance.m_isBlockedEscapeKey = false;
	}
	
	public void ShowOne()
	{
		m_contentOpen_0.SetActive(false);
		m_contentOpen_1.SetActive(true);
	}
}
public class PageContentsOpen_Unity : UIBasePage
{
	private static PageContentsOpen_Unity m_this;
	/// <summary>
	/// A shared counter: OnClickOne handles steps 0 to 3 and OnClickThr handles steps 4 to 6.
	/// OnClickTwo never changes it.
	/// </summary>
	private int m_index;
	
	public UnityEngine.GameObject m_contentOpen_1;
	public UILabel m_contentOpen_1Ex;
	public UnityEngine.GameObject m_contentOpen_2;
	public UnityEngine.GameObject m_contentOpen_3;
	public UnityEngine.GameObject m_contentOpen_4;
	public UnityEngine.GameObject m_contentOpen_5;
	public UnityEngine.GameObject m_contentOpen_6;
	public UILabel m_contentOpen_6Ex;

	public static PageContentsOpen_Unity Instance{ get { return m_this; } }
	
	void Awake()
	{
		m_this = this;
	}
	
	void OnDestroy()
	{
		m_this = null;
	}

	public override void OnShow()
	{
		m_index = 0;

		// Panel 1 and its text are reset together with m_index, so the first OnClickOne press
		// starts from panel 1.
		m_contentOpen_1.SetActive(true);
		m_contentOpen_1Ex.text = LocalizationManager.Instance.GetString( "SYS_contentsopen_unitydesc_01" );

		App.Instance.m_contentGuide = false;
		App.Instance.RemoveClientContentsList( CONTENTS_OPEN.SPECIAL_UNITY_1 );
		PopupManager.Instance.DestroyInputBlockPopup(false );
	}
	
	public void OnClickNext()
	{
	}
	
	public void OnClickClose()
	{
	}
	
	public void OnClickOne()
	{
		// Four presses walk from panel 1 to panel 5, one panel per press, and leave m_index at 4.
		// A fifth press only increments m_index, which shifts the OnClickThr cases by one.
		switch( m_index )
		{
		case 0:
			m_contentOpen_1.SetActive(false);
			m_contentOpen_2.SetActive(true);
			break;
			
		case 1:
			m_contentOpen_2.SetActive(false);
			m_contentOpen_3.SetActive(true);
			break;
			
		case 2:
			m_contentOpen_3.SetActive(false);
			m_contentOpen_4.SetActive(true);
			break;
			
		case 3:
			m_contentOpen_4.SetActive(false);
			m_contentOpen_5.SetActive(true);
			break;

		}
		
		m_index++;
	}

	public void OnClickTwo()
	{
		// If the unity-stone map panel is shown, its drop-info view is opened as well through
		// OnClickDropInfo.
		if( sgs_PanelManager.IsShowedPanel("Special_UnityStone", "all") )
		{
			PageMapSpecialUnityStone pageMapSpecialUnityStone = Util.GetPanelComponent<PageMapSpecialUnityStone>("Special_UnityStone");
			if( pageMapSpecialUnityStone != null )
			{
				pageMapSpecialUnityStone.OnClickDropInfo();
			}
		}
				
		m_contentOpen_5.SetActive(false);
		m_contentOpen_6.SetActive(true);
		m_contentOpen_6Ex.text = LocalizationManager.Instance.GetString( "SYS_contentsopen_unitydesc_06" );
	}

	public void OnClickThr()
	{
		// Trace from m_index 4: the first press shows text 07, the second shows text 08 (5), and
		// at 6 the page hides the screen, saves SPECIAL_UNITY_1 and starts the UNITYDUNGONE guide.
		switch( m_index )
		{
		case 4:
			m_contentOpen_6Ex.text = LocalizationManager.Instance.GetString( "SYS_contentsopen_unitydesc_07" );
			break;

		case 5:
			m_contentOpen_6Ex.text = LocalizationManager.Instance.GetString( "SYS_contentsopen_unitydesc_08" );
			break;

		case 6:
			sgs_PanelManager.HideScreen("ContentsOpen_Special_UnityStone", "all", false, false, false );
			App.Instance.SaveOpenContentsList( CONTENTS_OPEN.SPECIAL_UNITY_1 );
			Util.SetGuide( GUIDE_TYPE.UNITYDUNGONE );
			break;
		}

		m_index++;
	}
}

public class PageContentsOpen_Week : UIBasePage
{
	private static PageContentsOpen_Week m_this;
	/// <summary>
	/// A shared counter: OnClickOne handles steps 0 and 1 and OnClickThr handles steps 2 to 4.
	/// OnClickTwo never changes it.
	/// </summary>
	private int m_index;
	
	public UnityEngine.GameObject m_contentOpen_1;
	public UILabel m_contentOpen_1Ex;
	public UnityEngine.GameObject m_contentOpen_2;
	public UnityEngine.GameObject m_contentOpen_3;
	public UILabel m_contentOpen_3Ex;
	
	public static PageContentsOpen_Week Instance{ get { return m_this; } }
	
	void Awake()
	{
		m_this = this;
	}
	
	public override void OnShow()
	{
		m_index = 0;

		m_contentOpen_1Ex.text = LocalizationManager.Instance.GetString( "SYS_contentsopen_weekdesc_01" );
		
		App.Instance.m_contentGuide = false;
		App.Instance.RemoveClientContentsList( CONTENTS_OPEN.SPECIAL_WEEK_1 );
		PopupManager.Instance.DestroyInputBlockPopup(false );
	}
	
	void OnDestroy()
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
		// Step 0 swaps the label to text 02. Step 1 moves on to panel 2 and leaves m_index at 2
		// for OnClickThr.
		switch( m_index )
		{
		case 0:
			m_contentOpen_1Ex.text = LocalizationManager.Instance.GetString( "SYS_contentsopen_weekdesc_02" );
			break;
			
		case 1:
			m_contentOpen_1.SetActive(false);
			m_contentOpen_2.SetActive(true);
			break;

		}
		
		m_index++;
	}
	
	public void OnClickTwo()
	{
		// If the week map panel is shown, its drop-info view is opened as well before this page
		// moves on to panel 3.
		if( sgs_PanelManager.IsShowedPanel("Special_Week", "all") )
		{
			PageMapSpecialWeek pageMapSpecialWeek = Util.GetPanelComponent<PageMapSpecialWeek>("Special_Week");
			if( pageMapSpecialWeek != null )
			{
				pageMapSpecialWeek.OnClickDropInfo();
			}
		}
		
		m_contentOpen_2.SetActive(false);
		m_contentOpen_3.SetActive(true);
		m_contentOpen_3Ex.text = LocalizationManager.Instance.GetString( "SYS_contentsopen_weekdesc_03" );
	}
	
	public void OnClickThr()
	{
		// Trace from m_index 2: the first press shows text 04, the second shows text 05 (3), and
		// at 4 the page hides the screen, saves SPECIAL_WEEK_1 and starts the WEEKDUNGONE guide.
		switch( m_index )
		{
		case 2:
			m_contentOpen_3Ex.text = LocalizationManager.Instance.GetString( "SYS_contentsopen_weekdesc_04" );
			break;
			
		case 3:
			m_contentOpen_3Ex.text = LocalizationManager.Instance.GetString( "SYS_contentsopen_weekdesc_05" );
			break;
			
		case 4:
			sgs_PanelManager.HideScreen("ContentsOpen_Special_Week", "all", false, false, false );
			App.Instance.SaveOpenContentsList( CONTENTS_OPEN.SPECIAL_WEEK_1 );
			Util.SetGuide( GUIDE_TYPE.WEEKDUNGONE );
			break;
		}
		
		m_index++;
	}
}
