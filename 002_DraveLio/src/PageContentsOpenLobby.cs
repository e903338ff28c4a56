/*
 * Runs the lobby guide that introduces a newly opened content. Set takes a content type, scrolls
 * the lobby to that content's configured X position and remembers its button. It also fills the
 * NPC and selection texts, then moves the selection marker onto the button. PlayContents reveals
 * the button and waits for its animation before showing the NPC. OnClickNPC then shows the
 * selection marker. The OnClick handlers open the matching screen. Soul spring and gold mine also
 * save the content as opened and start gathering on the server.
 */
using UnityEngine;
using System.Collections;

public class PageContentsOpenLobby : UIBasePage {

	/// <summary>
	/// Chosen by Set and used by PlayContents, the coroutine and OnClickNPC; it keeps its value
	/// between Set calls.
	/// </summary>
	private UIButton		m_contentBtn = null;
	/// <summary>
	/// Read by the coroutine to tell whether a hidden soul spring or gold mine object must be shown
	/// again.
	/// </summary>
	private CONTENTS_OPEN	m_contentOpenType;

	public GameObject		m_contentsNpc;
	public UILabel			m_contentsEx;
	public GameObject		m_contentsSelect;
	public UILabel			m_contentsSelectEx;
	
	public UIButton			m_shopBtn = null;
	public UIButton			m_soulSpringBtn = null;
	public UIButton			m_specialWeekBtn = null;
	public UIButton			m_specialUnityStoneBtn = null;
	public UIButton			m_goldMineBtn = null;
	public UIButton			m_arenaBtn = null;
	public UIButton			m_guildBtn = null;
	public UIButton			m_soulPieceBtn = null;
	public UIButton			m_specialExplorerBtn = null;
	public UIButton			m_specialInfiniteBtn = null;
	public UIButton			m_soulGambleBtn = null;
	public UIButton			m_restaurantBtn = null;

	/// <summary>
	/// Lobby scroll positions passed to Lobby.SetLobbyContentOpen, one per content type; they
	/// default to 0.
	/// </summary>
	public float m_shopPosX = 0f;
	public float m_soulSpringPosX = 0f;
	public float m_specialWeekPosX = 0f;
	public float m_specialUnityStonePosX = 0f;
	public float m_goldMinePosX = 0f;
	public float m_arenaPosX = 0f;
	public float m_guildPosX = 0f;
	public float m_soulPiecePosX = 0f;
	public float m_specialExplorerPosX = 0f;
	public float m_specialInfinitePosX = 0f;
	public float m_soulGamblePosX = 0f;
	public float m_restaurantPosX = 0f;

	public override void OnHide()
	{
		base.OnHide();
	}

