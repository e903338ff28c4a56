/*
 * Runs the message board for one unit. SetUnitBaseID fills the header from DB_soul_base and
 * requests the first page of posts. Posts arrive through AddNotice and are kept in a best list and
 * a normal list. UpdateList rebuilds the grid: best posts by recommendations, then normal posts by
 * index, highest first, then a trailing item that requests the next page. m_lastBoardIndex is the
 * paging cursor, fed by normal posts; recommend and delete results patch the lists, and new posts
 * go to the server after local checks.
 */
using System.Collections;
using System.Collections.Generic;
using DF;
using System.Linq;
using UnityEngine;

public class PageSoulBookNoticeBoard : UIBasePage
{
	private int m_baseID;
	/// <summary>
	/// The paging cursor: 0 until a normal post is listed, then the smallest normal boardIndex
	/// seen. After posts 120, 118 and 115 it is 115, and the next request passes 115.
	/// </summary>
	private long m_lastBoardIndex;
	private List<GuideBoardData> m_bestNoticeList;
	private List<GuideBoardData> m_normalNoticeList;

	public UITexture m_unitIcon;
	public UILabel m_unitName;
	public UISprite m_unitStar;
	public UISprite m_element;
	public UILabel m_elementName;
	public UISprite m_type;
	public UILabel m_typeName;
	public GameObject m_gridPanel;

	public UIInput m_noticeInput;

	public int BaseID { get { return m_baseID; } }

	/// <summary>
	/// The lists are created here, before Start or any incoming data, and the list view is
	/// initialized when present.
	/// </summary>
	public void Awake()
	{
		m_lastBoardIndex = 0;
		m_bestNoticeList = new List<GuideBoardData>();
		m_normalNoticeList = new List<GuideBoardData>();

		CUIListActiveView listActiveView = GetComponent<CUIListActiveView>();
		if (listActiveView != null)
		{
			listActiveView.SetInit();
		}
	}

	public void Start()
	{
		m_noticeInput.characterLimit = 200;
		m_noticeInput.defaultText = LocalizationManager.Instance.GetString("SYS_noticeboard_string_01");
		// Cleared so the hint text shows. The 200-character limit matches the check in
		// OnClickSendNotice.
		m_noticeInput.value = null;
	}

	public void SetUnitBaseID(int baseID)
	{
		m_baseID = baseID;

		m_unitIcon.mainTexture = Util.LoadUnitIcon(baseID + 1);

		m_unitName.text = DB.GetString(TABLE.DB_soul_base, DB_soul_base.npcname, baseID, true);
		m_unitStar.spriteName = Util.GetBigStarSpriteName(DB.GetInt(TABLE.DB_soul_base, DB_soul_base.start_rating, baseID), 0);

		int elementType = DB.GetInt(TABLE.DB_soul_base, DB_soul_base.property, baseID);
		m_element.spriteName = Util.GetElementSpriteName(elementType);
		m_elementName.text = Util.GetElementString(elementType);

		m_type.spriteName = Util.GetTypeSpriteName(baseID);
		m_typeName.text = Util.GetJobString(baseID);

		// 기본 소울 정보 요청.
		RequestGuideBoardList();
	}
	
	/// <summary>
	/// A single post always goes to the normal list, and the rebuild resets the scroll to the top.
	/// </summary>
	public void AddNotice(GuideBoardData notice)
	{
		m_normalNoticeList.Add(notice);

		UpdateList();
	}

	/// <summary>
	/// A batch is split by the best flag and rebuilt with isListUpdate true, so the scroll position
	/// is kept.
	/// </summary>
	public void AddNotice(List<GuideBoardData> noticeList)
	{
		int count = noticeList.Count;

		for (int i = 0; i < count; i++)
		{
			if (noticeList[i].best == true)
			{
				// 베스트 메시지를 가져옴.
				m_bestNoticeList.Add(noticeList[i]);
			}
			else
			{
				// 일반 메시지를 가져옴.
				m_normalNoticeList.Add(noticeList[i]);
			}
		}

		UpdateList(true);
	}

