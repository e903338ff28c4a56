/*
 * Shows a three-tab reward overlay over the PVP page: league rewards listed from the PVP reward
 * table, ranking rewards, and league ranking rewards read per league from the rank reward table.
 * Each tab switch activates its own panel and hides the other two, and a per-tab flag makes that
 * tab's content build only once per show. Showing the overlay hides the league info panel and the
 * PVP page's models, which come back on hide. It always opens on the league ranking tab.
 */
using UnityEngine;
using System.Collections.Generic;

public class PagePvpLeagueReward : UIBasePage
{
    /// <summary>
    /// Reset to false on every show, so the tables are read again each time the overlay opens.
    /// </summary>
    private bool m_isSetLeagueReward = false;
    private bool m_isSetRankingReward = false;
    private bool m_isSetLeagueRankingReward = false;

    public UIToggle m_leagueRewardButton;
    public UIToggle m_rankingRewardButton;
    public UIToggle m_leagueRankingRewardButton;

    public GameObject m_leagueReward;
    public GameObject m_rankingReward;
    public GameObject m_leagueRankingReward;

    public GameObject m_gridPanel;

    public UILabel[] m_rankingRewardList;
    public GameObject[] m_leagueRankingRewardList;

    public override void OnShow()
    {
        base.OnShow();

        sgs_PanelManager.HideScreen("PVPLeagueInfo", "PVPLeagueInfo", false);
        PagePvp.Instance.DeactiveAllAni();

        m_isSetLeagueReward = false;
        m_isSetRankingReward = false;
        m_isSetLeagueRankingReward = false;

        OnClickLeagueRankingReward();
    }

    public override void OnHide()
    {
        base.OnHide();

        PagePvp.Instance.ActiveAllAni();
    }

    public void OnClickLeagueReward()
    {
        m_leagueRewardButton.value = true;

        m_leagueReward.SetActive(true);
        m_rankingReward.SetActive(false);
        m_leagueRankingReward.SetActive(false);

        // Builds once per show. Items are created from the table keys in descending order, so keys
        // 1, 2, 3 are listed as 3, 2, 1, and each item receives its key. The scroll position is
        // reset on every visit, whether the list was just built or not.
        if (!m_isSetLeagueReward)
        {
            GridManager gridManager = m_gridPanel.GetComponentInChildren<GridManager>();
            if (gridManager == null)
            {
                // Returning here leaves the flag false, so the next click tries to build again.
                Debug.LogError("gridManager가 null입니다");
                return;
            }

            gridManager.Clear();
            int count = 0;

            List<int> keys = new List<int>(DB.GetTable(DF.TABLE.DB_reward_pvp).Keys);
            // Negating the comparison reverses the ascending order.
            keys.Sort((cmp1, cmp2) => { return -1 * cmp1.CompareTo(cmp2); });

            int count2 = keys.Count;
            for (int i = 0; i < count2; i++)
            {
                GameObject gridItem = gridManager.Add(count++);
                ItemLeagueReward leagueRakItem = gridItem.GetComponent<ItemLeagueReward>();
                leagueRakItem.Set(keys[i]);
                leagueRakItem.name = Util.GetGridItemName("league_reward_item", count);
            }

            gridManager.Reposition();

            UIScrollView scrollView = m_gridPanel.GetComponent<UIScrollView>();
            if (scrollView != null)
            {
                scrollView.ResetPosition();
            }
            m_isSetLeagueReward = true;
        }
        else
        {
            UIScrollView scrollView = m_gridPanel.GetComponent<UIScrollView>();
            if (scrollView != null)
            {
                scrollView.ResetPosition();
            }
        }
    }

    public void OnClickRankingReward()
    {
        // Selects this tab and shows only its panel.
        m_rankingRewardButton.value = true;
        
        m_leagueReward.SetActive(false);
        m_rankingReward.SetActive(true);
        m_leagueRankingReward.SetActive(false);

        if (!m_isSetRankingReward)
        {
            List<int> keys = new List<int>(DB.GetTable(DF.TABLE.DB_reward_rank).Keys);
            keys.Sort((cmp1, cmp2) => { return cmp1.CompareTo(cmp2); });

            m_isSetRankingReward = true;
        }
    }

    public void OnClickLeagueRankingReward()
    {
        m_leagueRankingRewardButton.value = true;

        m_leagueReward.SetActive(false);
        m_rankingReward.SetActive(false);
        m_leagueRankingReward.SetActive(true);

        if (!m_isSetLeagueRankingReward)
        {
            // The flag is set before filling, so a missing child or label is logged once per show
            // and not retried.
            m_isSetLeagueRankingReward = true;

            // Row i of the list shows seven league columns, each read from rank reward row i+1.
            int count = m_leagueRankingRewardList.Length;
            for (int i = 0; i < count; i++)
            {
                SetLeagueRankingRewardValue(i, "Sprite_MoneyIcon(bronze)", DF.DB_reward_rank.rank_bronze);
                SetLeagueRankingRewardValue(i, "Sprite_MoneyIcon(silver)", DF.DB_reward_rank.rank_silver);
                SetLeagueRankingRewardValue(i, "Sprite_MoneyIcon(gold)", DF.DB_reward_rank.rank_gold);
                SetLeagueRankingRewardValue(i, "Sprite_MoneyIcon(platinum)", DF.DB_reward_rank.rank_platinum);
                SetLeagueRankingRewardValue(i, "Sprite_MoneyIcon(diamond)", DF.DB_reward_rank.rank_diamond);
                SetLeagueRankingRewardValue(i, "Sprite_MoneyIcon(champion)", DF.DB_reward_rank.rank_champion);
                SetLeagueRankingRewardValue(i, "Sprite_MoneyIcon(master)", DF.DB_reward_rank.rank_master);
            }
        }
    }

    private void SetLeagueRankingRewardValue(int index, string childName, System.Enum rewardRankEnum)
    {
        // Row index 0 reads table row 1. The label is the first UILabel on the named child or its
        // descendants; a missing child or label logs an error and leaves that cell unchanged.
        int rewardId = index + 1;
        Transform modelTabelTransform = m_leagueRankingRewardList[index].transform.FindChild(childName);
        if (modelTabelTransform == null)
        {
            Debug.LogError(childName + " 오브젝트를 찾을 수 없습니다.");
            return;
        }

        UILabel label = modelTabelTransform.gameObject.GetComponentInChildren<UILabel>();
        if (label == null)
        {
            Debug.LogError(childName + " 오브젝트의 자식에 UILabel이 없습니다.");
            return;
        }

        label.text = DB.GetInt(DF.TABLE.DB_reward_rank, rewardRankEnum, rewardId).ToString();
    }
}
