/*
 * Runs the shop page for the kinds in ShopKind, with the current kind held in m_shopKind. OnShow
 * blocks input, records the hour of the visit and calls UpdateShopState, which sets the tabs,
 * labels, background and NPC illustration for the current kind and sends that kind's list request.
 * The public setters SetShopList, SetDisappratRemainSec, SetUnlockCount, SetShopItemLock and
 * SetShopProduct then fill the grid and labels from the results. Refresh, purchase and slot-unlock
 * clicks each branch on m_shopKind to pick a request. A refresh keeps its price in m_refreshPrice
 * between the confirm dialog and the send, and sets m_isPlaySound so the next list arrives with a
 * sound. The travelling merchant also runs a one-second countdown coroutine until its close time.
 */
#define ENABLE_DEBUG_LOG

using System.Collections;
using UnityEngine;

using DF;

public class PageShopGoods : UIBasePage
{
	/// <summary>
	/// Every switch in this class branches on this value. None has no case anywhere, and Pvp only
	/// toggles the top info and sends no request.
	/// </summary>
	public enum ShopKind
	{
		None,
        Normal,
        Secret,
        Pvp,
        Arena,
        Ruby
    }

    /// <summary>
    /// Backing field for Instance; it is set in Awake and cleared in OnDestroy, so it is null
    /// before the page wakes and after it is destroyed.
    /// </summary>
    private static PageShopGoods m_this = null;
	/// <summary>
	/// Price computed by ClickShopRefreshByJewel and read by ShopRefreshByJewel after the player
	/// confirms, so the second method checks the same amount that the dialog showed.
	/// </summary>
	private int m_refreshPrice;
	/// <summary>
	/// Set when a refresh request is sent and consumed by the next SetShopList. UpdateShopState
	/// clears it, so opening or switching a shop plays no purchase sound.
	/// </summary>
	private bool m_isPlaySound = false;

    public ShopKind m_shopKind = ShopKind.Normal;
	/// <summary>
	/// Number of unlocked slots as last given to SetUnlockCount.
	/// </summary>
	public int m_storeUnlockCount = 0;

	public GameObject m_gridShopPanel;
	public UILabel m_shopName;
	public UILabel m_npcName;
	public UILabel m_npcJob;
	public UITexture m_backTex;
	public UILabel m_refreshRemain;
	public UILabel m_refreshRemainSec;

	public UIButton m_refreshButton;

	public GameObject m_topinfoGold;
	public GameObject m_topinfoJewel;
	public GameObject m_topInfoStamina;
	
	public GameObject m_topazObject;
	public UILabel m_topazCount;
	public GameObject m_rubyObject;
	public UILabel m_rubyCount;

	public UIToggle m_tapNormalButton;
	public UIToggle m_tapTopazButton;
	public UIToggle m_tapRubyButton;

	public PageShopBuyGoods m_buyPanel;

	/// <summary>
	/// Four illustrations indexed 0 to 3, shown by UpdateShopState for Normal, Secret, Arena and
	/// Ruby in that order.
	/// </summary>
	private GameObject[] m_npcillusts;
	public GameObject m_illustHolder;

	// ------------------------------------------------------------------------
	// Desc : PageShopGoods
	// ------------------------------------------------------------------------
	public static PageShopGoods Instance
	{
		get { return m_this;}
	}

	// ------------------------------------------------------------------------
	// Desc : Awake, OnDestroy
	// ------------------------------------------------------------------------
    void Awake()
	{
		// The instance is registered before the illustrations load, so Instance is valid from
		// Awake onward.
		m_this = this;
		// The holder stays hidden until SetShopList first fills the grid, so no illustration shows
		// before a list exists.
		m_illustHolder.SetActive(false);

		m_npcillusts = new GameObject[4];
		m_npcillusts[0] = Util.LoadHeroIllust("illust_npc_Clara_01", "ui/prefabs/DialogueCharacter/");
		m_npcillusts[1] = Util.LoadHeroIllust("illust_npc_GreenGoblin_01", "ui/prefabs/DialogueCharacter/");
		m_npcillusts[2] = Util.LoadHeroIllust("illust_npc_Salvis_01", "ui/prefabs/DialogueCharacter/");
		m_npcillusts[3] = Util.LoadHeroIllust("illust_npc_Youngmagi_01", "ui/prefabs/DialogueCharacter/");

		// Each illustration is parented under the holder and hidden; UpdateShopState later turns
		// on only the one for the current kind.
		foreach (GameObject item in m_npcillusts)
		{
			Util.AttachToParent(item.transform, m_illustHolder.transform);
			item.SetActive(false);
		}
	}

	void OnDestroy()
	{
		m_this = null;
	}

