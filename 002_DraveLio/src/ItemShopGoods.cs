/*
 * Renders one shop slot from a ShopProduct and runs its purchase flow. Set fills the icon, name,
 * stars, price and VIP badge, and caches the item, price and VIP requirement in fields.
 * SelectBuyItem then branches on which overlay is showing: sold-out shows a message, locked runs
 * the slot-unlock dialog that leads to BuyShopSlot, and otherwise the page's buy panel opens with
 * BuyItem as its confirm callback. BuyItem and BuyShopSlot check the user's VIP level and currency
 * before asking PageShopGoods to carry out the request, using this GameObject's name as the slot
 * index.
 */
using UnityEngine;
using System.Text;

public class ItemShopGoods : MonoBehaviour  
{
    /// <summary>
    /// Jewel amount BuyShopSlot requires the user to hold before an unlock request is sent.
    /// </summary>
    const int UNLOCK_ITEM_JEWEL = 100;
	/// <summary>
	/// Cached by Set so BuyItem can check the balance in the matching currency without the product
	/// object.
	/// </summary>
	PriceType  	m_priceType;
	int		   	m_priceCount;
	/// <summary>
	/// Zero when the product has no VIP requirement, so BuyItem's VIP check passes for every user.
	/// </summary>
	int		   	m_buyVipLevel;
	int		   	m_itemID;
    int		   	m_itemCountValue;

	[SerializeField] public UITexture		m_itemIcon;
    [SerializeField] public UILabel		m_itemName;
    [SerializeField] public UISprite		m_itemStar;
    [SerializeField] public UISprite		m_itemRatingFrame;
    [SerializeField] public UILabel		m_itemCount;
	[SerializeField] public UISprite		m_vipSprite;
	[SerializeField] public UILabel		m_vipLevel;
	[SerializeField] public UILabel		m_price;
	[SerializeField] public UISprite		m_priceIcon;
	[SerializeField] public UISprite		m_lockTex;
	[SerializeField] public UISprite		m_sellTex;

    public void Set(ShopProduct product)
    {
        m_itemID = product.itemId;
        m_itemCountValue = product.itemCount;

        // The frame is cleared first because only the equipment branch turns it back on; a reused
        // slot would otherwise keep the previous product's frame.
        m_itemRatingFrame.gameObject.SetActive(false);
        m_itemRatingFrame.spriteName = null;

        // A count of 1 or less shows no number; for example 1500 shows as a comma-grouped string
        // while 1 shows nothing.
        m_itemCount.text = m_itemCountValue > 1 ? Util.GetNumberCommaString(m_itemCountValue) : null;

        // The item type from the item_info table picks the branch below, and content is that row's
        // reference into the type's own table.
        ITEM_INFO_TYPE type = Util.GetEnumType<ITEM_INFO_TYPE>(DB.GetString(DF.TABLE.DB_item_info, DF.DB_item_info.item_type, product.itemId, false), true);
        int content = DB.GetInt(DF.TABLE.DB_item_info, DF.DB_item_info.content, product.itemId);

        if (type == ITEM_INFO_TYPE.EQUIPMENT)   // 장비
        {
            m_itemIcon.mainTexture = Util.LoadEquipmentIcon(content);
            m_itemName.text = Util.GetEquipmentName(content);
            m_itemStar.gameObject.SetActive(true);
            int rating = DB.GetInt(DF.TABLE.DB_equipment, DF.DB_equipment.rating, content);
            m_itemStar.spriteName = Util.GetIconStarSpriteName(rating, 0);
            m_itemRatingFrame.gameObject.SetActive(true);
            m_itemRatingFrame.spriteName = Util.GetEquipmentRatingFrameName(rating);
        }
        else if (type == ITEM_INFO_TYPE.SOUL)   // 소울
        {
            // Soul icons and names use the base index of content, with the icon lookup taking that
            // index plus one.
            m_itemIcon.mainTexture = Util.LoadUnitIcon(CardData.GetBaseIndex(content) + 1);

            string baseItemName = DB.GetString(DF.TABLE.DB_soul_base, DF.DB_soul_base.npcname, CardData.GetBaseIndex(content), true);
            m_itemName.text = baseItemName;

            m_itemStar.gameObject.SetActive(true);
            // The last decimal digit of content is the star grade, e.g. content 1234 gives 4.
            int grade = content % 10;
            m_itemStar.spriteName = Util.GetIconStarSpriteName(grade, 0);
        }
        else if (type == ITEM_INFO_TYPE.TOWER)  // 타워
        {
            // Tower icon and title are both looked up with the base index plus one.
            m_itemIcon.mainTexture = Util.LoadTowerIcon(CardData.GetBaseIndex(content) + 1, true);

            string baseItemName = DB.GetTowerPromotion<string>(DF.DB_tower_promotion.npctitle, CardData.GetBaseIndex(content) + 1);
            m_itemName.text = baseItemName;

            m_itemStar.gameObject.SetActive(false);
        }
        else if (type == ITEM_INFO_TYPE.GOLD)
        {
            // Gold shows only the fixed reward icon and hides the star.
            m_itemIcon.mainTexture = Util.LoadNonUnitIcon("Reward", "reward_gold", false);
            m_itemStar.gameObject.SetActive(false);
        }
        else
        {
            m_itemName.text = DB.GetString(DF.TABLE.DB_item_info, DF.DB_item_info.item_name, product.itemId, true);
            m_itemIcon.mainTexture = Util.LoadItemInfoIcon(product.itemId);
        }

        m_price.text = Util.GetNumberCommaString(product.price);
        // Only the four listed price types set the currency icon; any other type keeps the sprite
        // already on the widget.
        switch(product.priceType)
        {
            case PriceType.PRICE_GOLD: 		m_priceIcon.spriteName = "goldIcon"; break;
            case PriceType.PRICE_JEWEL: 	m_priceIcon.spriteName = "gemicon"; break;
            case PriceType.PRICE_TOPAZ: 	m_priceIcon.spriteName = "topazIcon"; break;
            case PriceType.PRICE_RUBY: 		m_priceIcon.spriteName = "ruby"; break;
        }

        // The sold-out overlay's active state is the flag SelectBuyItem reads, so it has to match
        // the product here.
        if (product.bSoldOut)
            m_sellTex.gameObject.SetActive(true);
        else
            m_sellTex.gameObject.SetActive(false);

        // m_buyVipLevel is reset to 0 when there is no requirement, so a reused slot does not keep
        // an earlier product's VIP gate.
        if (product.buyableVipLevel > 0)
        {
            m_vipSprite.gameObject.SetActive(true);
            m_vipLevel.text = "VIP " + product.buyableVipLevel.ToString();
            m_buyVipLevel = product.buyableVipLevel;
        }
        else
        {
            m_vipSprite.gameObject.SetActive(false);
            m_buyVipLevel = 0;
        }

        m_priceCount = product.price;
        m_priceType = product.priceType;
    }

