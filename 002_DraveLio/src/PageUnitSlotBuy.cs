/*
 * Unit slot expansion dialog: OnShow shows the current limit, the limit after buying 5 more, and a
 * diamond cost read from the cost table. OnClickBuy sends one request per showing.
 */
using System.Text;
using UnityEngine;
using DF;

public class PageUnitSlotBuy : UIBasePage
{
    bool m_isProgressiveBuySlot = false;

    public UILabel m_curUnitSlotCount;
    public UILabel m_nextUnitSlotCount;
    public UILabel m_price;
    public UILabel m_invantoryCount;

    public bool IsProgressiveBuySlot
    {
        set { m_isProgressiveBuySlot = value; }
    }

    public override void OnShow()
    {
        base.OnShow();

        m_isProgressiveBuySlot = false;

        m_curUnitSlotCount.text = App.Instance.m_userData.m_unitLimitCount.ToString();
        m_nextUnitSlotCount.text = (App.Instance.m_userData.m_unitLimitCount + 5).ToString();

        // Cost table row from the current limit, using integer division: a limit of 50 gives row
        // 1, 60 gives (60 − 50) / 5 + 1 = 3, and 64 also gives 3.
        int scale = (App.Instance.m_userData.m_unitLimitCount - 50) / 5 + 1;

        m_price.text = DB.GetInt(TABLE.DB_contents_cost, DB_contents_cost.unit_slot_buy_cost, scale).ToString();

        // VIP level 16 or above switches to the other localized inventory text.
        if (App.Instance.m_userData.m_vipData.VipLevel >= 16)
        {
            m_invantoryCount.text = LocalizationManager.Instance.GetString("UI_hero_slotexpand_04");       
        }
        else
        {
            m_invantoryCount.text = LocalizationManager.Instance.GetString("UI_hero_slotexpand_03");
        }

    }

    public override void OnHide()
    {
        base.OnHide();

        PageUnitScreen.Instance.ActiveUnitAnimation();
    }

    public void OnClickBuy()
    {
        // The flag blocks repeat requests. It is cleared only in OnShow or through the
        // IsProgressiveBuySlot setter.
        if (m_isProgressiveBuySlot == false)
        {
            m_isProgressiveBuySlot = true;
            PacketManager.Instance.gameClient.BuyGameUnitSlot();
        }
    }
}
