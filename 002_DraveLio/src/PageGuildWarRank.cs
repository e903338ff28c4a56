/*
 * Shows the guild battle top-ranker list. Showing the page asks the game client for the ranking
 * list. UpdateList takes a list of rank entries, rebuilds the grid in ranking order, resets the
 * scroll view and lays the grid out again.
 */
using UnityEngine;
using System.Collections.Generic;

public class PageGuildWarRank : UIBasePage
{
    public GameObject m_gridPanel;

    public override void OnShow()
    {
        base.OnShow();

        PacketManager.Instance.gameClient.RequestGuildBattleTopRankerList(true);
    }

    public override void OnHide()
    {
        base.OnHide();
    }

    public void UpdateList(List<GuildBattleRankInfo> rankerList)
    {
        GridManager gridManager = m_gridPanel.GetComponentInChildren<GridManager>();
        if (gridManager == null)
        {
            Debug.LogError("gridManager가 null입니다");
            return;
        }
        gridManager.Clear(false);

        // Sorts the caller's list in place, ascending by ranking, so the caller sees the reordered
        // list too. For example, rankings 3, 1, 2 become 1, 2, 3, and grid slot 0 holds ranking 1.
        rankerList.Sort(delegate(GuildBattleRankInfo cmp1, GuildBattleRankInfo cmp2)
        {
            return cmp1.ranking.CompareTo(cmp2.ranking);
        });

        int index = 0;
        for (int i = 0, n = rankerList.Count; i < n; ++i)
        {
            ItemGuildWarRank guildWarRank = gridManager.Add(index++).GetComponent<ItemGuildWarRank>();
            guildWarRank.Set(rankerList[i]);

            // Add(index++) has already advanced index, so item names count from 1 while grid slots
            // count from 0.
            guildWarRank.name = Util.GetGridItemName("guild_rank_item", index);
        }

        UIScrollView scrollView = m_gridPanel.GetComponent<UIScrollView>();
        if (scrollView != null)
        {
            scrollView.ResetPosition();
        }

        gridManager.Reposition();
    }
}