	/// <summary>
	/// With the lock overlay on, SelectBuyItem takes the slot-unlock path instead of buying.
	/// </summary>
	public void SetLock(bool lockCheck)
	{
		m_lockTex.gameObject.SetActive(lockCheck);
	}

	/// <summary>
	/// Marks the slot sold so further taps show the sold-out message, and plays the sound for the
	/// cached currency.
	/// </summary>
	public void SetBuy( ) 
	{
        m_sellTex.gameObject.SetActive(true);
        Util.PlaySoundGoods(m_priceType);
	}

    public void SelectBuyItem()
    {
        Util.HideGuideInfo();

		// Escape is blocked from here until the end of this method.
		App.Instance.m_isBlockedEscapeKey = true;

        if (m_sellTex.gameObject.activeSelf)
        {
            PopupManager.Instance.InstSimpleMessagePopup("SYS_adventureshop_soldout_01", true);
        }
        else if (m_lockTex.gameObject.activeSelf)
        {
            // Searches VIP levels 1 to 16 for the lowest one whose unlock limit for the current
            // shop kind exceeds the unlocks already made, and offers that level in the unlock
            // dialog with BuyShopSlot as the confirm callback. For example, with 2 unlocks made
            // and limits 1, 1, 3 for levels 1 to 3, level 3 is offered. If no level qualifies, no
            // dialog appears.
            int unlockVipLimitValue = 0;
            for (int i = 1; i <= 16; ++i)
            {
                switch (PageShopGoods.Instance.m_shopKind)
                {
                    case PageShopGoods.ShopKind.Normal: unlockVipLimitValue = DB.GetInt(DF.TABLE.DB_VIP_Service, DF.DB_VIP_Service.store_unlock_limit, i); break;
                    case PageShopGoods.ShopKind.Secret: unlockVipLimitValue = DB.GetInt(DF.TABLE.DB_VIP_Service, DF.DB_VIP_Service.secret_store_unlock_limit, i); break;
                    case PageShopGoods.ShopKind.Pvp: break;
                    case PageShopGoods.ShopKind.Arena: unlockVipLimitValue = DB.GetInt(DF.TABLE.DB_VIP_Service, DF.DB_VIP_Service.topaz_store_unlock_limit, i); break;
                    case PageShopGoods.ShopKind.Ruby: unlockVipLimitValue = DB.GetInt(DF.TABLE.DB_VIP_Service, DF.DB_VIP_Service.ruby_store_unlock_limit, i); break;
                }

                if (PageShopGoods.Instance.m_storeUnlockCount < unlockVipLimitValue)
                {
                    Util.ShowUnlockDialog("SYS_slot_open_01", i, new EventDelegate.Callback(BuyShopSlot), null, true, true, null, null);
                    break;
                }
            }
        }
        else
        {
            // Opens the page's buy panel with the cached values; confirming calls BuyItem.
            PageShopGoods.Instance.ShowBuyPanel(m_itemID, m_itemCountValue, m_priceType, m_priceCount, new EventDelegate.Callback(BuyItem), true);
        }

		App.Instance.m_isBlockedEscapeKey = false;
    }
	// 아이템 구입 요청
	public void BuyItem ( )
	{
		// The VIP requirement is checked before currency; failing it offers the jewel store.
		if (App.Instance.m_userData.m_vipData.VipLevel < m_buyVipLevel)
		{
			Util.ShowOkCancelDialog("SYS_vip_needlevel_01", new EventDelegate.Callback(BuyJewel), null, true, true, null, null, true);
			return;
        }

		// Gold and jewel shortfalls offer a jump to their store via OK/Cancel; topaz and ruby
		// shortfalls only show an OK message.
		switch ( m_priceType)
		{
		case PriceType.PRICE_GOLD:
		{
			if ( App.Instance.m_userData.Gold < m_priceCount )
			{
				Util.ShowOkCancelDialog("SYS_gold_need_01", new EventDelegate.Callback(BuyGold), null, true, true, null, null, true);
				return;
			}
			break;
		}
		case PriceType.PRICE_JEWEL:
		{
			if ( App.Instance.m_userData.Jewel < m_priceCount )
			{
				Util.ShowOkCancelDialog("SYS_dia_need_01", new EventDelegate.Callback(BuyJewel), null, true, true, null, null, true);
				return;
			}
			break;
		}
		case PriceType.PRICE_TOPAZ:
		{
			if ( App.Instance.m_userData.Topaz < m_priceCount )
			{
                Util.ShowOkDialog("SYS_topaz_need_01", null, true, true, null, true);
				return;
			}
			break;
		}
		case PriceType.PRICE_RUBY:
		{
			if ( App.Instance.m_userData.Ruby < m_priceCount )
			{
				Util.ShowOkDialog("SYS_adventureshop_rubyshop_05", null, true, true, null, true);
				return;
			}
			break;
		}
		}

        // 인벤토리 유닛칸 부족 체크
        if (Util.IsItemFull(m_itemID, 0) == false)
        {
            // The purchase is sent only when the inventory can take the item. The slot index is
            // this GameObject's name parsed as an int, so the name must be a plain number or
            // Convert throws FormatException.
            PageShopGoods.Instance.BuyItem(System.Convert.ToInt32(name));
        }
	}

