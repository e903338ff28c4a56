/*
 * Skill point purchase dialog: while shown it hides the info-view character and shows
 * m_skillPrice. Buy sends the request when Jewel covers the price, and otherwise offers the shop's
 * gem page. Hiding restores the unit animation.
 */
using UnityEngine;
using DF;

public class PageUnitSkillPointBuy : UIBasePage
{
    public UILabel m_explain;
    public UILabel m_price;

    int m_skillPrice;

    public override void OnShow()
    {
        base.OnShow();
        
        PageUnitScreen.Instance.m_unitInfoView.SetVisibleCharacter(false);
        m_price.text = m_skillPrice.ToString();
    }

    public override void OnHide()
    {
        base.OnHide();

        PageUnitScreen.Instance.ActiveUnitAnimation();
    }

    public void OnClickBuy()
    {
        if (App.Instance.m_userData.Jewel < m_skillPrice)
        {
            Util.ShowOkCancelDialog("SYS_dia_need_01", BuyJewel);
            return;
        }

        PacketManager.Instance.gameClient.BuyUnitSkillPoint();
    }

    public void BuyJewel()
    {
        Util.OpenShopPage(SHOP_MENU.GEM);
    }

}
