/*
 * Confirmation popup for a gather building level-up. Set receives the type and the base-plus-level
 * row id from PageGather. It shows before and after production and storage from rows ID and ID +
 * 1, and reads the price type and amount from row ID. OnClickUP checks the player's gold or jewel
 * balance against that price and either offers the shop or sends the level-up request. m_priceType
 * and m_priceCount carry the price from Set to OnClickUP, so Set has to run first.
 */
using UnityEngine;

public class PageGatherConfirm : UIBasePage
{
    public UILabel m_title;

    public UILabel m_before;
    public UILabel m_beforeLV;
    public UILabel m_after;
    public UILabel m_afterLV;


    public UISprite m_priceIcon;
    public UILabel m_Sell;



    private static PageGatherConfirm m_this;

    private ItemType m_itemType;
    private int m_priceType;
    private int m_priceCount;

    public static PageGatherConfirm Instance
    {
        get
        {
            return m_this;
        }
    }

    void Awake()
    {
        m_this = this;
    }    

    private void OnDestroy()
    {
        m_this = null;
    }

    public override void OnShow()
    {
        base.OnShow();
    }

	public override void AfterHide()
	{
		base.AfterHide();
	}

    public void Set(ItemType itemType, int ID)
    {
        m_itemType = itemType;

        // Only gold and jewel set the title. Any other type leaves the previous title text in
        // place.
        switch(itemType)
        {
            case ItemType.Gold:
                // ID % 100 gives the level: for example, ID 207 shows "LV7".
                m_title.text = LocalizationManager.Instance.GetString("UI_lobby_goldmine_01") + " LV" + (ID % 100).ToString();
                break;
            case ItemType.Jewel:
                m_title.text = LocalizationManager.Instance.GetString("UI_lobby_spiritwell_01") + " LV" + (ID % 100).ToString();
                break;
        }

        float recoverySpeed = DB.GetFloat(DF.TABLE.DB_gather, DF.DB_gather.recovery_speed, ID);
        m_before.text = Util.GetNumberCommaString((int)recoverySpeed) + " / " + LocalizationManager.Instance.GetString("UI_gather_producttime_01");

        float storageVolum = DB.GetFloat(DF.TABLE.DB_gather, DF.DB_gather.storage_volum, ID);
        // m_before is built in two steps, so the label ends up with the speed line followed by the
        // storage line.
        m_before.text = m_before.text + "\n" + LocalizationManager.Instance.GetString("UI_hero_sell_02") + " " + Util.GetNumberCommaString((int)storageVolum);
        m_beforeLV.text = "LV" + (ID % 100).ToString();

        recoverySpeed = DB.GetFloat(DF.TABLE.DB_gather, DF.DB_gather.recovery_speed, ID + 1);
        m_after.text = Util.GetNumberCommaString((int)recoverySpeed) + " / " + LocalizationManager.Instance.GetString("UI_gather_producttime_01");

        storageVolum = DB.GetFloat(DF.TABLE.DB_gather, DF.DB_gather.storage_volum, ID + 1);
        m_after.text = m_after.text + "\n" + LocalizationManager.Instance.GetString("UI_hero_sell_02") + " " + Util.GetNumberCommaString((int)storageVolum);
        // The after level comes from the next row: for example, ID 109 shows "LV10".
        m_afterLV.text = "LV" + ((ID + 1) % 100).ToString();


        // The price is taken from the current row, so it is the cost of moving from this level to
        // the next.
        m_priceType = DB.GetInt(DF.TABLE.DB_gather, DF.DB_gather.pricetype, ID);
        m_priceCount = DB.GetInt(DF.TABLE.DB_gather, DF.DB_gather.upgrade_price, ID);
        
        // Price type 1 shows the gold icon, 2 the gem icon, 3 stamina and 4 soulstone. Any other
        // value leaves the sprite unchanged.
        switch(m_priceType)
        {
            case 1: m_priceIcon.spriteName = "goldIcon"; break;
            case 2: m_priceIcon.spriteName = "gemicon"; break;
            case 3: m_priceIcon.spriteName = "staminaIcon"; break;
            case 4: m_priceIcon.spriteName = "soulstoneIcon"; break;
        }

        m_Sell.text = Util.GetNumberCommaString(m_priceCount);
    }

    public void OnClickUP()
    {
        // Only gold and jewel are checked against the user's balance. Type 3 and any other value
        // go straight to the request with no balance check here.
        switch(m_priceType)
        {
            case 1:
                if (App.Instance.m_userData.Gold < m_priceCount)
                {
                    // When gold is short, an OK/cancel dialog opens whose OK callback opens the
                    // gold shop, and the request is not sent.
                    Util.ShowOkCancelDialog("SYS_gold_need_01", new EventDelegate.Callback(BuyGold), null, true, true, null, null, true);
                    return;
                }
                break;
            case 2:
                if (App.Instance.m_userData.Jewel < m_priceCount)
                {
                    Util.ShowOkCancelDialog("SYS_dia_need_01", new EventDelegate.Callback(BuyJewel), null, true, true, null, null, true);
                    return;
                }
                break;
			case 3:
				break;
        }
        
        // Only the item type is sent with the request. No level or price goes with it.
        PacketManager.Instance.gameClient.CG_RequestGatherLevelUp(m_itemType);
    }

    public void BuyJewel()
    {
        Util.OpenShopPage(SHOP_MENU.GEM);
    }

    public void BuyGold()
    { 
        Util.OpenShopPage(SHOP_MENU.GOLD);
    }
}