	// ------------------------------------------------------------------------
	// Desc : UIBasePage Method
	// ------------------------------------------------------------------------
	public override void OnShow()
	{
		// Input is blocked here, and SetShopList removes the block once the list arrives, unless a
		// content guide is active.
		base.OnShow();
		
		PopupManager.Instance.InstInputBlockPopup(false, false);
		m_buyPanel.gameObject.SetActive(false);

		// GameGuideUI 데이터 갱신
		string shopRedTime = System.DateTime.Now.ToString("yyMMddHH");
		// The "yyMMddHH" form packs two digits each of year, month, day and hour into an
		// eight-digit number. It fits in an int and grows with every hour, so comparing two values
		// with < orders them in time.
		int shopRedTimeInt = System.Convert.ToInt32(shopRedTime);

		// The stored value only moves forward, so it is saved at most once per hour of visits.
		if(PrivateDBManager.Instance.m_gameGuideUIData.m_shopRedTime < shopRedTimeInt)
		{
			PrivateDBManager.Instance.m_gameGuideUIData.m_shopRedTime = shopRedTimeInt;
			PrivateDBManager.Instance.m_gameGuideUIData.Save();
		}
		UpdateShopState();
	}

	public override void OnEscape()
	{
		// Escape closes an open buy panel first; only a second escape reaches the base page
		// behaviour.
		if (m_buyPanel != null && m_buyPanel.gameObject.activeSelf)
		{
			HideBuyPanel();
		}
		else
		{
			base.OnEscape();
		}
	}
    
