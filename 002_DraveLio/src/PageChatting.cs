/*
 * Drives the chat page, with its three tabs for channel, friend and guild chat. The Open methods
 * funnel into UpdateMenu, which stores the selected tab and shows only that tab's panel. It then
 * clears the shared ChatView and refreshes the tab's labels. The friend tab also asks the friend
 * system for the game-friend list. UpdateGameFriendList builds the friend grid from the friend
 * system's current GameFriends values. A static instance is set in Awake and cleared in OnDestroy,
 * so Instance is null while no page exists.
 */
using UnityEngine;
using System.Collections.Generic;

public class PageChatting : UIBasePage
{
#region "Delegates"
#endregion // Delegates

#region "Fields"
	private static PageChatting m_this = null;
	private int m_channel = 0;
	/// <summary>
	/// Formatted into the friend-tab label by UpdateFriendChat; the shown code never assigns it.
	/// </summary>
	private string m_companionChattingName;

	public GameObject[] m_menuObjects;
	public UIToggle[] m_toggleMenu;
	public ChatView m_chatView;
	public UILabel m_lblChannel;

	public GameObject m_goGameFriendList;
	public GridManager m_gridMgrGameFriend;
	public UILabel m_lblCompanionChatting;

	public GameObject m_goGuildEmblem;
	public UILabel m_lblGuildName;

	/// <summary>
	/// Starts as NONE so that the first Open call always passes the same-tab check in UpdateMenu.
	/// </summary>
	private CHATTING_MENU m_menuState = CHATTING_MENU.NONE;
#endregion // Fields

#region "Properties"
	public static PageChatting Instance
	{
		get
		{
			return m_this;
		}
	}
#endregion // Properties

#region "Methods"
	private void Awake()
	{
		m_this = this;
	}

	private void OnDestroy()
	{
		m_this = null;
	}

	public void Start()
	{
	}

	public override void OnShow()
	{
		base.OnShow();
	}

	public override void OnHide()
	{
		base.OnHide();
	}

	public void OnClickClose()
	{
	}

	public void OnClickChangeChannel()
	{
		
	}

	public void OnClickBroadcast()
	{
	}

	public void OpenChannel()
	{
		UpdateMenu(CHATTING_MENU.CHANNEL);
	}

	public void OpenFriend()
	{
		UpdateMenu(CHATTING_MENU.FRIEND);
	}

	public void OpenGuild()
	{
		UpdateMenu(CHATTING_MENU.GUILD);
	}

	public void UpdateChannelChat()
	{
		// The localized format string receives m_channel as argument {0}, so the label shows the
		// current channel number.
		m_lblChannel.text = string.Format(LocalizationManager.Instance.GetString("UI_chatting_channel_01"), m_channel);
	}

	public void UpdateFriendChat()
	{
		// Hides the game-friend list that UpdateMenu made active on entering the friend tab,
		// leaving only the companion label.
		m_goGameFriendList.SetActive(false);
		m_lblCompanionChatting.text = string.Format(LocalizationManager.Instance.GetString("UI_chatting_label_06"), m_companionChattingName);
	}

	public void UpdateGuildChat()
	{
		m_goGuildEmblem.SetActive(false);
		m_lblGuildName.text = string.Empty;
	}

	public void UpdateGameFriendList()
	{
		// Grid items are reused by index below, so the grid is emptied first to drop entries from
		// an earlier, possibly longer list.
		if (0 < m_gridMgrGameFriend.Count)
		{
			m_gridMgrGameFriend.Clear();
		}

		// Copies the dictionary values into a list so they can be indexed by position; their order
		// is whatever the Values enumeration yields.
		List<GameFriendData> datas = new List<GameFriendData>( App.Instance.m_friendSystem.GameFriends.Values );

		if (null == datas || 0 >= datas.Count)
		{
			return;
		}

		GameObject go = null;
		ItemChatFriend item = null;

		// Shows at most 50 friends; with 70 game friends, only indices 0 through 49 get grid
		// items.
		for (int i = 0; i < datas.Count && i < 50; ++i)
		{
			go = m_gridMgrGameFriend.Get(i);
			// Reuses an existing item at index i and only adds a new one when none exists.
			if (null == go) go = m_gridMgrGameFriend.Add(i);

			item = go.GetComponent<ItemChatFriend>();
			if (null == item)
			{
				Debug.LogWarning("[PageChatting-UpdateFriendList] ItemChatFriend instance is null.");
				// An item without ItemChatFriend is skipped but keeps its slot, so the following
				// indices still line up with datas.
				continue;
			}

			// FRIEND_MENU::RECOMMEND에 해당하는 값이 FRIEND_MENU::GAME임.
			item.Set(FRIEND_MENU.RECOMMEND, i, datas[i]);
			go.name = string.Format("Item_GameFriend_{0}", i);
		}

		// Lays the grid out again once all items are filled.
		m_gridMgrGameFriend.Reposition();
	}

	private void UpdateMenu(CHATTING_MENU selectedMenu)
	{
		// Selecting the tab that is already open does nothing, so the chat is not cleared twice.
		if (m_menuState.Equals(selectedMenu))
		{
			return;
		}

		m_menuState = selectedMenu;

		// Toggles every tab panel except NONE: the selected one becomes active and the others
		// inactive.
		foreach (CHATTING_MENU menuState in System.Enum.GetValues(typeof(CHATTING_MENU)))
		{
			if (menuState.Equals(CHATTING_MENU.NONE))
			{
				continue;
			}

			// Uses the enum's integer value as an array index, so m_menuObjects needs an element
			// at each non-NONE value of CHATTING_MENU.
			m_menuObjects[(int)menuState].SetActive(selectedMenu.Equals(menuState));
		}

		if (null != m_chatView)
		{
			// Chat lines from the previous tab are removed before the new tab is filled.
			m_chatView.ClearChat();
		}

		switch (selectedMenu)
		{
		case CHATTING_MENU.CHANNEL:
			{
				UpdateChannelChat();
			}

			break;

		case CHATTING_MENU.FRIEND:
			{
				m_goGameFriendList.SetActive(true);
				// Only requests the list here; the grid is filled when UpdateGameFriendList is
				// called.
				App.Instance.m_friendSystem.RequestGameFriendList();
			}
			
			break;
			
		case CHATTING_MENU.GUILD:
			{
				UpdateGuildChat();
			}
			
			break;
		}
	}
#endregion // Methods
}
