/*
 * Requests the guild's battle history each time the page is shown. UpdateList then receives the
 * list, sorts it and fills the grid with one log item per entry.
 */
#region

using System;
using System.Collections.Generic;
using UnityEngine;

#endregion

public class PageGuildWarFightLog : UIBasePage
{
	public UnityEngine.GameObject m_gridPanel;

	public override void OnShow()
	{
		base.OnShow();

		PacketManager.Instance.gameClient.RequestGuildBattleHistory(App.Instance.m_ownGuildInfo.guildUUID);
	}

	public override void OnHide()
	{
		base.OnHide();
	}

	public void UpdateList(List<GuildBattleHistoryInfo> historyInfos)
	{
		var gridManager = m_gridPanel.GetComponentInChildren<GridManager>();
		if (gridManager == null)
		{
			Debug.LogError("gridManager가 null입니다");
			return;
		}

		gridManager.Clear();
		historyInfos.Sort(delegate (GuildBattleHistoryInfo cmp1, GuildBattleHistoryInfo cmp2)
		{
			// Negating the comparison gives a descending sort, so the entry with sequence 7 comes
			// before the one with sequence 3.
			return (-1) * (cmp1.guildBattleHistorySeq.CompareTo(cmp2.guildBattleHistorySeq));
		});

		int gridItemIndex = 0, count = historyInfos.Count;
		for (int i = 0; i < count; i++)
		{
			var fightLogItem = gridManager.Add(gridItemIndex++).GetComponent<ItemGuildWarFightLog>();
			fightLogItem.Set(historyInfos[i]);
			fightLogItem.name = Util.GetGridItemName("guild_fight_log_item", gridItemIndex);
		}

		UIScrollView scrollView = m_gridPanel.GetComponent<UIScrollView>();
		if (scrollView != null)
		{
			scrollView.ResetPosition();
		}

		gridManager.Reposition();
	}
}
