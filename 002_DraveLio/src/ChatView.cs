/*
 * Runs a guild chat panel. OpenChat shows the guild mark, resets the input and starts a coroutine
 * that asks the server every 10 seconds for messages after m_lastChatSeq; CloseChat clears the
 * grid and stops that coroutine. Incoming messages pass through AddChat, which appends them to
 * m_chatList, trims the list to the newest 100 and rebuilds the grid newest first, raising
 * m_lastChatSeq to the highest seq seen. OnClickSendMessage checks the chat block, empty input and
 * length before sending.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ChatView : MonoBehaviour
{
  #region - Inspector
  public GameObject m_gridPanel;

  public UITexture m_markBackground;
  public UITexture m_markPattern;

  public UIInput m_messageInput;

  public GameObject m_chatArrow;

  /// <summary>
  /// Highest seq placed in the grid so far, starting at 0. The polling request sends it so that
  /// only later messages need to come back.
  /// </summary>
  long m_lastChatSeq;
  List<GuildChat> m_chatList;
  #endregion

  #region - member method

  public void Awake()
  {
    m_lastChatSeq = 0;
    m_chatList = new List<GuildChat>();
  }

  public void Start()
  {
    m_messageInput.characterLimit = 100;
  }

  public void OpenChat()
  {
    m_chatArrow.SetActive(true);

    UpdateGuildMark();

    // The input's placeholder is localized from the key of a UILocalizeSwitch on a child, when one
    // exists.
    var defaultText = m_messageInput.GetComponentInChildren<UILocalizeSwitch>();

    if (defaultText != null)
    {
      m_messageInput.defaultText = LocalizationManager.Instance.GetString(defaultText.key);
    }
    m_messageInput.value = null;

    // Started by name so CloseChat can stop it with StopCoroutine("PoolingChatMessageList"). Unity
    // only stops a coroutine by name if it was also started by name.
    StartCoroutine("PoolingChatMessageList");
  }

  public void CloseChat()
  {
    m_chatArrow.SetActive(false);

    GridManager gridManager = m_gridPanel.GetComponentInChildren<GridManager>();
    if (gridManager == null)
    {
      Debug.LogError("gridManager가 null입니다");
      return;
    }
    gridManager.Clear(false);
    StopCoroutine("PoolingChatMessageList");
  }

  public void ClearChat()
  {
    m_chatList.Clear();
  }

  public void AddChat(GuildChat chat)
  {
    m_chatList.Add(chat);
    DeleteLimitOverChat();
    UpdateList(false);
  }

  public void AddChat(List<GuildChat> chatList)
  {
    int listCount = chatList.Count;
    for (int i = 0; i < listCount; i++)
    {
      m_chatList.Add(chatList[i]);
    }
    DeleteLimitOverChat();
    UpdateList(true);
  }

  /// <summary>
  /// emblemIdx is split into a background index and a pattern index. Without a guild, both textures
  /// keep what they already had.
  /// </summary>
  public void UpdateGuildMark()
  {
    if (App.Instance.m_ownGuildInfo.guildUUID == System.Guid.Empty)
    {
      return;
    }

    int bg_index = 0;
    int pattern_index = 0;

    Util.GetResultGuildMarkIndex(App.Instance.m_ownGuildInfo.emblemIdx, out bg_index, out pattern_index);

    m_markBackground.mainTexture = Util.LoadNonUnitIcon("Guildmark", Util.GetMarkBackgroundFileName(bg_index));
    m_markPattern.mainTexture = Util.LoadNonUnitIcon("Guildmark", Util.GetMarkPatternFileName(pattern_index));

  }

  public void OnClickSendMessage()
  {
    if (App.Instance.m_isBlockChat)
    {
      PopupManager.Instance.InstSimpleMessagePopup(string.Format(LocalizationManager.Instance.GetString("SYS_guild_chatblock_02"), 30 - (int)App.Instance.m_blockChatRemainSec));
      return;
    }

    if (m_messageInput.value == null || m_messageInput.value.Length == 0)
    {
      return;
    }

    // This is a second guard alongside characterLimit in Start. The length is measured before
    // quotes are stripped, so a 100-character message containing quotes is sent shorter.
    if (m_messageInput.value.Length > 100)
    {
      PopupManager.Instance.InstSimpleMessagePopup("SYS_guild_chat_02", true);
      return;
    }

    m_messageInput.value = m_messageInput.value.Replace("\"", string.Empty);
    PacketManager.Instance.gameClient.RequestGuildChatEnter(m_messageInput.value);
    m_messageInput.value = null;
    m_messageInput.UpdateLabel();
  }

  private void UpdateList(bool isListUpdate)
  {
    GridManager gridManager = m_gridPanel.GetComponentInChildren<GridManager>();
    if (gridManager == null)
    {
      Debug.LogError("gridManager가 null입니다");
      return;
    }
    gridManager.Clear(false);

    // Negating the ascending compare puts the highest seq at index 0, which is the order items are
    // added to the grid.
    m_chatList.Sort((GuildChat cmp1, GuildChat cmp2)
      =>
    {
      return -1 * cmp1.seq.CompareTo(cmp2.seq);
    });

    int listCount = m_chatList.Count;
    int tempSeq = 0;
    for (int i = 0; i < listCount; i++)
    {
      GuildChat chat = m_chatList[i];
      tempSeq = (int)chat.seq;
      // The grid is keyed by seq cast to int, and this check keeps a seq that is already in the
      // grid from getting a second item.
      if (gridManager.Get(tempSeq) == null)
      {
        ItemChat chatItem = gridManager.Add(tempSeq).GetComponent<ItemChat>();
        chatItem.Set(chat);
        chatItem.name = Util.GetGridItemName("guild_chat_item", tempSeq);
      }
      if (chat.seq > m_lastChatSeq)
      {
        m_lastChatSeq = chat.seq;
      }
    }

    if (!gridManager.IsGridEmpty())
    {
      StartCoroutine(DelayedGridReposition(gridManager, isListUpdate));
    }
  }

  /// <summary>
  /// Reposition waits one fixed update so the items just added exist first. A single message
  /// (isListUpdate false) also resets the scroll view to its start, while a polled batch leaves the
  /// scroll where it was.
  /// </summary>
  IEnumerator DelayedGridReposition(GridManager gridManager, bool isListUpdate)
  {
    yield return new WaitForFixedUpdate();
    gridManager.Reposition();
    if (!isListUpdate)
    {
      var scrollView = m_gridPanel.GetComponent<UIScrollView>();
      if (scrollView != null)
      {
        scrollView.ResetPosition();
      }
    }
  }

  /// <summary>
  /// Keeps the newest 100 messages by sorting oldest first and dropping from the front.
  /// </summary>
  private void DeleteLimitOverChat()
  {
    int startIndex = 0;
    int listCount = m_chatList.Count;

    // Example: 103 messages give startIndex 3, so the list is sorted by ascending seq and index 0
    // is removed three times, dropping the three lowest seq. At 100 or fewer messages nothing is
    // sorted or removed.
    if (listCount > 100)
    {
      startIndex = listCount - 100;
      m_chatList.Sort((GuildChat cmp1, GuildChat cmp2) => cmp1.seq.CompareTo(cmp2.seq));
    }

    for (int i = 0; i < startIndex; i++)
    {
      m_chatList.RemoveAt(0);
    }
  }

  IEnumerator PoolingChatMessageList()
  {
    while (true)
    {
      PacketManager.Instance.gameClient.RequestGuildChatList(m_lastChatSeq);
      yield return new WaitForSeconds(10.0f);
    }
  }
  #endregion
}