	/// <summary>
	/// Resets the page for m_shopKind and requests that shop's list. It first decides between the
	/// shop guide and the SellMoneyItem screen, then hides every illustration and currency counter
	/// and re-enables all tabs before the kind-specific branch turns the right ones back on.
	/// </summary>
	public void UpdateShopState()
	{
		// 컨텐츠 OPEN 적용
		bool isGuide = true;

		CONTENTS_OPEN_TUTORIAL guidTutoIndex = CONTENTS_OPEN_TUTORIAL.SHOP;

		long guidTutoFlag = 1;
		// The shift uses a long so that bit positions past 31 still work. An index of 3, for
		// example, gives the mask 8, and only that bit of m_openContentsValue is tested.
		guidTutoFlag <<= (int)guidTutoIndex;

		long canOpenContents = App.Instance.m_openContentsValue;
		canOpenContents &= guidTutoFlag;

		// The SellMoneyItem screen replaces the guide only when the shop content is open,
		// m_normalShop is set, and at least one of the listed item IDs is held with a count above
		// zero. Every other case falls through to ShowGuide.
		if (canOpenContents != 0)
		{
			int[] itemID = new int[] { 301, 302, 303, 304, 305, 306, 307, 308, 309 };
			int itemCount = itemID.Length;

			if ( PrivateDBManager.Instance.m_gameGuideUIData.m_normalShop == true)
			{
				for (int i = 0; i < itemCount; ++i)
				{
					var findItem = App.Instance.GetItemData(itemID[i]);

					if (findItem != null &&  findItem.ItemCount > 0)
					{
						isGuide = false;
						sgs_PanelManager.ShowScreen("SellMoneyItem", "SellMoneyItem", true, false, false, false, false);
						// One held item is enough, so the loop stops at the first match.
						break;
					}
				}
			}
		}

		if (isGuide)
		{
			ShowGuide();
		}

		m_isPlaySound = false;
		foreach (GameObject illust in m_npcillusts)
		{
			illust.SetActive(false);
		}

		m_topazObject.SetActive(false);
		m_rubyObject.SetActive(false);
		m_tapNormalButton.gameObject.SetActive(true);
		m_tapRubyButton.gameObject.SetActive(true);
		m_tapTopazButton.gameObject.SetActive(true);
		
		switch (m_shopKind)
		{
			// Normal and Secret leave the refresh labels alone here; SetDisappratRemainSec sets
			// them. Arena and Ruby set their labels directly below.
			case ShopKind.Normal :
				m_tapNormalButton.value = true;

				m_topinfoGold.SetActive(true);
				m_topInfoStamina.SetActive(true);
				m_shopName.text = LocalizationManager.Instance.GetString("SYS_adventureshop_market_01");
				PacketManager.Instance.gameClient.RequestNormalShopList();
				m_backTex.mainTexture = Util.LoadBackgroundImage("bg_grocery_01", "ui/image/background/Lobby/");
				m_npcName.text = LocalizationManager.Instance.GetString("DB_quest_name_10003");
				m_npcJob.text = LocalizationManager.Instance.GetString("SYS_adventureshop_market_02");
				m_npcillusts[0].SetActive(true);
				break;
			case ShopKind.Secret :
				m_topinfoGold.SetActive(true);
				m_topInfoStamina.SetActive(true);
				// The travelling merchant hides all three tabs, so this shop is not switched from
				// inside the page. These tabs are turned back on before the switch for other shops.
				m_tapNormalButton.gameObject.SetActive(false);
				m_tapRubyButton.gameObject.SetActive(false);
				m_tapTopazButton.gameObject.SetActive(false);

				m_shopName.text = LocalizationManager.Instance.GetString("UI_lobby_wander_01");
				PacketManager.Instance.gameClient.RequestSecretShopList();
				m_backTex.mainTexture = Util.LoadBackgroundImage("bg_trampshop_01", "ui/image/background/Lobby/");
				m_npcName.text = LocalizationManager.Instance.GetString("SYS_adventureshop_wander_01");
				m_npcJob.text = LocalizationManager.Instance.GetString("SYS_adventureshop_wander_02");
				m_npcillusts[1].SetActive(true);
				break;
			// Pvp only hides gold and stamina; it sends no list request and shows no illustration
			// or name.
			case ShopKind.Pvp :
				m_topinfoGold.SetActive(false);
				m_topInfoStamina.SetActive(false);
				break;
			case ShopKind.Arena:
				m_tapTopazButton.value = true;

				m_topinfoGold.SetActive(false);
				m_topInfoStamina.SetActive(false);
				m_topazObject.SetActive(true);
				m_topazCount.text = Util.GetNumberCommaString(App.Instance.m_userData.Topaz);
				m_shopName.text = LocalizationManager.Instance.GetString("SYS_adventureshop_topaz_01");
				m_refreshRemain.text = LocalizationManager.Instance.GetString("SYS_adventureshop_refreshtime_01");
				m_refreshRemainSec.text = LocalizationManager.Instance.GetString("SYS_adventureshop_refreshtime_04");
				PacketManager.Instance.gameClient.RequestArenaShopList();
				m_backTex.mainTexture = Util.LoadBackgroundImage("bg_grocery_01", "ui/image/background/Lobby/");
				m_npcName.text = LocalizationManager.Instance.GetString("SYS_adventureshop_topaz_02");
				m_npcJob.text = LocalizationManager.Instance.GetString("SYS_adventureshop_topaz_03");
				m_npcillusts[2].SetActive(true);
				break;
			case ShopKind.Ruby:
				m_tapRubyButton.value = true;

				m_topinfoGold.SetActive(false);
				m_topInfoStamina.SetActive(false);
				m_rubyObject.SetActive(true);
				m_rubyCount.text = Util.GetNumberCommaString(App.Instance.m_userData.Ruby);
				m_shopName.text = LocalizationManager.Instance.GetString("SYS_adventureshop_rubyshop_01");
				m_refreshRemain.text = LocalizationManager.Instance.GetString("SYS_adventureshop_refreshtime_01");
				m_refreshRemainSec.text = LocalizationManager.Instance.GetString("SYS_adventureshop_refreshtime_04");
				PacketManager.Instance.gameClient.RequestRubyShopList();
				m_backTex.mainTexture = Util.LoadBackgroundImage("bg_grocery_01", "ui/image/background/Lobby/");
				m_npcName.text = LocalizationManager.Instance.GetString("SYS_adventureshop_rubyshop_02");
				m_npcJob.text = LocalizationManager.Instance.GetString("SYS_adventureshop_rubyshop_03");
				m_npcillusts[3].SetActive(true);
				break;
		}
	}

	/// <summary>
	/// Starts the guide that matches the current shop kind. Pvp and None start no guide.
	/// </summary>
	public void ShowGuide()
	{
		switch (m_shopKind)
		{
			case ShopKind.Normal:
				Util.SetGuide(GUIDE_TYPE.NORMALSHOP);
				break;
			case ShopKind.Secret:
				Util.SetGuide(GUIDE_TYPE.SECRETSHOP);
				break;
			case ShopKind.Arena:
				Util.SetGuide(GUIDE_TYPE.AREMASHOP);
				break;
			case ShopKind.Ruby:
				Util.SetGuide(GUIDE_TYPE.RUBYSHOP);
				break;
		}
	}

