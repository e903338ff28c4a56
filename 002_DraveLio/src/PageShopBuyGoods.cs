/*
 * Fills a purchase-confirmation popup for one shop item and handles its two buttons. SetData reads
 * the item's row by id, picks icon, name, star and rating frame by item type, sets price, currency
 * sprite and description, then stores the confirm callback and the auto-close flag;
 * SetEventDelegate stores just those two. OnClickBuy runs the callback before closing, while
 * OnClickClose only closes. OnHide puts auto-close back to true, so a caller that wants the popup
 * kept open must turn it off again on each showing.
 */
using UnityEngine;

public class PageShopBuyGoods : UIBasePage
{
    /// <summary>
    /// When true, either button closes the popup after acting. It is set from SetData or
    /// SetEventDelegate and restored to true by OnHide.
    /// </summary>
    private bool m_isAutoClose;
    /// <summary>
    /// Confirm callback, rebuilt on every SetData or SetEventDelegate call, so only the most recent
    /// callback is kept.
    /// </summary>
    private EventDelegate m_onOK;

    public UILabel m_buyWindowName;
    public UITexture m_buyWindowIcon;
    public UILabel m_buyWindowGoodsName;
    public UILabel m_buyWindowKeynote;
    public UILabel m_buyWindowDesc;
    public UISprite m_itemStar;
    public UISprite m_itemRatingFrame;
    public UILabel m_itemCount;
    public UISprite m_buyWindowPayType;
    public UILabel m_buyWindowPrice;
    public UIButton m_buyButton;
    public UIButton m_closeButton;

    public PageShopBuyGoods()
    {
    }

    public override void OnHide()
    {
        base.OnHide();
        m_isAutoClose = true;
    }

    /// <summary>
    /// The callback runs first and the popup closes afterwards, so the callback still sees the
    /// popup's state. The callback only runs when the delegate reports itself valid.
    /// </summary>
    public void OnClickBuy()
    {
        if(m_onOK.isValid == true)
            m_onOK.Execute();
        
        if (m_isAutoClose == true)
        {
            // When a shop page exists it closes its own buy panel; otherwise the popup was opened
            // as a standalone dialog and is closed through the Util helper.
            if (PageShopGoods.Instance != null)
                PageShopGoods.Instance.HideBuyPanel();
            else
                Util.HideShopBuyGoodsDialog();
        }
    }

    public void OnClickClose()
    {
        if (m_isAutoClose == true)
        {
            if (PageShopGoods.Instance != null)
                PageShopGoods.Instance.HideBuyPanel();
            else
                Util.HideShopBuyGoodsDialog();
        }
    }

    /// <summary>
    /// Both parameters have defaults, so calling this with no arguments gives a popup that has no
    /// callback and closes itself.
    /// </summary>
    public void SetEventDelegate(EventDelegate.Callback okCallBack = null, bool isAutoClose = true)
    {
        m_onOK = new EventDelegate(okCallBack);
        m_isAutoClose = isAutoClose;
    }