	public void Set(CONTENTS_OPEN contents)
	{
		// Blocks the escape key while the content-open guide runs.
		App.Instance.m_isContentsOpenBlockedEscapeKey = true;
		m_contentOpenType = contents;
		switch(contents)
		{
		case CONTENTS_OPEN.SHOP:
			Lobby.Instance.SetLobbyContentOpen(m_shopPosX);
			m_contentBtn = m_shopBtn;
			m_contentsEx.text = LocalizationManager.Instance.GetString("SYS_contentsopen_shop_01"); 
			m_contentsSelectEx.text = LocalizationManager.Instance.GetString("SYS_contentsopen_shop_02"); 
			break;
		case CONTENTS_OPEN.SOULSPRING:
			// The soul spring object is hidden until the button animation finishes in
			// PlayContentsAni.
			Lobby.Instance.m_soulSpring.SetActive(false);
			Lobby.Instance.SetLobbyContentOpen(m_soulSpringPosX);
			m_contentBtn = m_soulSpringBtn;
			m_contentsEx.text = LocalizationManager.Instance.GetString("SYS_contentsopen_soulspring_01"); 
			m_contentsSelectEx.text = LocalizationManager.Instance.GetString("SYS_contentsopen_soulspring_02"); 

			// Soul spring and gold mine also request gather info from the server when the guide
			// starts.
			PacketManager.Instance.gameClient.RequestGatherInfo();
			break;
		case CONTENTS_OPEN.SPECIAL_WEEK_1:
			Lobby.Instance.SetLobbyContentOpen(m_specialWeekPosX);
			m_contentBtn = m_specialWeekBtn;
			m_contentsEx.text = LocalizationManager.Instance.GetString("SYS_contentsopen_week_01"); 
			m_contentsSelectEx.text = LocalizationManager.Instance.GetString("SYS_contentsopen_week_02"); 
			break;
		case CONTENTS_OPEN.SPECIAL_UNITY_1:
			Lobby.Instance.SetLobbyContentOpen(m_specialUnityStonePosX);
			m_contentBtn = m_specialUnityStoneBtn;
			m_contentsEx.text = LocalizationManager.Instance.GetString("SYS_contentsopen_unity_01"); 
			m_contentsSelectEx.text = LocalizationManager.Instance.GetString("SYS_contentsopen_unity_02"); 
			break;
		case CONTENTS_OPEN.GOLDMINE:
			Lobby.Instance.m_goldMine.SetActive(false);
			m_contentBtn = m_goldMineBtn;
			Lobby.Instance.SetLobbyContentOpen(m_goldMinePosX);
			m_contentsEx.text = LocalizationManager.Instance.GetString("SYS_contentsopen_goldmine_01"); 
			m_contentsSelectEx.text = LocalizationManager.Instance.GetString("SYS_contentsopen_goldmine_02"); 

			PacketManager.Instance.gameClient.RequestGatherInfo();
			break;
		case CONTENTS_OPEN.ARENA:
			Lobby.Instance.SetLobbyContentOpen(m_arenaPosX);
			m_contentBtn = m_arenaBtn;
			m_contentsEx.text = LocalizationManager.Instance.GetString("SYS_contentsopen_arena_02"); 
			m_contentsSelectEx.text = LocalizationManager.Instance.GetString("SYS_contentsopen_arena_03"); 
			break;
		case CONTENTS_OPEN.GUILD:
			Lobby.Instance.SetLobbyContentOpen(m_guildPosX);
			m_contentBtn = m_guildBtn;
			m_contentsEx.text = LocalizationManager.Instance.GetString("SYS_contentsopen_guild_02"); 
			m_contentsSelectEx.text = LocalizationManager.Instance.GetString("SYS_contentsopen_guild_03"); 
			break;
		case CONTENTS_OPEN.SOUL_PIECE:
			Lobby.Instance.SetLobbyContentOpen(m_soulPiecePosX);
			m_contentBtn = m_soulPieceBtn;
			m_contentsEx.text = LocalizationManager.Instance.GetString("SYS_contentsopen_soulstone_01"); 
			m_contentsSelectEx.text = LocalizationManager.Instance.GetString("SYS_contentsopen_soulstone_02"); 
			break;
		case CONTENTS_OPEN.SPECIAL_EXPLORER_1:
			Lobby.Instance.SetLobbyContentOpen(m_specialExplorerPosX);
			m_contentBtn = m_specialExplorerBtn;
			m_contentsEx.text = LocalizationManager.Instance.GetString("SYS_contentsopen_explorer_01"); 
			m_contentsSelectEx.text = LocalizationManager.Instance.GetString("SYS_contentsopen_explorer_02"); 
			break;
		case CONTENTS_OPEN.SPECIAL_INFINITE:
			Lobby.Instance.SetLobbyContentOpen(m_specialInfinitePosX);
			m_contentBtn = m_specialInfiniteBtn;
			m_contentsEx.text = LocalizationManager.Instance.GetString("SYS_contentsopen_infinite_01"); 
			m_contentsSelectEx.text = LocalizationManager.Instance.GetString("SYS_contentsopen_infinite_02"); 
			break;
		case CONTENTS_OPEN.SOULGAMBLE:
			Lobby.Instance.SetLobbyContentOpen(m_soulGamblePosX);
			m_contentBtn = m_soulGambleBtn;
			m_contentsEx.text = LocalizationManager.Instance.GetString("SYS_contentsopen_soulgamble_01"); 
			m_contentsSelectEx.text = LocalizationManager.Instance.GetString("SYS_contentsopen_soulgamble_02"); 
			break;
		case CONTENTS_OPEN.RESTAURANT:
			Lobby.Instance.SetLobbyContentOpen(m_restaurantPosX);
			m_contentBtn = m_restaurantBtn;
			m_contentsEx.text = LocalizationManager.Instance.GetString("SYS_contentopen_restaurant_01"); 
			m_contentsSelectEx.text = LocalizationManager.Instance.GetString("SYS_contentopen_restaurant_02"); 
			break;
		default:
			// For an unhandled type the screen closes, and m_contentBtn is not reassigned.
			sgs_PanelManager.HideScreen("ContentsOpenLobby", "ContentsOpenLobby");
			break;
		}
		
		if(null != m_contentBtn)
		{
			// Places the selection marker at the same world position as the chosen button.
			m_contentsSelect.gameObject.transform.position = m_contentBtn.gameObject.transform.position;
		}
	}

	public void OnClickConfirm()
	{
		sgs_PanelManager.HideScreen("ContentsOpenLobby", "ContentsOpenLobby");
	}

