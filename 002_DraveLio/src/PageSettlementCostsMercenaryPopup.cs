/*
 * Shows the settlement cost for a mercenary. SetData picks an icon and a comma-formatted amount
 * with a currency word for the given cost type. Confirming, by the OK button or the escape key,
 * refreshes the friend page's registered mercenary when that page exists and then returns to the
 * parent screen.
 */
using System.Text;

using UnityEngine;



public class PageSettlementCostsMercenaryPopup : UIBasePage
{
    public UITexture m_costIcon;
    public UILabel m_costValue;
    
    public void Start()
    {
    }

    public override void OnShow()
    {
        base.OnShow();

    }

    public override void OnHide()
    {
        base.OnHide();

    }

    public override void OnEscape()
    {
        // Escape is handled exactly like OK, so the friend list is still refreshed and the parent
        // screen shown.
        OnClickOK();
    }

    /// <summary>
    /// Each listed cost type loads its own reward icon and appends its localized currency word. For
    /// example, 12000 with GOLD shows "12,000" followed by the gold text. The cost type defaults to
    /// GOLD.
    /// </summary>
    public void SetData(long costValue, ITEM_INFO_TYPE costType = ITEM_INFO_TYPE.GOLD)
    {
        //하드코딩
        switch (costType)
        {
            case ITEM_INFO_TYPE.GOLD:
                m_costIcon.mainTexture = Util.LoadNonUnitIcon("Item", "reward_gold");
                m_costValue.text = Util.GetNumberCommaString(costValue) + LocalizationManager.Instance.GetString("UI_money_gold_01");
                break;

            case ITEM_INFO_TYPE.GEM:
                m_costIcon.mainTexture = Util.LoadNonUnitIcon("Item", "reward_gem");
                m_costValue.text = Util.GetNumberCommaString(costValue) + LocalizationManager.Instance.GetString("UI_money_diamond_01");
                break;

            case ITEM_INFO_TYPE.RUBY:
                m_costIcon.mainTexture = Util.LoadNonUnitIcon("Item", "reward_ruby");
                m_costValue.text = Util.GetNumberCommaString(costValue) + LocalizationManager.Instance.GetString("UI_money_ruby_01");
                break;

            case ITEM_INFO_TYPE.TOPAZ:
                m_costIcon.mainTexture = Util.LoadNonUnitIcon("Item", "reward_topaz");
                m_costValue.text = Util.GetNumberCommaString(costValue) + LocalizationManager.Instance.GetString("UI_money_topaz_01");
                break;

            case ITEM_INFO_TYPE.FRIEND:
                m_costIcon.mainTexture = Util.LoadNonUnitIcon("Item", "reward_friend");
                m_costValue.text = Util.GetNumberCommaString(costValue) + LocalizationManager.Instance.GetString("UI_money_staminakey_01");
                break;

            default:
                // An unlisted cost type leaves the icon and label untouched and hides the screen
                // registered under these names instead.
                sgs_PanelManager.HideScreen("MercenaryRegistrationPopup", "MercenarySettlementCosts");
                break;
        }
    }

    public void OnClickOK()
    {       
        // Skipped when the friend page is not alive; the parent screen is shown either way.
        if (PageFriend.Instance != null)
        {
            //등록완료 시점을 친구목록까지 내려와서 체크하도록 변경. 정산비용 체크창은 당겨오는 시점이 필요하지 않음.
            PageFriend.Instance.UpdateRegisteredMercenary();
        }        

        sgs_PanelManager.ShowParentScreen();
    }
}