    public void SetData(int itemId, int itemCount, PriceType priceType, int priceCount, EventDelegate.Callback okCallBack = null, bool isAutoClose = true)
    {
        // The window title depends on which shop opened the popup. With no shop page, or for a
        // shop kind not listed, the title is left as it was.
        if (PageShopGoods.Instance != null && m_buyWindowName != null)
        {
            switch (PageShopGoods.Instance.m_shopKind)
            {
                case PageShopGoods.ShopKind.Normal:     m_buyWindowName.text = LocalizationManager.Instance.GetString("SYS_shop_normalitem_01");        break;
                case PageShopGoods.ShopKind.Secret:     m_buyWindowName.text = LocalizationManager.Instance.GetString("SYS_shop_secretitem_01");        break;
                case PageShopGoods.ShopKind.Pvp:        m_buyWindowName.text = LocalizationManager.Instance.GetString("SYS_pvp_shop_01");               break;
                case PageShopGoods.ShopKind.Arena:      m_buyWindowName.text = LocalizationManager.Instance.GetString("SYS_arenaitem_01");              break;   
                case PageShopGoods.ShopKind.Ruby:       m_buyWindowName.text = LocalizationManager.Instance.GetString("SYS_rubyitem_01");               break;   
            }
        }

        // For equipment, soul and tower items, "content" is an id into that item type's own table.
        // The remaining types use only itemId.
        ITEM_INFO_TYPE  itemType = Util.GetEnumType<ITEM_INFO_TYPE>(DB.GetString(DF.TABLE.DB_item_info, DF.DB_item_info.item_type, itemId, false));
        int             content = DB.GetInt(DF.TABLE.DB_item_info, DF.DB_item_info.content, itemId);
        // The rating frame is cleared here and shown again only for equipment, so it never carries
        // over from an earlier item.
        m_itemRatingFrame.gameObject.SetActive(false);
        m_itemRatingFrame.spriteName = null;
        // A count of 1 or less leaves the count label empty; larger counts are shown.
        m_itemCount.text = itemCount > 1 ? Util.GetNumberCommaString(itemCount) : null;

        if (itemType == ITEM_INFO_TYPE.EQUIPMENT)
        {
            // icon
            m_buyWindowIcon.mainTexture = Util.LoadEquipmentIcon(content);

            // name
            m_buyWindowGoodsName.text = Util.GetEquipmentName(content);

            // star
            m_itemStar.gameObject.SetActive(true);
            int equipmentRating = DB.GetInt(DF.TABLE.DB_equipment, DF.DB_equipment.rating, content);
            m_itemStar.spriteName = Util.GetIconStarSpriteName(equipmentRating);
            m_itemRatingFrame.gameObject.SetActive(true);
            m_itemRatingFrame.spriteName = Util.GetEquipmentRatingFrameName(equipmentRating);
        }
        else if (itemType == ITEM_INFO_TYPE.SOUL)
        {
            m_itemStar.gameObject.SetActive(true);

            // icon
            m_buyWindowIcon.mainTexture = Util.LoadUnitIcon(CardData.GetBaseIndex(content) + 1);

            // name
            string npcName = DB.GetString(DF.TABLE.DB_soul_base, DF.DB_soul_base.npcname, CardData.GetBaseIndex(content));
            m_buyWindowGoodsName.text = npcName;

            // star
            int star = content % 10;
            m_itemStar.spriteName = Util.GetIconStarSpriteName(star);
        }
        else if (itemType == ITEM_INFO_TYPE.TOWER)
        {
            // icon
            m_buyWindowIcon.mainTexture = Util.LoadTowerIcon(CardData.GetBaseIndex(content) + 1);

            // name
            string npcName = DB.GetTowerPromotion<string>(DF.DB_tower_promotion.npctitle, CardData.GetBaseIndex(content) + 1);
            m_buyWindowGoodsName.text = npcName;

            // star
            m_itemStar.gameObject.SetActive(false);
        }
        else if (itemType == ITEM_INFO_TYPE.GOLD)
        {
            // icon
            m_buyWindowIcon.mainTexture = Util.LoadNonUnitIcon("Reward", "reward_gold");
            // star
            m_itemStar.gameObject.SetActive(false);
        }
        else
        {
            // name
            m_buyWindowGoodsName.text = DB.GetString(DF.TABLE.DB_item_info, DF.DB_item_info.item_name, itemId);

            // icon
            m_buyWindowIcon.mainTexture = Util.LoadItemInfoIcon(itemId);

            // star
            m_itemStar.gameObject.SetActive(false);
        }

        // Any price type not listed below keeps the currency sprite from the previous call.
        m_buyWindowPrice.text = Util.GetNumberCommaString(priceCount);

        switch(priceType)
        {
            case PriceType.GOLD:                    m_buyWindowPayType.spriteName = "goldIcon";         break;
            case PriceType.RUBY:                    m_buyWindowPayType.spriteName = "gemicon";          break;
            case PriceType.TOPAZ:                   m_buyWindowPayType.spriteName = "topazIcon";        break;
            case PriceType.FRIENDSHIP:              m_buyWindowPayType.spriteName = "ruby";             break;
        }

        m_buyWindowKeynote.text = DB.GetString(DF.TABLE.DB_item_info, DF.DB_item_info.keynote, itemId);

        // Equipment builds its description from the equipment table, and every other type uses the
        // item-info text.
        if (itemType == ITEM_INFO_TYPE.EQUIPMENT)
        {
            m_buyWindowDesc.gameObject.SetActive(true);
            // When option1 is zero or less the description text starts empty, and the max-value
            // line below is appended to it.
            string unitPassiveExplainFormat = string.Empty;
            m_buyWindowDesc.text = string.Empty;

            int option1 = DB.GetInt(DF.TABLE.DB_equipment, DF.DB_equipment.option1, content);
            if (option1 > 0)
            {
                unitPassiveExplainFormat = Util.GetPassiveSkillExplainFormat(option1);
                // The skill format is filled with the value range, so min 5 and max 10 give
                // "(5~10)".
                string percentHpEffVal = string.Format("({0}~{1})", DB.GetInt(DF.TABLE.DB_equipment, DF.DB_equipment.val_min1, content), DB.GetInt(DF.TABLE.DB_equipment, DF.DB_equipment.val_max1, content));
                m_buyWindowDesc.text = string.Format(unitPassiveExplainFormat, percentHpEffVal);
            }

            int maxValue = DB.GetInt(DF.TABLE.DB_equipment, DF.DB_equipment.max_val, content);
            // This is appended after a newline, so when option1 was zero or less the text begins
            // with a blank line.
            if (maxValue > 0)
                m_buyWindowDesc.text += "\n" + string.Format(LocalizationManager.Instance.GetString("SYS_equipment_randomoption_01"), maxValue); // 최대값 조정 영웅의 장비

            // The set explanation is applied after the option text has been built on the same
            // label.
            Util.SetEquipSetExplain(m_buyWindowDesc, DB.GetInt(DF.TABLE.DB_equipment, DF.DB_equipment.set_id, content));
        }
        else
        {
            m_buyWindowDesc.text = DB.GetString(DF.TABLE.DB_item_info, DF.DB_item_info.item_description, itemId);
            m_buyWindowDesc.gameObject.SetActive(true);
        }

        // Stored last, just as SetEventDelegate does, so a callback passed here replaces any
        // earlier one.
        m_isAutoClose = isAutoClose;
        m_onOK = new EventDelegate(okCallBack);
    }
}