	public void PlayContents()
	{
		SoundManager.PlaySFX(Util.LoadAudioClip("contents_open_01", "Sounds/UISound", false), false, 0.0f);

		// Uses m_contentBtn without a null check, so Set must first have run with one of the
		// handled types.
		m_contentBtn.gameObject.SetActive(true);
		Animation ContentsAni = m_contentBtn.GetComponent<Animation>();
		
		if(null != ContentsAni)
		{
			// Started by method name, with the Animation passed as its argument.
			StartCoroutine("PlayContentsAni", ContentsAni);
		}
		else
		{
			// Without an animation there is nothing to wait for, so the NPC is shown at once.
			m_contentsNpc.gameObject.SetActive(true);
		}
	}
	
	private IEnumerator PlayContentsAni(Animation AniObject)
	{
		
		if(null != AniObject)
		{
			while (true)
			{
				// Checks once per frame, at the end of the frame, until the button's animation
				// stops.
				yield return new WaitForEndOfFrame();
				if( false == AniObject.isPlaying)
				{
					if(m_contentOpenType == CONTENTS_OPEN.SOULSPRING)
					{
						// Restores the lobby object that Set hid for this content type.
						Lobby.Instance.m_soulSpring.SetActive(true);
					}
					else if(m_contentOpenType == CONTENTS_OPEN.GOLDMINE)
					{
						Lobby.Instance.m_goldMine.SetActive(true);
					}

					m_contentsNpc.gameObject.SetActive(true);
					// Leaves the loop once the animation has finished and the NPC is visible.
					break;
				}
			}
		}
	}

	public void OnClickNPC()
	{
		m_contentsNpc.gameObject.SetActive(false);

		if(null != m_contentBtn)
		{
			m_contentBtn.gameObject.SetActive(true);
		}

		// Shows the selection marker and its text only after the NPC has been dismissed.
		m_contentsSelect.SetActive(true);
		m_contentsSelectEx.gameObject.SetActive(true);
	}

	public void OnClickNormalShop()
	{
		sgs_PanelManager.ShowScreen("Shop_goods", "all");
		// Opens the normal-shop tab on the goods screen, if that panel component can be found.
		PageShopGoods comp = Util.GetPanelComponent<PageShopGoods>("Shop_goods");
		if(null != comp)
		{
			comp.OnClickNormalShop();
		}
	}

	public void OnClickSoulSpring()
	{
		// Closes the guide and marks the soul spring as opened. It then asks the server to start
		// jewel gathering and drops the content from the client list. After refreshing the lobby
		// buttons, it shows the soul spring tutorial screen.
		sgs_PanelManager.HideScreen("ContentsOpenLobby", "all");
		
		App.Instance.SaveOpenContentsList(CONTENTS_OPEN.SOULSPRING);		
		PacketManager.Instance.gameClient.RequestGatherStart(ItemType.Jewel);
		App.Instance.RemoveClientContentsList(CONTENTS_OPEN.SOULSPRING);
		Lobby.Instance.UpdateLobbyButtons();

		sgs_PanelManager.ShowScreen("ContentsOpen_Soulspring", "all", true);
	}

	public void OnClickSpecialWeek()
	{
		sgs_PanelManager.ShowScreen("Special_Week", "all");
	}

	public void OnClickSpecialUnityStone()
	{
		sgs_PanelManager.ShowScreen("Special_UnityStone", "all");
	}
	
	public void OnClickGoldmine()
	{
		sgs_PanelManager.HideScreen("ContentsOpenLobby", "all");
		
		App.Instance.SaveOpenContentsList(CONTENTS_OPEN.GOLDMINE);		
		// Same sequence as the soul spring, with gold gathering and the gold mine tutorial.
		PacketManager.Instance.gameClient.RequestGatherStart(ItemType.Gold);
		App.Instance.RemoveClientContentsList(CONTENTS_OPEN.GOLDMINE);
		Lobby.Instance.UpdateLobbyButtons();
		
		sgs_PanelManager.ShowScreen("ContentsOpen_Goldmine", "all", true);
	}

	public void OnClickArena()
	{
		sgs_PanelManager.ShowScreen("Arena", "all");
	}

	public void OnClickGuild()
	{
		sgs_PanelManager.ShowScreen("Guild", "all");
	}

	public void OnClickSoulStone()
	{
		sgs_PanelManager.ShowScreen("SoulStone", "all");
	}

	public void OnClickSpecialExplorer()
	{
		sgs_PanelManager.ShowScreen("Special_explore", "all");
	}

	public void OnClickSpecialInfinite()
	{
		sgs_PanelManager.ShowScreen("InfinityTower", "all");
	}

	public void OnClickSoulGamble()
	{
		sgs_PanelManager.ShowScreen("SoulGamble", "all");
	}

	public void OnClickRestaurant()
	{
		// The screen name is passed exactly as spelled here, so the registered name must match it.
		sgs_PanelManager.ShowScreen("Restautrant", "all");
	}

}
