/*
 * Fills one VIP discount shop entry from the VIP discount table row whose id equals the shop id,
 * and lets the player buy the bundle or look at its items. Set reads the sale price and required
 * VIP level, then fills up to four item slots with an icon, a rating star or frame, and a count.
 * It adds each item's count times its display gem value into the original price and finally
 * decides whether the buy button is enabled. Set must run before any click handler, because they
 * all read the stored shop id and price. OnClickBuy sends one purchase request and raises a shared
 * in-progress flag on the event manager, or offers the gem shop when the player lacks gems.
 */
#define ENABLE_DEBUG_LOG

using UnityEngine;


public class ItemEventRewardVIPShop : MonoBehaviour
{
    public UILabel  m_lblTitle;

    public UITexture    m_texItemIcon1;
    public UISprite     m_sptRatingStar1;
    public UISprite     m_sptRatingFrame1;
    public UITexture    m_texItemIcon2;
    public UISprite     m_sptRatingStar2;
    public UISprite     m_sptRatingFrame2;
    public UITexture    m_texItemIcon3;
    public UISprite     m_sptRatingStar3;
    public UISprite     m_sptRatingFrame3;
    public UITexture    m_texItemIcon4;
    public UISprite     m_sptRatingStar4;
    public UISprite     m_sptRatingFrame4;

    public UILabel  m_lblItemCount1;
    public UILabel  m_lblItemCount2;
    public UILabel  m_lblItemCount3;
    public UILabel  m_lblItemCount4;

    public UILabel  m_lblOriginalPrice;
    public UILabel  m_lblSalePrice;

    public UIButton     m_btnBuy;

    public GameObject   m_objComplete;


    /// <summary>
    /// Row id in the VIP discount table. Set assigns it and every click handler reads it; it also
    /// serves as the bit position in the event's accept mask.
    /// </summary>
    int m_shopId;
    /// <summary>
    /// Gem price read from the table, cached so OnClickBuy can compare it with the player's gems
    /// without another lookup.
    /// </summary>
    int m_salePrice;