	/// <summary>
	/// Countdown for the travelling merchant, updated once a second. It measures the time left
	/// until m_secretStoreCloseTime against the local clock, not against the value passed to
	/// SetDisappratRemainSec.
	/// </summary>
	public IEnumerator UpdateSecretShop()
	{
		while (true)
		{
			yield return new WaitForSeconds(1.0f);

			// Once the close time has passed, the label switches to the disappeared text, the
			// seconds label is cleared, and the coroutine is stopped by name.
			if (App.Instance.m_userData.m_secretStoreCloseTime <= System.DateTime.Now)
			{
				m_refreshRemain.text = LocalizationManager.Instance.GetString("SYS_wonderershop_disappeared_01");
				m_refreshRemainSec.text = string.Empty;
				StopCoroutine("UpdateSecretShop");
			}
			else
			{
				System.TimeSpan disappearRemainSec = App.Instance.m_userData.m_secretStoreCloseTime - System.DateTime.Now;
				// The remaining span is turned into a DateTime only so it can be formatted as a
				// clock. For example, 3725 seconds left gives ticks for 1 h 2 m 5 s, which shows
				// as "01:02:05".
				System.DateTime time = new System.DateTime(disappearRemainSec.Ticks);
				m_refreshRemainSec.text = time.ToString("HH:mm:ss");
			}
		}
	}

	/// <summary>
	/// Sets the refresh and countdown labels for the current kind. For Secret without the VIP
	/// service, a positive argument only acts as a switch: the time shown comes from
	/// m_secretStoreCloseTime, and zero or a negative value leaves just the "time left" caption.
	/// </summary>
	public void SetDisappratRemainSec(int disappearRemainSec)
	{
		switch (m_shopKind)
		{
			case ShopKind.Normal:
				m_refreshRemain.text = LocalizationManager.Instance.GetString("SYS_adventureshop_refreshtime_01");
				m_refreshRemainSec.text = LocalizationManager.Instance.GetString("SYS_adventureshop_refreshtime_02");
				break;
			case ShopKind.Secret:
				// With the VIP service the merchant gets the same fixed refresh text as the other
				// shops, and no countdown runs.
				if (Util.IsOpenVIPContents(DF.DB_VIP_Service.show_secret_store))
				{
					m_refreshRemain.text = LocalizationManager.Instance.GetString("SYS_adventureshop_refreshtime_01");
					m_refreshRemainSec.text = LocalizationManager.Instance.GetString("SYS_adventureshop_refreshtime_03");
				}
				else
				{
					m_refreshRemain.text = LocalizationManager.Instance.GetString("SYS_timeleft_01");
					if (disappearRemainSec > 0)
					{
						if (App.Instance.m_userData.m_secretStoreCloseTime <= System.DateTime.Now)
						{
							m_refreshRemain.text = LocalizationManager.Instance.GetString("SYS_wonderershop_disappeared_01");
							m_refreshRemainSec.text = string.Empty;
							StopCoroutine("UpdateSecretShop");
						}
						else
						{
							System.TimeSpan disappearRemain = App.Instance.m_userData.m_secretStoreCloseTime - System.DateTime.Now;
							System.DateTime time = new System.DateTime(disappearRemain.Ticks);
							m_refreshRemainSec.text = time.ToString("HH:mm:ss");

							// The label is filled once here so it is correct at once, before the
							// coroutine's first one-second tick; the coroutine is started by name
							// so the StopCoroutine calls by the same name can end it.
							StartCoroutine("UpdateSecretShop");
						}
					}
				}
				break;
			case ShopKind.Pvp :
				break;
			case ShopKind.Arena:
				m_refreshRemain.text = LocalizationManager.Instance.GetString("SYS_adventureshop_refreshtime_01");
				m_refreshRemainSec.text = LocalizationManager.Instance.GetString("SYS_adventureshop_refreshtime_04");
				break;
			case ShopKind.Ruby:
				m_refreshRemain.text = LocalizationManager.Instance.GetString("SYS_adventureshop_refreshtime_01");
				m_refreshRemainSec.text = LocalizationManager.Instance.GetString("SYS_adventureshop_refreshtime_04");
				break;
		}
	}

	/// <summary>
	/// Slots below unlockCount are unlocked and the rest up to shopItemCount are locked. For
	/// example, unlockCount 3 with 6 items unlocks slots 0 to 2 and locks slots 3 to 5. Both counts
	/// must not exceed the number of grid cells that Get can return.
	/// </summary>
	public void SetUnlockCount(int unlockCount, int shopItemCount)
	{
		GridManager gridManager = m_gridShopPanel.GetComponentInChildren<GridManager>();
		if (gridManager == null)
		{
			Debug.LogError("m_gridShopPanel::SetShopItemLock() - gridManager가 null입니다");
			return;
		}

		for (int i = 0; i < unlockCount; i++)
		{
			ItemShopGoods itemShopGoods = gridManager.Get(i).GetComponent<ItemShopGoods>();
			itemShopGoods.SetLock(false);
		}

		for (int i = unlockCount; i < shopItemCount; i++)
		{
			ItemShopGoods itemShopGoods = gridManager.Get(i).GetComponent<ItemShopGoods>();
			itemShopGoods.SetLock(true);
		}

		m_storeUnlockCount = unlockCount;
	}