	// 상점 슬롯 구매 요청
	public void BuyShopSlot ( )
	{
        // The limit is read at the user's current VIP level rather than searched across levels as
        // in SelectBuyItem; a Pvp shop leaves it at 0.
        int unlockLimitValue = 0;

        switch (PageShopGoods.Instance.m_shopKind)
        {
            case PageShopGoods.ShopKind.Normal: unlockLimitValue = DB.GetInt(DF.TABLE.DB_VIP_Service, DF.DB_VIP_Service.store_unlock_limit, App.Instance.m_userData.m_vipData.VipLevel); break;
            case PageShopGoods.ShopKind.Secret: unlockLimitValue = DB.GetInt(DF.TABLE.DB_VIP_Service, DF.DB_VIP_Service.secret_store_unlock_limit, App.Instance.m_userData.m_vipData.VipLevel); break;
            case PageShopGoods.ShopKind.Pvp: break;
            case PageShopGoods.ShopKind.Arena: unlockLimitValue = DB.GetInt(DF.TABLE.DB_VIP_Service, DF.DB_VIP_Service.topaz_store_unlock_limit, App.Instance.m_userData.m_vipData.VipLevel); break;
            case PageShopGoods.ShopKind.Ruby: unlockLimitValue = DB.GetInt(DF.TABLE.DB_VIP_Service, DF.DB_VIP_Service.ruby_store_unlock_limit, App.Instance.m_userData.m_vipData.VipLevel); break;
        }

        // When unlocks already reach the limit for this VIP level, the user is pointed to the
        // jewel store instead of unlocking.
        if (PageShopGoods.Instance.m_storeUnlockCount >= unlockLimitValue)
		{
			Util.ShowOkCancelDialog("SYS_vip_needlevel_01", new EventDelegate.Callback(BuyJewel), null, true, true, null, null, true);
			return;
		}
		
		if ( App.Instance.m_userData.Jewel < UNLOCK_ITEM_JEWEL )
		{
			Util.ShowOkCancelDialog("SYS_dia_need_01", new EventDelegate.Callback(BuyJewel), null, true, true, null, null, true);
			return;
		}
        
		// Uses the same name-as-index rule as BuyItem.
		PageShopGoods.Instance.BuyShopSlotUnlock( System.Convert.ToInt32(name) );
	}

	// 보석 상점 이동
	public void BuyJewel ()
	{
		PageShopGoods.Instance.BuyJewel();
	}
	
	// 골드 상점 이동
	public void BuyGold ()
	{
		PageShopGoods.Instance.BuyGold();
	}
}
