/*
 * A reward page that hides the PVPLeagueInfo screen and PagePvp's animations while it is shown,
 * and turns PagePvp's animations back on when it is hidden.
 */
using UnityEngine;

public class PagePvpReceiveReward : UIBasePage
{
    public UILabel m_weeklySoulStoneReward;
    public UILabel m_weeklyJewelReward;
    public UILabel m_leagueRankingReward;
    public UILabel m_totalRankingReward;

    public override void OnShow()
    {
        base.OnShow();

        sgs_PanelManager.HideScreen("PVPLeagueInfo", "PVPLeagueInfo", false, false, false);

        PagePvp.Instance.DeactiveAllAni();
    }
    public override void OnHide()
    {
        base.OnHide();

        PagePvp.Instance.ActiveAllAni();
    }

    #region --------/ Event /--------
    public void OnClickReceiveReward()
    {
    }
    #endregion
}