	/// <summary>
	/// Rebuilds the grid from the given products: it hides the buy panel, plays the pending refresh
	/// sound, clears and refills the cells, resets the scroll and removes the input block that
	/// OnShow set.
	/// </summary>
	public void SetShopList(ShopProduct[] products)
	{
		m_buyPanel.gameObject.SetActive(false);

		// The flag is cleared before the sound plays, so one refresh request gives at most one
		// sound.
		if (m_isPlaySound == true)
		{
			m_isPlaySound = false;

			switch (m_shopKind)
			{
				case ShopKind.Normal :
				case ShopKind.Secret:
					SoundManager.PlaySFX(Util.LoadAudioClip("buy_diamond01", "Sounds/UISound"));
					break;
				case ShopKind.Pvp :
					SoundManager.PlaySFX(Util.LoadAudioClip("buy_shoes01", "Sounds/UISound"));
					break;
				case ShopKind.Arena:
					SoundManager.PlaySFX(Util.LoadAudioClip("buy_shoes01", "Sounds/UISound"));
					break;
				case ShopKind.Ruby:
					SoundManager.PlaySFX(Util.LoadAudioClip("buy_shoes01", "Sounds/UISound"));
					break;
			}
		}

		GridManager gridManager = m_gridShopPanel.GetComponentInChildren<GridManager>();
		if (gridManager == null)
		{
			Debug.LogError("m_gridDailyMissionPanel::SetDailyMission() - gridManager가 null입니다");
			return;
		}

		// The grid is cleared and refilled instead of updated in place, so a shorter list leaves
		// no stale cells. Each cell is named after its index, which matches the index that Get and
		// SetShopProduct use.
		gridManager.Clear();

		for (int i = 0; i < products.Length; i++)
		{
			ItemShopGoods item = gridManager.Add(i).GetComponent<ItemShopGoods>();
			item.Set(products[i]);
            item.name = i.ToString();
		}

		UIScrollView view = m_gridShopPanel.GetComponent<UIScrollView>();
		if (view != null)
		{
			// The scroll position is reset before Reposition so the new list starts at its top.
			view.ResetPosition();
		}

        gridManager.Reposition();

		// While a content guide runs, the input block from OnShow stays in place.
		if (!App.Instance.m_contentGuide)
		{
			PopupManager.Instance.DestroyInputBlockPopup(false);
		}

		if (!m_illustHolder.activeSelf)
		{
			m_illustHolder.SetActive(true);
		}
	}

	/// <summary>
	/// Applies a purchase result: it processes the item result, marks the cell at productIdx as
	/// bought, then opens a hero or equipment reveal for gamble items or shows a plain purchase
	/// dialog for anything else.
	/// </summary>
	public void SetShopProduct(ItemResultInfo itemResultInfo, int productIdx)
	{
		App.Instance.ProcessItemResultInfo(itemResultInfo);

		GridManager gridManager = m_gridShopPanel.GetComponentInChildren<GridManager>();
		if (gridManager == null)
		{
			Debug.LogError("m_gridDailyMissionPanel::SetDailyMission() - gridManager가 null입니다");
			return;
		}
		ItemShopGoods item = gridManager.Get(productIdx).GetComponent<ItemShopGoods>();
		item.SetBuy();

		switch(itemResultInfo.type)
		{
			case ItemType.Gamble_Soul:
				SuccessReceiveHero(itemResultInfo.gambleResContent, (int)itemResultInfo.ratingLevel);
				break;
			case ItemType.Gamble_Equipment:
				// The equipment is built with enhance 0 and exp 0, and its seven random options
				// come from indices 0 to 6 of the passive-skill and option arrays, which must each
				// hold at least seven entries.
				SuccessReceiveEquipment(itemResultInfo.gambleResContent, 0, 0, itemResultInfo.defaultEquipmentOption, new EquipmentData.RandomOptionInfo[]
				{
					new EquipmentData.RandomOptionInfo(itemResultInfo.addEquipmentPassiveSKillID[0], itemResultInfo.addEquipmentOption[0]),
					new EquipmentData.RandomOptionInfo(itemResultInfo.addEquipmentPassiveSKillID[1], itemResultInfo.addEquipmentOption[1]),
					new EquipmentData.RandomOptionInfo(itemResultInfo.addEquipmentPassiveSKillID[2], itemResultInfo.addEquipmentOption[2]),
					new EquipmentData.RandomOptionInfo(itemResultInfo.addEquipmentPassiveSKillID[3], itemResultInfo.addEquipmentOption[3]),
					new EquipmentData.RandomOptionInfo(itemResultInfo.addEquipmentPassiveSKillID[4], itemResultInfo.addEquipmentOption[4]),
					new EquipmentData.RandomOptionInfo(itemResultInfo.addEquipmentPassiveSKillID[5], itemResultInfo.addEquipmentOption[5]),
					new EquipmentData.RandomOptionInfo(itemResultInfo.addEquipmentPassiveSKillID[6], itemResultInfo.addEquipmentOption[6])
				});
				break;
			default:
				Util.ShowOkDialog("SYS_adventureshop_purchase_01");
				break;
		}
	}