    /// <summary>
    /// Event_Sale.xlsx 설정값에 따라 UI갱신
    /// </summary>
    /// <param name="shopId">상품Index과 DB_VIP_discount의 Id는 일치합니다</param>
    public void Set(int shopId)
    {
        m_shopId = shopId;

        //해당 아이템의 판매가격
        m_salePrice = DB.GetInt(DF.TABLE.DB_VIP_discount, DF.DB_VIP_discount.sell_price, m_shopId);

        //구매요청인자가 필요한 Vip레벨
        int vipLevel = DB.GetInt(DF.TABLE.DB_VIP_discount, DF.DB_VIP_discount.condition_VIP_lv, m_shopId);
        // The title shows the VIP level the row requires, formatted into the localized string; the
        // same level later gates the buy button.
        m_lblTitle.text = string.Format(LocalizationManager.Instance.GetString("SYS_event_vipshop_01"), vipLevel);

        /*최대 4의 아이템을 가질 수 있으며 그 아이템의 원가를 합산하여 취합 합니다
         해당 원가합계는 최종구매결과물의 원가가됩니다
        */
        int totalOriginalPrice = 0;
        // itemId and itemCount are shared by the four slot blocks below, and each block overwrites
        // them before use.
        int itemId = 0;
        int itemCount = 0;

        #region item1
        itemId = DB.GetInt(DF.TABLE.DB_VIP_discount, DF.DB_VIP_discount.item_id1, m_shopId);
        // A zero item id marks an empty slot: its icon object is hidden and it adds nothing to the
        // original price.
        if (itemId != 0)
        {
            m_texItemIcon1.gameObject.SetActive(true);

            ITEM_INFO_TYPE itemType = Util.GetEnumType<ITEM_INFO_TYPE>(
DB.GetString(DF.TABLE.DB_item_info, DF.DB_item_info.item_type, itemId, false), true);

            m_texItemIcon1.mainTexture = Util.LoadItemInfoIcon(itemId);

            // Star and frame are hidden first so an entry reused for another item does not keep an
            // old rating. Equipment then shows both, souls show only the star, and other types
            // show neither.
            m_sptRatingStar1.gameObject.SetActive(false);
            m_sptRatingFrame1.gameObject.SetActive(false);
            if (ITEM_INFO_TYPE.EQUIPMENT == itemType)
            {
                // For equipment the item's content column holds the equipment id, whose rating
                // picks both the star sprite and the frame sprite.
                int equipmentId = DB.GetInt(DF.TABLE.DB_item_info, DF.DB_item_info.content, itemId);
                int rating = DB.GetInt(DF.TABLE.DB_equipment, DF.DB_equipment.rating, equipmentId);

                m_sptRatingStar1.gameObject.SetActive(true);
                m_sptRatingStar1.spriteName = Util.GetIconStarSpriteName(
                    rating,0);

                m_sptRatingFrame1.gameObject.SetActive(true);
                m_sptRatingFrame1.spriteName = Util.GetEquipmentRatingFrameName(rating);
            }
            else if (ITEM_INFO_TYPE.SOUL == itemType)
            {
                int soulId = DB.GetInt(DF.TABLE.DB_item_info, DF.DB_item_info.content, itemId);
                // For souls the rating is the last decimal digit of the soul id in the content
                // column; e.g. soul id 10235 gives rating 5.
                int rating = soulId % 10;

                m_sptRatingStar1.gameObject.SetActive(true);
                m_sptRatingStar1.spriteName = Util.GetIconStarSpriteName(
                    rating, 0);
            }

            itemCount = DB.GetInt(DF.TABLE.DB_VIP_discount, DF.DB_VIP_discount.item_count1, m_shopId);
            m_lblItemCount1.text = Util.GetNumberCommaString(itemCount);


            // Each item adds count times display gem value, truncated to int before summing; e.g.
            // 3 items at 12.5 add 37, not 37.5.
            totalOriginalPrice += (int)((float)itemCount *
                DB.GetFloat(DF.TABLE.DB_item_info, DF.DB_item_info.display_dia, itemId));
        }
        else
        {
            m_texItemIcon1.gameObject.SetActive(false);
        }
        #endregion

#region item2
        // Slots 2 to 4 repeat slot 1's steps with their own table columns and widgets.
        itemId = DB.GetInt(DF.TABLE.DB_VIP_discount, DF.DB_VIP_discount.item_id2, m_shopId);
        if (itemId != 0)
        {
            m_texItemIcon2.gameObject.SetActive(true);

            ITEM_INFO_TYPE itemType = Util.GetEnumType<ITEM_INFO_TYPE>(
DB.GetString(DF.TABLE.DB_item_info, DF.DB_item_info.item_type, itemId, false), true);

            m_texItemIcon2.mainTexture = Util.LoadItemInfoIcon(itemId);

            m_sptRatingStar2.gameObject.SetActive(false);
            m_sptRatingFrame2.gameObject.SetActive(false);
            if (ITEM_INFO_TYPE.EQUIPMENT == itemType)
            {
                int equipmentId = DB.GetInt(DF.TABLE.DB_item_info, DF.DB_item_info.content, itemId);
                int rating = DB.GetInt(DF.TABLE.DB_equipment, DF.DB_equipment.rating, equipmentId);

                m_sptRatingStar2.gameObject.SetActive(true);
                m_sptRatingStar2.spriteName = Util.GetIconStarSpriteName(
                    rating, 0);

                m_sptRatingFrame2.gameObject.SetActive(true);
                m_sptRatingFrame2.spriteName = Util.GetEquipmentRatingFrameName(rating);
            }
            else if (ITEM_INFO_TYPE.SOUL == itemType)
            {
                int soulId = DB.GetInt(DF.TABLE.DB_item_info, DF.DB_item_info.content, itemId);
                int rating = soulId % 10;

                m_sptRatingStar2.gameObject.SetActive(true);
                m_sptRatingStar2.spriteName = Util.GetIconStarSpriteName(
                    rating, 0);
            }

            itemCount = DB.GetInt(DF.TABLE.DB_VIP_discount, DF.DB_VIP_discount.item_count2, m_shopId);
            m_lblItemCount2.text = Util.GetNumberCommaString(itemCount);

            totalOriginalPrice += (int)((float)itemCount *
                DB.GetFloat(DF.TABLE.DB_item_info, DF.DB_item_info.display_dia, itemId));
        }
        else
        {
            m_texItemIcon2.gameObject.SetActive(false);
        }
#endregion

 #region item3
        itemId = DB.GetInt(DF.TABLE.DB_VIP_discount, DF.DB_VIP_discount.item_id3, m_shopId);
        if (itemId != 0)
        {
            m_texItemIcon3.gameObject.SetActive(true);

            ITEM_INFO_TYPE itemType = Util.GetEnumType<ITEM_INFO_TYPE>(
DB.GetString(DF.TABLE.DB_item_info, DF.DB_item_info.item_type, itemId, false), true);

            m_texItemIcon3.mainTexture = Util.LoadItemInfoIcon(itemId);

            m_sptRatingStar3.gameObject.SetActive(false);
            m_sptRatingFrame3.gameObject.SetActive(false);
            if (ITEM_INFO_TYPE.EQUIPMENT == itemType)
            {
                int equipmentId = DB.GetInt(DF.TABLE.DB_item_info, DF.DB_item_info.content, itemId);
                int rating = DB.GetInt(DF.TABLE.DB_equipment, DF.DB_equipment.rating, equipmentId);

                m_sptRatingStar3.gameObject.SetActive(true);
                m_sptRatingStar3.spriteName = Util.GetIconStarSpriteName(
                    rating, 0);

                m_sptRatingFrame3.gameObject.SetActive(true);
                m_sptRatingFrame3.spriteName = Util.GetEquipmentRatingFrameName(rating);
            }
            else if (ITEM_INFO_TYPE.SOUL == itemType)
            {
                int soulId = DB.GetInt(DF.TABLE.DB_item_info, DF.DB_item_info.content, itemId);
                int rating = soulId % 10;

                m_sptRatingStar3.gameObject.SetActive(true);
                m_sptRatingStar3.spriteName = Util.GetIconStarSpriteName(
                    rating, 0);
            }

            itemCount = DB.GetInt(DF.TABLE.DB_VIP_discount, DF.DB_VIP_discount.item_count3, m_shopId);
            m_lblItemCount3.text = Util.GetNumberCommaString(itemCount);

            totalOriginalPrice += (int)((float)itemCount *
                DB.GetFloat(DF.TABLE.DB_item_info, DF.DB_item_info.display_dia, itemId));
        }
        else
        {
            m_texItemIcon3.gameObject.SetActive(false);
        }
        #endregion

#region item4
        itemId = DB.GetInt(DF.TABLE.DB_VIP_discount, DF.DB_VIP_discount.item_id4, m_shopId);
        if (itemId != 0)
        {
            m_texItemIcon4.gameObject.SetActive(true);

            ITEM_INFO_TYPE itemType = Util.GetEnumType<ITEM_INFO_TYPE>(
DB.GetString(DF.TABLE.DB_item_info, DF.DB_item_info.item_type, itemId, false), true);

            m_texItemIcon4.mainTexture = Util.LoadItemInfoIcon(itemId);

            m_sptRatingStar4.gameObject.SetActive(false);
            m_sptRatingFrame4.gameObject.SetActive(false);
            if (ITEM_INFO_TYPE.EQUIPMENT == itemType)
            {
                int equipmentId = DB.GetInt(DF.TABLE.DB_item_info, DF.DB_item_info.content, itemId);
                int rating = DB.GetInt(DF.TABLE.DB_equipment, DF.DB_equipment.rating, equipmentId);

                m_sptRatingStar4.gameObject.SetActive(true);
                m_sptRatingStar4.spriteName = Util.GetIconStarSpriteName(
                    rating, 0);

                m_sptRatingFrame4.gameObject.SetActive(true);
                m_sptRatingFrame4.spriteName = Util.GetEquipmentRatingFrameName(rating);
            }
            else if (ITEM_INFO_TYPE.SOUL == itemType)
            {
                int soulId = DB.GetInt(DF.TABLE.DB_item_info, DF.DB_item_info.content, itemId);
                int rating = soulId % 10;

                m_sptRatingStar4.gameObject.SetActive(true);
                m_sptRatingStar4.spriteName = Util.GetIconStarSpriteName(
                    rating, 0);
            }

            itemCount = DB.GetInt(DF.TABLE.DB_VIP_discount, DF.DB_VIP_discount.item_count4, m_shopId);
            m_lblItemCount4.text = Util.GetNumberCommaString(itemCount);

            totalOriginalPrice += (int)((float)itemCount *
                DB.GetFloat(DF.TABLE.DB_item_info, DF.DB_item_info.display_dia, itemId));
        }
        else
        {
            m_texItemIcon4.gameObject.SetActive(false);
        }
#endregion

        // The summed item value and the table's sell price are shown side by side.
        m_lblOriginalPrice.text = Util.GetNumberCommaString(totalOriginalPrice);
        m_lblSalePrice.text = Util.GetNumberCommaString(m_salePrice);

        #region 구매가능여부
        // accept is a bit mask for the VIP discount event, with one bit per shop id.
        int expansionEventRewardAcceptCount = GameEvent.Instance.GetLevelArrivalEvent(
            ExpansionEventType.VIPDiscount).accept;
        // Bit test: shop id 3 checks mask 8, and accept 10 (binary 1010) has that bit, so the
        // entry is marked complete and its button disabled.
        if (0 != (expansionEventRewardAcceptCount & (1 << m_shopId)))
        {
            #region 구매완료
            m_objComplete.SetActive(true);
            m_btnBuy.isEnabled = false;
            #endregion
        }
        else
        {
            // Otherwise buying is allowed only at or above the row's VIP level; e.g. a row needing
            // level 5 with the player at 4 leaves the button disabled.
            m_btnBuy.isEnabled = App.Instance.m_userData.m_vipData.VipLevel >= vipLevel;
        }
        #endregion
    }

