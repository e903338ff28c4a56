/*
 * Shows pending join requests as a sorted, scrollable grid. SetMemberList rebuilds the whole grid,
 * while DeleteJoinRequestInfo removes one row by user UUID.
 */
using UnityEngine;
using System.Collections.Generic;

public class GuildJoinRequestListView : MonoBehaviour
{
	public GameObject m_gridPanel = null;

	public void SetMemberList(List<GuildMemberInfo> guildMemberList)
	{
		GridManager gridManager = m_gridPanel.GetComponentInChildren<GridManager>();

		if (gridManager == null)
		{
			Debug.LogError("gridManager가 null입니다");
			return;
		}

		gridManager.Clear();

		// 등급, 경험치에 따른 내림차순 정렬
		guildMemberList.Sort((GuildMemberInfo cmp1, GuildMemberInfo cmp2) =>
		{
			// Grade is weighted ten times exp, so grade decides and exp breaks ties when each
			// CompareTo gives -1, 0 or 1. A positive value maps to -1, putting the higher grade
			// first. The caller's list is sorted in place.
			int value = 10 * cmp1.userGrade.CompareTo(cmp2.userGrade) + cmp1.userExp.CompareTo(cmp2.userExp) ;

			if (value > 0) return -1;
			else if (value < 0) return 1;
			else return 0;
		}
		);

		ItemGuildJoinRequestMember item;

		int gridIndex = 0;
		for (int i = 0, count = guildMemberList.Count; i < count; i++)
		{
			item = gridManager.Add(gridIndex++).GetComponent<ItemGuildJoinRequestMember>();
			item.Set(guildMemberList[i]);

			// gridIndex is incremented before this line, so names are 1-based: the item added at 0
			// is named with 1.
			item.name = Util.GetGridItemName("join_request_item", gridIndex);
		}

		gridManager.Reposition();

		UIScrollView scrollview = m_gridPanel.GetComponent<UIScrollView>();
		if (scrollview != null)
			scrollview.ResetPosition();
	}

	public void DeleteJoinRequestInfo(System.Guid userUUID)
	{
		GridManager gridManager = m_gridPanel.GetComponentInChildren<GridManager>();

		if (gridManager == null)
		{
			Debug.LogError("gridManager가 null입니다");
			return;
		}

		List<GridItem> itemList = gridManager.ITEMS;

		ItemGuildJoinRequestMember targetItem;

		for (int i = 0, count = itemList.Count; i < count; i++)
		{
			targetItem = itemList[i].GetComponent<ItemGuildJoinRequestMember>();

			if (targetItem != null && targetItem.UserUUID == userUUID )
			{
				gridManager.Remove(itemList[i]);
				break;
			}
		}
	}

	public void OnClickExitPage()
	{
		PageGuild.Instance.ExitJoinRequestList();
	}
}