	public void SuccessReceiveEquipment(int seq, int enhance, int exp, int defaultOptionValue, EquipmentData.RandomOptionInfo[] randomOptions)
	{
		// The screen is shown first and then looked up by the same name, and Set receives
		// OnConfirmReceiveEquipment as its close callback.
		sgs_PanelManager.ShowScreen("EquipmentConfirm", "EquipmentConfirm", true, false, false, false, false);
		PageEquipmentConfirm component = Util.GetPanelComponent<PageEquipmentConfirm>("EquipmentConfirm");
		component.Set(new EquipmentData("none", seq, enhance, exp, defaultOptionValue, randomOptions, true), OnConfirmReceiveEquipment);
	}

	public void OnConfirmReceiveEquipment()
	{
		sgs_PanelManager.HideScreen("EquipmentConfirm", "EquipmentConfirm", false, false, false);
	}

	public void SuccessReceiveHero(int baseID, int ratingID)
	{
		// Same pattern as the equipment reveal: the screen is shown, found by name, then given a
		// new card with the result's base and rating IDs and OnConfirmReceiveHero to close it.
		sgs_PanelManager.ShowScreen("UnitCreatedConfirm", "UnitCreatedConfirm", true, false, false, false, false);
		PageUnitCreatedConfirm component = Util.GetPanelComponent<PageUnitCreatedConfirm>("UnitCreatedConfirm");
		component.Set(new CardData(CardData.PLAYER_TYPE.CURRENT_PLAYER, "none", baseID, 0, ratingID, 1, true, null),
			OnConfirmReceiveHero);
	}

	public void OnConfirmReceiveHero()
	{
		sgs_PanelManager.HideScreen("UnitCreatedConfirm", "UnitCreatedConfirm", false, false, false);
	}

	/// <summary>
	/// Applies a slot unlock using the grid's current item count as the total, then confirms with a
	/// dialog and a sound.
	/// </summary>
	public void SetShopItemLock(int unlockCount)
	{
		GridManager gridManager = m_gridShopPanel.GetComponentInChildren<GridManager>();
		if (gridManager == null)
		{
			Debug.LogError("m_gridShopPanel::SetShopItemLock() - gridManager가 null입니다");
			return;
		}

		SetUnlockCount(unlockCount, gridManager.ITEMS.Count);

		Util.ShowOkDialog("SYS_adventureshop_slotopen_01");
		SoundManager.PlaySFX(Util.LoadAudioClip("buy_diamond01", "Sounds/UISound"));
	}

	/// <summary>
	/// Works out the next refresh price and asks for confirmation. The cost row is the current
	/// reset count plus one, so a player who has reset twice is quoted row 3. Arena and Ruby use
	/// their own confirm text, and Pvp shows the unformatted default text with a price of 0.
	/// </summary>
	public void ClickShopRefreshByJewel()
	{
		m_refreshPrice = 0;
		string strConfirm = LocalizationManager.Instance.GetString("SYS_adventureshop_refreshlist_01");

		switch (m_shopKind)
		{
			case ShopKind.Normal:
				m_refreshPrice = (int)DB.GetInt(DF.TABLE.DB_contents_cost, DF.DB_contents_cost.normal_shop_reset_cost, App.Instance.m_userData.m_vipData.ShopNormalResetCount + 1);
				strConfirm = string.Format(strConfirm, m_refreshPrice);
				break;
			case ShopKind.Secret:
				m_refreshPrice = (int)DB.GetInt(DF.TABLE.DB_contents_cost, DF.DB_contents_cost.secret_shop_reset_cost, App.Instance.m_userData.m_vipData.ShopSecretResetCount + 1);
				// A closed merchant without the VIP service gets the disappeared dialog and no
				// confirm, so ShopRefreshByJewel is never reached for it.
				if (App.Instance.m_userData.m_secretStoreCloseTime <= System.DateTime.Now && !Util.IsOpenVIPContents(DF.DB_VIP_Service.show_secret_store))
				{
					Util.ShowOkCancelDialog("SYS_wonderershop_disappeared_01");
					return;
				}
				else
				{
					strConfirm = string.Format(strConfirm, m_refreshPrice);
				}
				break;
			case ShopKind.Pvp :
				break;
			case ShopKind.Arena:
				m_refreshPrice = (int)DB.GetInt(DF.TABLE.DB_contents_cost, DF.DB_contents_cost.topaz_shop_reset_cost, App.Instance.m_userData.m_vipData.ShopArenaResetCount + 1);
				strConfirm = LocalizationManager.Instance.GetString("SYS_adventureshop_refreshlist_02");
				strConfirm = string.Format(strConfirm, m_refreshPrice);
				break;
			case ShopKind.Ruby:
				m_refreshPrice = (int)DB.GetInt(DF.TABLE.DB_contents_cost, DF.DB_contents_cost.ruby_shop_reset_cost, App.Instance.m_userData.m_vipData.ShopRubyResetCount + 1);
				strConfirm = LocalizationManager.Instance.GetString("SYS_adventureshop_rubyshop_04");
				strConfirm = string.Format(strConfirm, m_refreshPrice);
				break;
		}

		Util.ShowOkCancelDialog(strConfirm, ShopRefreshByJewel, null, false, false, null, null, true);
	}

