/*
 * Requests the guild's contribution data each time the page is shown. UpdateList then receives the
 * member list, sorts it, fills the grid with one item per member and resets the scroll position.
 */
#region

using System;
using System.Collections.Generic;
using UnityEngine;


#endregion

public class PageGuildWarContribution : UIBasePage
{
	public UnityEngine.GameObject m_gridPanel;

	public override void OnShow()
	{
		base.OnShow();

		PacketManager.Instance.gameClient.RequestGuildBattleContribute(App.Instance.m_ownGuildInfo.guildUUID);
	}

	public override void OnHide()
	{
		base.OnHide();
	}

	public void UpdateList(List<GuildBattleMemberContributeData> contributionDataList)
	{
		var gridManager = m_gridPanel.GetComponentInChildren<GridManager>();
		if (gridManager == null)
		{
			Debug.LogError("gridManager가 null입니다");
			return;
		}

		gridManager.Clear();
		// Sorts descending by battleCurrentContirPoint, with battleContriPoint breaking ties. The
		// factor 10 lets the first comparison dominate. Example: current 5 vs 3 gives +10 and
		// total 1 vs 9 gives −1, a sum of 9, so cmp1 comes first.
		contributionDataList.Sort(delegate(GuildBattleMemberContributeData cmp1, GuildBattleMemberContributeData cmp2)
		{
			int resultValue = 10 * (cmp1.battleCurrentContirPoint.CompareTo(cmp2.battleCurrentContirPoint)) +
								(cmp1.battleContriPoint.CompareTo(cmp2.battleContriPoint));

			if (resultValue > 0)
			{
				return -1;
			}
			else if (resultValue < 0)
			{
				return 1;
			}
			else
			{
				return 0;
			}
		});
		
		int gridItemIndex = 0, count = contributionDataList.Count;
		for (int i = 0; i < count; i++)
		{
			var fightLogItem = gridManager.Add(gridItemIndex++).GetComponent<ItemGuildWarContribution>();
			fightLogItem.Set(contributionDataList[i]);
			fightLogItem.name = Util.GetGridItemName("guild_contribution_item", gridItemIndex);
		}

		UIScrollView scrollView = m_gridPanel.GetComponent<UIScrollView>();
		if (scrollView != null)
		{
			scrollView.ResetPosition();
		}

		gridManager.Reposition();
	}
}