	/// <summary>
	/// Only the first post with this index in each list gets the new count; its other fields are
	/// copied into a new GuideBoardData. The grid item's count is set in place, so best posts are
	/// not re-sorted until the next UpdateList.
	/// </summary>
	public void SuccessRecommendNotice(int noticeIndex, int recommendCount)
	{
		int count = m_bestNoticeList.Count;
		for (int i = 0; i < count; i++)
		{
			if (m_bestNoticeList[i].boardIndex == noticeIndex)
			{
				GuideBoardData data = new GuideBoardData();
				{
					data.boardIndex = m_bestNoticeList[i].boardIndex;
					data.referenceIndex = m_bestNoticeList[i].referenceIndex;
					data.pageIndex = m_bestNoticeList[i].pageIndex;
					data.userUUID = m_bestNoticeList[i].userUUID;
					data.userName = m_bestNoticeList[i].userName;
					data.userLevel = m_bestNoticeList[i].userLevel;
					data.boardText = m_bestNoticeList[i].boardText;

					data.goodCount = recommendCount;

					data.best = m_bestNoticeList[i].best;
				}
				m_bestNoticeList[i] = data;
				break;
			}
		}

		count = m_normalNoticeList.Count;
		for (int i = 0; i < count; i++)
		{
			if (m_normalNoticeList[i].boardIndex == noticeIndex)
			{
				GuideBoardData data = new GuideBoardData();
				{
					data.boardIndex = m_normalNoticeList[i].boardIndex;
					data.referenceIndex = m_normalNoticeList[i].referenceIndex;
					data.pageIndex = m_normalNoticeList[i].pageIndex;
					data.userUUID = m_normalNoticeList[i].userUUID;
					data.userName = m_normalNoticeList[i].userName;
					data.userLevel = m_normalNoticeList[i].userLevel;
					data.boardText = m_normalNoticeList[i].boardText;

					data.goodCount = recommendCount;

					data.best = m_normalNoticeList[i].best;
				}
				m_normalNoticeList[i] = data;
				break;
			}
		}

		// 게시물 추천 및 베스트 메시지 변경.
		GridManager gridManager = m_gridPanel.GetComponentInChildren<GridManager>();
		if (gridManager == null)
		{
			Debug.LogError("gridManager가 null입니다");
			return;
		}

		GameObject go = gridManager.Get(noticeIndex);
		if (go != null)
		{
			ItemSoulBookNoticeBoard item = go.GetComponent<ItemSoulBookNoticeBoard>();

			item.SetRecommendCount(recommendCount);
		}
	}

	public void DeleteNotice(int noticeIndex)
	{
		// 그리드에서 해당 인덱스를 가진 item을 삭제함.
		GridManager gridManager = m_gridPanel.GetComponentInChildren<GridManager>();
		if (gridManager == null)
		{
			Debug.LogError("gridManager가 null입니다");
			return;
		}

		// A post can be in either list, so both are searched; every match in each is
		// removed.
		gridManager.Remove(noticeIndex);

		// 베스트 메시지에서 삭제.
		int count = m_bestNoticeList.Count;
		// Walking backward keeps the indexes valid while RemoveAt shifts later items down.
		for ( int i = count - 1; i >= 0; i--)
		{
			if(m_bestNoticeList[i].boardIndex == noticeIndex)
			{
				m_bestNoticeList.RemoveAt(i);
			}
		}

		// 일반 메시지에서 삭제.
		count = m_normalNoticeList.Count;
		for (int i = count - 1; i >= 0; i--)
		{
			if (m_normalNoticeList[i].boardIndex == noticeIndex)
			{
				m_normalNoticeList.RemoveAt(i);
			}
		}

		UpdateList(true);
	}

	public void OnClickSendNotice()
	{
		// Empty input sends nothing and shows no message.
		if (m_noticeInput.value == null || m_noticeInput.value.Length == 0)
		{
			return;
		}

		if (m_noticeInput.value != null && m_noticeInput.value.Length > 200)
		{
			PopupManager.Instance.InstSimpleMessagePopup("SYS_noticeboard_string_02", true);
			return;
		}

		// Posting stops once GuideBoardWriteCount reaches 20.
		if (App.Instance.m_userData.m_vipData.GuideBoardWriteCount >= 20)
		{
			PopupManager.Instance.InstSimpleMessagePopup("SYS_noticeboard_string_04", true);
			return;
		}

		string word = null;
		// The banned word that was found is inserted into the shown message.
		if (Util.IsContainsBanWord(BANWORD_CHECK_TYPE.Hero_board, m_noticeInput.value, out word) == true)
		{
			string sentence = string.Format(LocalizationManager.Instance.GetString("SYS_guild_chat_03"), word);
			PopupManager.Instance.InstSimpleMessagePopup(sentence, false);
			return;
		}

		// The post is not added to the lists here, and the input is cleared right after the
		// request.
		PacketManager.Instance.gameClient.RequestGuideBoardWrite(m_baseID, m_noticeInput.value);

		// 초기화.
		m_noticeInput.value = null;
		m_noticeInput.UpdateLabel();
	}

	public void RequestGuideBoardList()
	{
		// No more pages are requested once both lists together hold 100 posts. Both SetUnitBaseID
		// and the trailing grid item call this method.
		if (m_bestNoticeList.Count + m_normalNoticeList.Count >= 100)
		{
			PopupManager.Instance.InstSimpleMessagePopup("SYS_noticeboard_string_08", true);
			return;
		}

		// 이 유닛에 대한 정보만 원하고 있음.
		PacketManager.Instance.gameClient.RequestGuideBoardList(m_baseID, m_lastBoardIndex);
	}