	/// <summary>
	/// Runs after the confirm dialog. It checks the stored m_refreshPrice against the currency of
	/// the current shop before sending a request. Normal and Secret compare against jewels and
	/// offer BuyJewel when short; Arena compares against topaz and Ruby against rubies.
	/// </summary>
	public void ShopRefreshByJewel()
	{
		switch (m_shopKind)
		{
			case ShopKind.Normal:
				if (App.Instance.m_userData.Jewel < m_refreshPrice)
				{
					Util.ShowOkCancelDialog("SYS_dia_need_01", BuyJewel);
					return;
				}
				PacketManager.Instance.gameClient.RequestNormalShopRefreshByJewel();
				break;
			case ShopKind.Secret:
				if (App.Instance.m_userData.Jewel < m_refreshPrice)
				{
					Util.ShowOkCancelDialog("SYS_dia_need_01", BuyJewel);
					return;
				}
				PacketManager.Instance.gameClient.RequestSecretShopRefreshByJewel();
				break;
			case ShopKind.Pvp :
				break;
			case ShopKind.Arena:
				if (App.Instance.m_userData.Topaz < m_refreshPrice)
				{
					// When topaz or rubies are short, Report2 is hidden here because the return
					// skips the hide at the end of the method.
					sgs_PanelManager.HideScreen("Report2", "Report2", false, false, false);
					Util.ShowOkDialog("SYS_topaz_need_01");
					return;
				}
				PacketManager.Instance.gameClient.RequestArenaShopRefreshByTopaz();
				break;
			case ShopKind.Ruby:
				if (App.Instance.m_userData.Ruby < m_refreshPrice)
				{
					sgs_PanelManager.HideScreen("Report2", "Report2", false, false, false);
					Util.ShowOkDialog("SYS_adventureshop_rubyshop_05");
					return;
				}
				PacketManager.Instance.gameClient.RequestRubyShopRefreshByRuby();
				break;
		}

		// Marks the refresh so the list that comes back plays the purchase sound in SetShopList.
		m_isPlaySound = true;

		sgs_PanelManager.HideScreen("Report2", "Report2", false, false, false);
	}

	public void SetShopTopaz(int topazCount)
	{
		m_topazCount.text = Util.GetNumberCommaString(topazCount);
	}

	public void SetShopRuby(int rubyCount)
	{
		m_rubyCount.text = Util.GetNumberCommaString(rubyCount);
	}

	/// <summary>
	/// Sends a purchase for the cell index under the current kind. A Secret purchase is refused
	/// with the disappeared dialog once the close time has passed, unless the VIP service keeps the
	/// store shown.
	/// </summary>
	public void BuyItem(int itemIndex)
	{
		switch (m_shopKind)
		{
			case ShopKind.Normal:
				PacketManager.Instance.gameClient.BuyNormalShopProduct(itemIndex);
				break;
			case ShopKind.Secret:
				if (App.Instance.m_userData.m_secretStoreCloseTime <= System.DateTime.Now && !Util.IsOpenVIPContents(DF.DB_VIP_Service.show_secret_store))
				{
					Util.ShowOkCancelDialog("SYS_wonderershop_disappeared_01");
				}
				else
				{
					PacketManager.Instance.gameClient.BuySecretShopProduct(itemIndex);
				}
				break;
			case ShopKind.Pvp :
				break;
			case ShopKind.Arena:
				PacketManager.Instance.gameClient.BuyArenaShopProduct(itemIndex);
				break;
			case ShopKind.Ruby:
				PacketManager.Instance.gameClient.BuyRubyShopProduct(itemIndex);
				break;
		}
	}

