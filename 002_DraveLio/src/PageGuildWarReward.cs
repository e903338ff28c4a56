/*
 * Shows guild battle rewards in two grids, personal contribution rewards and guild victory
 * rewards, and only one is visible at a time. m_isPersonalRewardView records which grid is
 * showing. Each click handler acts only when it switches to the other view, so clicking the active
 * tab again does nothing. Each grid is built from its reward table the first time it is found
 * empty and is kept after that. Its scroll view is reset on every switch.
 */
using UnityEngine;

public class PageGuildWarReward : UIBasePage
{
    /// <summary>
    /// Starts false, so the first OnShow really switches to and builds the personal view.
    /// </summary>
    bool m_isPersonalRewardView = false;

    public GameObject m_personalRewardGridPanel;
    public GameObject m_winRewardGridPanel;

    // *-----------------------------------------------------------------------------------------------*
    // UIBasePage OVERRIDE
    // *-----------------------------------------------------------------------------------------------*
    public override void OnShow()
    {
        base.OnShow();

        // On the first show the flag is false and the personal grid is built. If the page was
        // hidden while on the victory view, showing it again switches back. If it was hidden on
        // the personal view, the flag is still true and nothing is refreshed.
        OnClickPersonalReward();
    }

    public override void OnHide()
    {
        base.OnHide();
    }

    // *------------------------------------------------------------------------*
    // Functions
    // *------------------------------------------------------------------------*
    public void OnClickPersonalReward()
    {
        if (m_isPersonalRewardView == false)
        {
            m_isPersonalRewardView = true;

            m_personalRewardGridPanel.SetActive(true);
            m_winRewardGridPanel.SetActive(false);

            UpdatePersonalRewardList();
        }
    }
    
    public void OnClickGuildWinReward()
    {
        if (m_isPersonalRewardView == true)
        {
            m_isPersonalRewardView = false;

            m_personalRewardGridPanel.SetActive(false);
            m_winRewardGridPanel.SetActive(true);

            UpdateWinRewardList();
        }
    }

    private void UpdatePersonalRewardList()
    {
        GridManager gridManager = m_personalRewardGridPanel.GetComponentInChildren<GridManager>();
        if (gridManager == null)
        {
            Debug.LogError("gridManager가 null입니다");
            return;
        }

        // Rows are added only while the grid is empty, so the table is read once and the rows
        // persist across tab switches and page shows.
        if (gridManager.IsGridEmpty())
        {
            System.Collections.Generic.Dictionary<int, object> dbGrade_contribution = DB.GetTable(DF.TABLE.DB_reward_guild_battle_contribution);
            int count = dbGrade_contribution.Count;
            
            int index = 0;
            // One row per five table entries, rounded down, and each row gets a value counting
            // down by five from the table size. For example, 23 entries give 4 rows set with 23,
            // 18, 13 and 8, and the remaining 3 entries get no row of their own.
            for (int i = 0, n = count / 5; i < n; ++i)
            {
                ItemGuildWarPersonalReward guildPersonalReward = gridManager.Add(index++).GetComponent<ItemGuildWarPersonalReward>();
                guildPersonalReward.Set(count - i * 5);
                
                // Names are numbered from 1 because index was already incremented by Add(index++).
                guildPersonalReward.name = Util.GetGridItemName("personal_reward_item", index);
            }
            
            gridManager.Reposition();
        }

        UIScrollView scrollView = m_personalRewardGridPanel.GetComponent<UIScrollView>();
        if (scrollView != null)
        {
            scrollView.ResetPosition();
        }
    }
    
    private void UpdateWinRewardList()
    {
        GridManager gridManager = m_winRewardGridPanel.GetComponentInChildren<GridManager>();
        if (gridManager == null)
        {
            Debug.LogError("gridManager가 null입니다");
            return;
        }

        // Same build-once rule as the personal grid.
        if (gridManager.IsGridEmpty())
        {
            System.Collections.Generic.Dictionary<int, object> dbGuild_victory = DB.GetTable(DF.TABLE.DB_reward_guild_battle_victory);
            int count = dbGuild_victory.Count;
            
            int index = 0;
            // Same scheme in groups of four. For example, 10 entries give 2 rows set with 10 and
            // 6.
            for (int i = 0, n = count / 4; i < n; ++i)
            {
                ItemGuildWarWinReward guildPersonalReward = gridManager.Add(index++).GetComponent<ItemGuildWarWinReward>();
                guildPersonalReward.Set(count - i * 4);
                
                guildPersonalReward.name = Util.GetGridItemName("win_reward_item", index);
            }
            
            gridManager.Reposition();
        }

        UIScrollView scrollView = m_winRewardGridPanel.GetComponent<UIScrollView>();
        if (scrollView != null)
        {
            scrollView.ResetPosition();
        }
    }
}
