/*
 * Shows the league overlay with two tabs, a league ranking and a PVP battle log. Each tab sends
 * its server request only when it is not already the selected mode. UpdateRankList and
 * UpdateLogList fill the shared grid from a renderer prefab, and SetLeagueResetTime formats the
 * countdown handed over by PagePvp. While the overlay is shown, the PVP page's models are hidden;
 * they are restored on hide.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class PagePvpLeagueInfo : UIBasePage
{
    /// <summary>
    /// The last tab whose data was requested. It is reset to NONE on every show, so the first tab
    /// chosen always sends a request.
    /// </summary>
    PVP_LIST_MODE m_prevLeagueInfoMode;

    public GameObject m_gridPanel;
    public UIToggle[] m_toggles;
    public UILabel m_leagueResetTime;

    public override void OnShow()
    {
        base.OnShow();

        PagePvp.Instance.DeactiveAllAni();
        
        m_prevLeagueInfoMode = PVP_LIST_MODE.NONE;
        // Revenge mode opens the log tab and switches the mode back to PVP, so the next normal
        // open goes to the ranking tab.
        if (App.Instance.GameMode == GAME_MODE.PVP_REVENGE)
        {
            App.Instance.GameMode = GAME_MODE.PVP;
            OpenPvpLog();
        }
        else
        {
            OpenLeagueRanking();
        }
    }

    public override void OnHide()
    {
        base.OnHide();
        PagePvp.Instance.ActiveAllAni();
    }

    public void OpenLeagueRanking()
    {
        // The toggle is set before the early return, so clicking the already selected tab keeps it
        // selected without sending a new request.
        m_toggles[0].value = true;

        if (m_prevLeagueInfoMode == PVP_LIST_MODE.LEAGUE_RANKING)
        {
            return;
        }

        m_prevLeagueInfoMode = PVP_LIST_MODE.LEAGUE_RANKING;

        PacketManager.Instance.gameClient.RequestOwnLeagueRank();
    }

    public void OpenPvpLog()
    {
        m_toggles[1].value = true;

        if (m_prevLeagueInfoMode == PVP_LIST_MODE.PVP_LOG)
        {
            return;
        }

        m_prevLeagueInfoMode = PVP_LIST_MODE.PVP_LOG;

        PacketManager.Instance.gameClient.RequestPvpHistory();
    }

    public void UpdateRankList(List<RankerInfo> rankList)
    {
        // A template instance is loaded, handed to the grid as the prefab to clone, and destroyed
        // once the items are built. If loading fails, the grid is left unchanged.
        GameObject renderer = Util.InstPrefab("PVPRankRenderer", "ui/prefabs/Lobby/Renderer/");

        if (renderer != null)
        {
            GridManager gridManager = m_gridPanel.GetComponentInChildren<GridManager>();
            if (gridManager == null)
            {
                Debug.LogError("gridManager가 null입니다");
                return;
            }

            gridManager.m_prefab = renderer;

            gridManager.Clear();
            int count = 0;

            int count2 = rankList.Count;
            for (int i = 0; i < count2; i++)
            {
                // Ranks come from list order, so entry 0 shows rank 1. Names use the
                // post-increment count, which also starts at 1. An empty list leaves a cleared
                // grid.
                GameObject gridItem = gridManager.Add(count++);
                ItemPvpRank pvpRakItem = gridItem.GetComponent<ItemPvpRank>();
                pvpRakItem.Set(i + 1, rankList[i]);
                pvpRakItem.name = Util.GetGridItemName("pvp_rank_item", count);
            }

            gridManager.Reposition();

            // 렌더러는 더이상 필요하지 않다
            // GridManager에 Clone을 생성하였기 때문
            Destroy(renderer);

            UIScrollView scrollView = m_gridPanel.GetComponent<UIScrollView>();
            if (scrollView != null)
            {
                scrollView.ResetPosition();
            }
        }
    }

    public void UpdateLogList(List<PvpHistoryInfo> logInfo)
    {
        // Same build steps as UpdateRankList, using the log renderer; log items carry no rank
        // number.
        GameObject renderer = Util.InstPrefab("PVPLogRenderer", "ui/prefabs/Lobby/Renderer/");

        if (renderer != null)
        {
            GridManager gridManager = m_gridPanel.GetComponentInChildren<GridManager>();
            if (gridManager == null)
            {
                Debug.LogError("gridManager가 null입니다");
                return;
            }

            gridManager.m_prefab = renderer;
            
            gridManager.Clear();
            int count = 0;

            int count2 = logInfo.Count;
            for (int i = 0; i < count2; i++)
            {
                GameObject gridItem = gridManager.Add(count++);
                ItemPvpLog pvpRakItem = gridItem.GetComponent<ItemPvpLog>();
                pvpRakItem.Set(logInfo[i]);
                pvpRakItem.name = Util.GetGridItemName("pvp_log_item", count);
            }

            gridManager.Reposition();

            Destroy(renderer);

            UIScrollView scrollView = m_gridPanel.GetComponent<UIScrollView>();
            if (scrollView != null)
            {
                scrollView.ResetPosition();
            }
        }
    }

    public void ClearGrid()
    {
        GridManager gridManager = m_gridPanel.GetComponentInChildren<GridManager>();
        if (gridManager == null)
        {
            Debug.LogError("gridManager가 null입니다");
            return;
        }

        gridManager.Clear();
    }

    public void SetLeagueResetTime(int leagueResetSecond)
    {
        // Minutes are always shown, hours and days only when above zero, and seconds are dropped.
        // For example, 90120 seconds gives 1 day, 1 hour, 2 minutes, and 59 seconds gives 0
        // minutes. The string starts null, which concatenation treats as empty.
        TimeSpan ts = TimeSpan.FromSeconds(leagueResetSecond);
        string str = null;

        if (ts.Days > 0)
        {
            str += ts.Days.ToString() + LocalizationManager.Instance.GetString("SYS_game_time_day_01");
        }

        if (ts.Hours > 0)
        {
            str += " " + ts.Hours.ToString() + LocalizationManager.Instance.GetString("SYS_game_time_hours_02");
        }

        str += " " + ts.Minutes.ToString() + LocalizationManager.Instance.GetString("SYS_game_time_minute_01");

        m_leagueResetTime.text = str;
    }
}