	/// <summary>
	/// Sends the current kind's slot unlock request; the argument is not used in the request.
	/// </summary>
	public void BuyShopSlotUnlock(int itemIndex)
	{
		switch (m_shopKind)
		{
			case ShopKind.Normal:
				PacketManager.Instance.gameClient.RequestNormalShopSlotUnlock();
				break;
			case ShopKind.Secret:
				PacketManager.Instance.gameClient.RequestSecretShopSlotUnlock();
				break;
			case ShopKind.Pvp :
				break;
			case ShopKind.Arena:
				PacketManager.Instance.gameClient.RequestArenaShopSlotUnlock();
				break;
			case ShopKind.Ruby:
				PacketManager.Instance.gameClient.RequestRubyShopSlotUnlock();
				break;
		}
	}

	public void BuyJewel()
	{
		Util.OpenShopPage(SHOP_MENU.GEM);
	}

	public void BuyGold()
	{
		Util.OpenShopPage(SHOP_MENU.GOLD);
	}

	/// <summary>
	/// Only the Normal handler also resets the refresh labels; the other OnClick handlers below
	/// only change the kind and leave the labels to UpdateShopState or SetDisappratRemainSec.
	/// </summary>
	public void OnClickNormalShop()
	{
		m_shopKind = ShopKind.Normal;

		m_refreshRemain.text = LocalizationManager.Instance.GetString("SYS_adventureshop_refreshtime_01");
		m_refreshRemainSec.text = LocalizationManager.Instance.GetString("SYS_adventureshop_refreshtime_02");
	}

	public void OnClickSecretShop()
	{
		m_shopKind = ShopKind.Secret;
	}

	public void OnClickArenaShop()
	{
		m_shopKind = ShopKind.Arena;
	}

	public void OnClickRubyShop()
	{
		m_shopKind = ShopKind.Ruby;
	}

	/// <summary>
	/// Makes the tab toggles match m_shopKind again, used when a level check rejects a tab click.
	/// Secret and Pvp leave all three toggles off.
	/// </summary>
	public void OnClickTapShop()
	{
		m_tapNormalButton.value = false;
		m_tapTopazButton.value = false;
		m_tapRubyButton.value = false;

		switch (m_shopKind)
		{
			case ShopKind.Normal :
				m_tapNormalButton.value = true;
				break;
			case ShopKind.Arena :
				m_tapTopazButton.value = true;
				break;
			case ShopKind.Ruby :
				m_tapRubyButton.value = true;
				break;
		}
	}

	public void OnClickTapNormalShop()
	{
		// Clicking the tab of the shop already shown does nothing, so the list is not requested
		// twice.
		if (m_shopKind == ShopKind.Normal)
		{
			return;
		}

		OnClickNormalShop();
		UpdateShopState();
	}

	public void OnClickTapArenaShop()
	{
		// The level check comes before the same-kind check, so a player below the level sees the
		// message and the toggles snap back to the current shop.
		int contentsOpenLevel = Util.GetNeedUserLevel(CONTENTS_OPEN.ARENA);
		if (App.Instance.m_userData.Level < contentsOpenLevel)
		{
			PopupManager.Instance.InstSimpleMessagePopup(contentsOpenLevel);
			OnClickTapShop();
			return;
		}

		if (m_shopKind == ShopKind.Arena)
		{
			return;
		}

		OnClickArenaShop();
		UpdateShopState();
	}

	public void OnClickTapRubyShop()
	{
		// Same gate as the arena tab, but using the level of a different content entry.
		int contentsOpenLevel = Util.GetNeedUserLevel(CONTENTS_OPEN.SPECIAL_UNITY_1);
		if (App.Instance.m_userData.Level < contentsOpenLevel)
		{
			PopupManager.Instance.InstSimpleMessagePopup(contentsOpenLevel);
			OnClickTapShop();
			return;
		}

		if (m_shopKind == ShopKind.Ruby)
		{
			return;
		}

		OnClickRubyShop();
		UpdateShopState();
	}

	/// <summary>
	/// Opens the buy panel over the page; OnEscape and SetShopList close it again.
	/// </summary>
	public void ShowBuyPanel(int itemId, int itemCount, PriceType priceType, int priceCount, EventDelegate.Callback okCallBack = null, bool isAutoClose = true)
	{
		m_buyPanel.gameObject.SetActive(true);
		m_buyPanel.SetData(itemId, itemCount, priceType, priceCount, okCallBack, isAutoClose);
	}

	public void HideBuyPanel()
	{
		m_buyPanel.gameObject.SetActive(false);
	}

	public void OnClickNPC()
	{
		Util.ShowGuideInfo();
	}

	public void OnClickRuby()
	{
		// Opens the item explanation popup for a fixed item ID; OnClickTopaz does the same with
		// its own fixed ID.
		PopupManager.Instance.InstItemExplainPopup(30);
	}

	public void OnClickTopaz()
	{
		PopupManager.Instance.InstItemExplainPopup(60);
	}
}