    public void OnClickBuy()
    {
        // Gems are checked locally first. When short, the player gets a dialog whose OK goes to
        // OnBuyJewel.
        if (App.Instance.m_userData.Jewel >= m_salePrice)
        {
            // The shared flag blocks a second request while one is pending, so repeated taps send
            // nothing more. It is set right after sending and is not cleared in this class.
            if (GameEvent.Instance.IsProgressExpansionEventReward == false)
            {
                // Arguments are 1, the current language as an int, the event type, and the shop id
                // narrowed to short.
                PacketManager.Instance.gameClient.RequestExpansionEventReward(
                    1,
                    (int)LocalizationManager.Instance.Language,
                    ExpansionEventType.VIPDiscount,
                    (short)m_shopId);
                GameEvent.Instance.IsProgressExpansionEventReward = true;
            }
        }
        else
        {
            Util.ShowOkCancelDialog(
            "SYS_dia_need_01",
            this.OnBuyJewel,
            null,
            true);
        }
    }

    void OnBuyJewel()
    {
        // Hides the event screen before opening the gem tab of the shop.
        sgs_PanelManager.HideScreen("Event_Special2", "Event_Special2", false, false, false);
        Util.OpenShopPage(SHOP_MENU.GEM);
    }

    public void OnClickItem1()
    {
        // Opens the item explanation popup for the first slot's item id; an id of 0 opens nothing.
        int itemIndex = DB.GetInt(DF.TABLE.DB_VIP_discount, DF.DB_level_event.item_id1, m_shopId);
        if (itemIndex != 0)
        {
            PopupManager.Instance.InstItemExplainPopup(itemIndex);
        }
    }

    public void OnClickItem2()
    {
        // Same lookup for the second slot, read from the stored shop id's row.
        int itemIndex = DB.GetInt(DF.TABLE.DB_VIP_discount, DF.DB_level_event.item_id2, m_shopId);
        if (itemIndex != 0)
        {
            PopupManager.Instance.InstItemExplainPopup(itemIndex);
        }
    }

    public void OnClickItem3()
    {
        int itemIndex = DB.GetInt(DF.TABLE.DB_VIP_discount, DF.DB_level_event.item_id3, m_shopId);
        if (itemIndex != 0)
        {
            PopupManager.Instance.InstItemExplainPopup(itemIndex);
        }
    }

    public void OnClickItem4()
    {
        int itemIndex = DB.GetInt(DF.TABLE.DB_VIP_discount, DF.DB_level_event.item_id4, m_shopId);
        if (itemIndex != 0)
        {
            PopupManager.Instance.InstItemExplainPopup(itemIndex);
        }
    }


}