	public void RequestRecommendNotice(long boardIndex)
	{
		PacketManager.Instance.gameClient.RequestGuideBoardGood(boardIndex, m_baseID);
	}

	public void RequestDeleteNotice(long boardIndex)
	{
		PacketManager.Instance.gameClient.RequestGuideBoardDelete(boardIndex, m_baseID);
	}

	/// <summary>
	/// When isListUpdate is false, the scroll resets to the top after the delayed reposition; when
	/// true, it is kept.
	/// </summary>
	private void UpdateList(bool isListUpdate = false)
	{
		CUIListActiveView listActiveView = GetComponent<CUIListActiveView>();

		GridManager gridManager = m_gridPanel.GetComponentInChildren<GridManager>();
		if (gridManager == null)
		{
			Debug.LogError("gridManager가 null입니다");
			return;
		}
		gridManager.Clear(false);

		if (listActiveView != null)
		{
			listActiveView.SetItemClear();
		}

		// The negated CompareTo sorts in descending order. List.Sort is not stable, so posts with
		// equal counts may swap between rebuilds.
		m_bestNoticeList.Sort((GuideBoardData cmp1, GuideBoardData cmp2) => { return -1 * cmp1.goodCount.CompareTo(cmp2.goodCount); });

		// [Best]
		int count = m_bestNoticeList.Count;
		for (int i = 0; i < count; i++)
		{
			GuideBoardData data = m_bestNoticeList[i];

			// Grid keys are boardIndex narrowed to int. The Get check skips a key already placed,
			// such as a post present in both lists.
			int key = (int)data.boardIndex;
			if (gridManager.Get(key) == null)
			{
				ItemSoulBookNoticeBoard item = gridManager.Add(key).GetComponent<ItemSoulBookNoticeBoard>();
				item.Set(data, RequestRecommendNotice, RequestDeleteNotice, null, false);
				item.name = Util.GetGridItemName("guild_chat_item", key);

				if (listActiveView != null)
				{
					listActiveView.SetAdd(gridManager.Get(key));
				}
			}
		}

		m_normalNoticeList.Sort((GuideBoardData cmp1, GuideBoardData cmp2) => { return -1 * cmp1.boardIndex.CompareTo(cmp2.boardIndex); });

		// [!Best]
		count = m_normalNoticeList.Count;
		for (int i = 0; i < count; i++)
		{
			GuideBoardData data = m_normalNoticeList[i];

			int key = (int)data.boardIndex;
			if (gridManager.Get(key) == null)
			{
				ItemSoulBookNoticeBoard item = gridManager.Add(key).GetComponent<ItemSoulBookNoticeBoard>();
				item.Set(data, RequestRecommendNotice, RequestDeleteNotice, null, false);
				item.name = Util.GetGridItemName("guild_chat_item", key);

				if (listActiveView != null)
				{
					listActiveView.SetAdd(gridManager.Get(key));
				}
			}

			// Only normal posts move the cursor, so a board with only best posts keeps requesting
			// from 0.
			if (m_lastBoardIndex == 0 || data.boardIndex < m_lastBoardIndex)
			{
				m_lastBoardIndex = data.boardIndex;
			}
		}

		// 리스트 더 가져오기 아이템
		if (gridManager.IsGridEmpty() == false)
		{
			// The load-more item uses the fixed key 10000000 and RequestGuideBoardList as its
			// callback. It is added only when posts exist, so an empty board gets neither this
			// item nor a reposition.
			ItemSoulBookNoticeBoard item = gridManager.Add(10000000).GetComponent<ItemSoulBookNoticeBoard>();
			item.Set(new GuideBoardData(), null, null, RequestGuideBoardList, true);
			item.name = "guild_chat_item_getNotice";

			if (listActiveView != null)
			{
				listActiveView.SetAdd(gridManager.Get(10000000));
			}

			StartCoroutine(DelayedGridReposition(gridManager, isListUpdate));
		}
	}

	/// <summary>
	/// Repositioning waits until after the next physics step. The scroll resets only when
	/// isListUpdate is false, and the list view's SetActive runs last.
	/// </summary>
	private IEnumerator DelayedGridReposition(GridManager gridManager, bool isListUpdate)
	{
		yield return new WaitForFixedUpdate();

		gridManager.Reposition();

		if (isListUpdate == false)
		{
			UIScrollView scrollView = m_gridPanel.GetComponent<UIScrollView>();
			if (scrollView != null)
			{
				scrollView.ResetPosition();
			}
		}

		CUIListActiveView viewActive = GetComponent<CUIListActiveView>();
		if (viewActive != null)
		{
			viewActive.SetActive();
		}
	}
}
