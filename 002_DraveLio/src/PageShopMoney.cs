/*
 * Drives the shop's currency page: it builds a scrolling grid of products from the shop table,
 * filtered by the chosen menu and the user's VIP and player level, and runs the purchase flow for
 * them. OnShow picks the starting menu and starts a polling coroutine that shows or hides the
 * scroll arrows. OnSelectShopItem checks caps and VIP buy limits and stores the selection; then
 * either OnClickBuyItem runs at once (gem products) or the Buy page is opened with OnClickBuyItem
 * as its callback. Server or billing results come back through the Success and Failed methods,
 * which update local counters and rebuild the list. m_isBuying blocks new selections while a
 * non-gem purchase request is in flight.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Linq;
using System.Collections.Generic;

/// <summary>
/// 상점 Money창
/// </summary>
public class PageShopMoney : UIBasePage
{
	/// <summary>
	/// Set in Awake and cleared in OnDestroy, so Instance is null whenever no page object is alive.
	/// </summary>
	private static PageShopMoney m_this = null;
	public static PageShopMoney Instance
	{
		get
		{
			return m_this;
		}
	}

    public GameObject m_gridPanel = null;		/// grid가 들어 있는 content;
	public UIToggle[] m_toggleMenu = null;
	/// <summary>
	/// NONE means no list is built yet; UpdateList skips the rebuild only when the requested menu
	/// equals this value.
	/// </summary>
	private SHOP_MENU m_prevMenuIndex = SHOP_MENU.NONE;				// 이전에 선택한 리스트

	/// <summary>
	/// Set only when a non-gem BuyShopItem request is sent, and cleared by SuccessBuyItem or
	/// CloseBuyPage.
	/// </summary>
	private bool m_isBuying = false;

	// 구매 처리 관련
	private int m_selectedItemId = 0;						// 선택한 상품넘버
	/// <summary>
	/// Stays 0 until the Buy page reports a quantity through SetSelectedItemCount, and
	/// OnClickBuyItem sends no item purchase while it is 0.
	/// </summary>
	private int m_selectedItemCount = 0;					// 선택한 상품 개수
	private SHOP_PRICE_TYPE m_priceType = SHOP_PRICE_TYPE.NONE;	// 가격 타입
	private int m_priceValue = 0;							// 가격
	private SHOP_RESULT_TYPE m_selectedItemResultType = SHOP_RESULT_TYPE.NONE;	// 아이템 결과 타입

	public UILabel m_vipLevel = null;
	public UISlider m_vipExpBar = null;
	public UILabel m_curVipExp = null;
	public UILabel m_nextVipExp = null;
	public GameObject m_vipBenefitView = null;
	public GameObject m_vipChangeAlarm = null;
	public PageTopInfo m_topInfo = null;

	public UIButton m_leftArrow = null;
	public UIButton m_rightArrow = null;

	private int m_curItemCount = 0;
	/// <summary>
	/// Scroll offset at which the last cells are in view; UpdateList recomputes it only when more
	/// than three items are listed.
	/// </summary>
	private int m_panelEndX = 0;
	/// <summary>
	/// Left-edge threshold in grid units: the left arrow shows only once the panel has scrolled
	/// past this offset.
	/// </summary>
	private int m_panelStartX = 6;
	private string m_productId = string.Empty;

	// 고객센터
	public GameObject m_customerDefence = null;

    private void Awake()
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

		// Resetting to NONE forces the next UpdateList call to rebuild the grid even if the same
		// menu is reopened.
		m_prevMenuIndex = SHOP_MENU.NONE;
		m_isBuying = false;

		if(Application.isMobilePlatform)
		{
			m_customerDefence.SetActive(false);
			Billing.Instance.CheckRemainTransactions();
		}

		switch(App.Instance.m_reserveMenuIndex)
		{
		case SHOP_MENU.DECORATE:OpenDecorate();
			break;
		case SHOP_MENU.PRODUCT:OpenProduct();
			break;
		case SHOP_MENU.GOLD:OpenGold();
			break;
		case SHOP_MENU.GEM:OpenGem();
			break;
		case SHOP_MENU.VIP:
			App.Instance.m_reserveMenuIndex = SHOP_MENU.GEM;
			OpenGem();
			OnClickVIPBenefit();
			break;
		}

		// Toggle index is the menu's enum value minus one, so the toggle array must be ordered to
		// match the SHOP_MENU values.
		m_toggleMenu[(int)App.Instance.m_reserveMenuIndex-1].value = true;

		m_topInfo.SetMenuName(LocalizationManager.Instance.GetString("UI_lobby_shop_01"));

		UpdateVIPLevel();
		
		// Started by name so that StopCoroutine("UpdatePanel") in OnHide can stop it.
		StartCoroutine("UpdatePanel");
	}

	public override void OnEscape()
	{
		// Escape closes the VIP benefit view first and only leaves the page when that view is
		// already closed.
		if(m_vipBenefitView.activeSelf == true)
		{
			OnClickVIPBenefit();
		}
		else
		{
			base.OnEscape();
		}
	}

	public override void OnHide()
	{
		base.OnHide();
		StopCoroutine("UpdatePanel");
	}
	
	public void OpenGem()
	{	
		UpdateList(SHOP_MENU.GEM);
	}
	
	public void OpenProduct()
	{
		UpdateList(SHOP_MENU.PRODUCT);
	}
	
	public void OpenGold()
	{	
		UpdateList(SHOP_MENU.GOLD);
	}

	public void OpenDecorate()
	{
		UpdateList(SHOP_MENU.DECORATE);
	}

	public void SetFirstCash()
	{
		if (m_prevMenuIndex == SHOP_MENU.GEM)
		{
			GridManager gridManager = m_gridPanel.GetComponentInChildren<GridManager>();
			
			if(gridManager == null)
			{
				Debug.LogError("gridManager가 null입니다");
				return;
			}
			
			List<GridItem> items = gridManager.ITEMS;
			
			// Starts at 1, so the first grid item is skipped and each later item gets its index
			// minus one; for example items[1] gets 0 and items[2] gets 1.
			for(int i=1; i<items.Count; ++i)
			{
				ItemShopMoney item = items[i].GetComponent<ItemShopMoney>();
				if (item != null)
				{
					item.SetFirstCash(i-1);
				}
			}
		}
	}
	
	// 각 리스트 정보 업데이트(젬, 아이템, 골드)
	private void UpdateList(SHOP_MENU type, bool isReSet = false)
	{
		m_vipBenefitView.SetActive(false);
		// VIP Level 업그레이드 알림 버튼 활성화
		m_vipChangeAlarm.SetActive(App.Instance.m_isVipLevelChange);

		if(Application.isMobilePlatform)
		{
			if(type == SHOP_MENU.GEM)
			{
				// The customer-service panel appears only on mobile, on the gem menu, and when the
				// session country code is "KR".
				m_customerDefence.SetActive(NMSession.GetInstance().GetCountryCode().Equals("KR"));
			}
			else
			{
				m_customerDefence.SetActive(false);
			}
		}
		
		// 이전 고른 메뉴와 같은 메뉴일 경우 리턴
		if(m_prevMenuIndex == type && !isReSet)
			return;
		
		GridManager gridManager = m_gridPanel.GetComponentInChildren<GridManager>();
		
		if(gridManager == null)
		{
			Debug.LogError("gridManager가 null입니다");
			return;
		}
		
		gridManager.Clear(false);
		
		int count = 0;
		var decorationData = DB.GetTable(DF.TABLE.DB_shop_money).ToList();
		// The table is sorted by key so grid order follows product id, whatever order the table
		// enumerates in.
		decorationData.Sort((cmp1, cmp2) => cmp1.Key.CompareTo(cmp2.Key));
		for(int i=0, iCount=decorationData.Count; i<iCount; ++i)
		{
			int key = decorationData[i].Key;
			List<object> rowValue = decorationData[i].Value as List<object>;
			SHOP_MENU shopType = Util.GetEnumType<SHOP_MENU>(DB.GetDecryptionValue<string>(rowValue[(int)DF.DB_shop_money.choice]));
			
			// A null cell means no requirement and is read as level 0, so the row passes that
			// check for every user.
			int vipLevel = null == rowValue[(int)DF.DB_shop_money.need_vip_level] ? 0 : DB.GetDecryptionValue<int>(rowValue[(int)DF.DB_shop_money.need_vip_level]);
			int userLevel = null == rowValue[(int)DF.DB_shop_money.need_lv] ? 0 : DB.GetDecryptionValue<int>(rowValue[(int)DF.DB_shop_money.need_lv]);
			
			//젬 판매 목록에 추가로 채널 프로덕트 추가보여지기 때문에
			if(type == SHOP_MENU.GEM && shopType == SHOP_MENU.PREMIUM)
			{
				shopType = SHOP_MENU.GEM;
			}
			// A row is listed only when its menu matches and both the VIP level and player level
			// requirements are met; count advances only for listed rows, so grid indexes stay
			// contiguous.
			if(shopType == type && vipLevel <= App.Instance.m_userData.m_vipData.VipLevel
				&& userLevel <= App.Instance.m_userData.Level)
			{
				ItemShopMoney item = gridManager.Add(count++).GetComponent<ItemShopMoney>();
				item.Set(key, rowValue);
				item.name = Util.GetGridItemName("shop_money_item", count);
			}
		}

		gridManager.Reposition();
		
		
		UIScrollView scroll = m_gridPanel.GetComponent<UIScrollView>();
		if(scroll != null)
		{
			scroll.ResetPosition();
		}
		
		List<GridItem> items2 = gridManager.ITEMS;
		m_curItemCount = items2.Count;
		
		if(m_curItemCount > 3)
		{
			UIGrid uiGridComponent = m_gridPanel.GetComponentInChildren<UIGrid>();
			// Example: cellWidth 200 and 5 items give 200 * (5 - 3) - 6 = 394, the offset at which
			// the right arrow hides.
			m_panelEndX = (int)uiGridComponent.cellWidth * (m_curItemCount - 3) - m_panelStartX;
		}
		
		m_prevMenuIndex = type;
		// Keeps the toggle bar in step when the list is opened from code instead of from a toggle.
		m_toggleMenu[(int)type-1].value = true;
		
		SetFirstCash();
	}

	/// <summary>
	/// Polls every 0.1 seconds instead of listening to scroll events; with three or fewer items
	/// both arrows stay hidden.
	/// </summary>
	IEnumerator UpdatePanel()
	{
		while(true)
		{
			yield return new WaitForSeconds(0.1f);
			if (m_curItemCount <= 3)
			{
				m_leftArrow.gameObject.SetActive(false);
				m_rightArrow.gameObject.SetActive(false);
			}
			else
			{
				Transform panelPos = m_gridPanel.GetComponent<Transform>();
				// The content moves left as the user scrolls right, so the x position is negated
				// to get a positive scroll offset.
				float panelPOSX = panelPos.localPosition.x * -1f;

				if (panelPOSX <= m_panelStartX)
				{
					m_leftArrow.gameObject.SetActive(false);
				}
				else
				{
					m_leftArrow.gameObject.SetActive(true);
				}

				if (panelPOSX >= m_panelEndX)
				{
					m_rightArrow.gameObject.SetActive(false);
				}
				else
				{
					m_rightArrow.gameObject.SetActive(true);
				}
			}
		}
	}
	
	// 상품 선택시
	public void OnSelectShopItem(int id, string payType, string bonusText, string goodsName, string explain, string iconPath, int price, string productId, SHOP_RESULT_TYPE resultType, int totalGetValue)
	{
		// Ignores taps while a non-gem purchase is waiting for the server.
		if(m_isBuying == true)
			return;
		
		m_selectedItemId = id;
		m_priceValue = price;
		m_selectedItemResultType = resultType;
		m_productId = productId;

		// Maps the pay icon name to a price type; an unmatched name leaves the previous
		// m_priceType in place.
		switch(payType)
		{
		case "Won":m_priceType = SHOP_PRICE_TYPE.CASH;
			break;
		case "gemicon":m_priceType = SHOP_PRICE_TYPE.GEM;
			break;
		case "goldIcon":m_priceType = SHOP_PRICE_TYPE.GOLD;
			break;
		case "Effect-hard":m_priceType = SHOP_PRICE_TYPE.STONE;
			break;
		case "friendicon":m_priceType = SHOP_PRICE_TYPE.FRIEND;
			break;
		}


		if (m_selectedItemResultType == SHOP_RESULT_TYPE.GEM)
		{
			// Gem purchases are capped so the balance stays within 999,999,999; for example
			// 999,999,000 owned plus 1,500 bought shows the full popup instead of buying. Gem
			// products skip the Buy page and go straight to OnClickBuyItem.
			if (App.Instance.m_userData.Jewel + totalGetValue > 999999999)
			{
				PopupManager.Instance.InstSimpleMessagePopup("SYS_full_buy_01", true);
			}
			else
			{
				OnClickBuyItem();
			}

			return;
		}

		// VIP에 따른 구매제한
		int buyLimit = 0;
		int viplimit = 0;
		
		switch (resultType)
		{
		case SHOP_RESULT_TYPE.STAMINA:
			buyLimit = DB.GetInt(DF.TABLE.DB_VIP_Service, DF.DB_VIP_Service.stamina_buy_limit, App.Instance.m_userData.m_vipData.VipLevel);
			viplimit = App.Instance.m_userData.m_vipData.StaminaBuyCount;
			break;
		case SHOP_RESULT_TYPE.KEY:
			buyLimit = DB.GetInt(DF.TABLE.DB_VIP_Service, DF.DB_VIP_Service.stamina_key_buy_limit, App.Instance.m_userData.m_vipData.VipLevel);
			viplimit = App.Instance.m_userData.m_vipData.StaminaKeyBuyCount;
			break;
		case SHOP_RESULT_TYPE.SWORD:
			buyLimit = DB.GetInt(DF.TABLE.DB_VIP_Service, DF.DB_VIP_Service.stamina_sword_buy_limit, App.Instance.m_userData.m_vipData.VipLevel);
			viplimit = App.Instance.m_userData.m_vipData.StaminaSwordBuyCount;
			break;
			
		case SHOP_RESULT_TYPE.DECORATE:
			// -1 means no count limit; decorations are instead checked against the 30-day cap
			// below.
			buyLimit = -1;
			for(int i=0; i<App.Instance.OwnDecorationInfoList.Count; i++)
			{
				if(m_selectedItemId == App.Instance.OwnDecorationInfoList[i].ItemIndex)
				{
					TimeSpan span = TimeSpan.FromSeconds(App.Instance.OwnDecorationInfoList[i].remainTimeToComplete - App.Instance.m_decorationTime);
					// Whole remaining days on the owned decoration plus the product's period; for
					// example 25 days left plus a 7-day product gives 32, which is refused.
					int Remain_Time = span.Days + DB.GetInt(DF.TABLE.DB_item_decorate, DF.DB_item_decorate.period_day, m_selectedItemId);
					
					if(Remain_Time >= 30)
					{
						PopupManager.Instance.InstSimpleMessagePopup("SYS_30day_over_01", true);
						return;
					}
				}
			}
			break;
		default:
			buyLimit = -1;
			break;
		}
		// The purchase is blocked once this VIP level's buy count has reached its table limit.
		if(buyLimit != -1 && viplimit >= buyLimit)
		{
			PopupManager.Instance.InstSimpleMessagePopup("SYS_achievement_message_02", true);
			return;
		}
		
		// Cleared so no quantity from an earlier selection is reused; the Buy page must report a
		// new count first.
		m_selectedItemCount = 0;
		
		//페이지 매니저로부터 페이지를 로드
		sgs_PanelManager.ShowScreen("Buy", "Buy", true, false, false, false, false);
		PageShopBuy pageBuy = Util.GetPanelComponent<PageShopBuy>("Buy");
		if(pageBuy != null)
		{
			pageBuy.SetData(id, payType, bonusText, goodsName, explain, iconPath, price, productId, totalGetValue, resultType);
			// The Buy page calls back OnClickBuyItem, which reads the selection fields stored
			// above.
			pageBuy.SetEventDelegate(OnClickBuyItem);
		}
	}
	
	// 수량 지정시
	public void SetSelectedItemCount(int selectedItemCount)
	{
		m_selectedItemCount = selectedItemCount;
	}
	
	// 구매 클릭
	public void OnClickBuyItem()
	{
		switch(m_selectedItemResultType)
		{
		case SHOP_RESULT_TYPE.GEM:

			if (Application.isMobilePlatform)
			{
				// When billing is inactive on mobile, nothing is sent and no message is shown.
				if (Billing.Instance.IsActive == true)
				{
					// Product 101 is sold only while the monthly VIP has at most 3 days left;
					// otherwise the failure dialog is shown.
					if(m_selectedItemId == 101)
					{
						if(App.Instance.m_userData.m_vipData.MonthVipDay <= 3)
						{

							// With no linked channel the user must first confirm a dialog before
							// the billing request starts.
							if(NMStatus.GetLinkedChannels().Count > 0)
							{
								Billing.Instance.RequestBillingInitialize(m_productId, 0, null);
							}
							else
							{
									Util.ShowOkCancelDialog("SYS_shop_02", () => 
									{
										Billing.Instance.RequestBillingInitialize(m_productId, 0, null);
									});
							}
						}
						else
							FailedBuyItem("SYS_vip_monthlydia_01");
					}
					else
					{
						Billing.Instance.RequestBillingInitialize(m_productId, 0, null);
					}
				}
			}
			else
			{
				// Off mobile the purchase goes straight to the game server instead of platform
				// billing.
				if(m_selectedItemId == 101)
				{
					if(App.Instance.m_userData.m_vipData.MonthVipDay <= 3)
					{
						PacketManager.Instance.gameClient.BuyMonthVipDay(m_selectedItemId);
					}
					else
						FailedBuyItem("SYS_vip_monthlydia_01");
				}
				else
				{
					PacketManager.Instance.gameClient.BuyJewel(m_selectedItemId);
				}
			}
			break;
		case SHOP_RESULT_TYPE.GOLD:
		case SHOP_RESULT_TYPE.STAMINA:
		case SHOP_RESULT_TYPE.KEY:
		case SHOP_RESULT_TYPE.SWORD:
		case SHOP_RESULT_TYPE.DECORATE:
		default:
			// Only a positive quantity sends the request, and the buying flag is raised here so
			// that OnSelectShopItem ignores taps until the result arrives.
			if(m_selectedItemCount > 0)
			{
				m_isBuying = true;
				PacketManager.Instance.gameClient.BuyShopItem(m_selectedItemId, m_selectedItemCount);
			}
			break;
		}
	}

	/// <summary>
	/// 월간 다이아 루비 구매 성공
	/// </summary>
	public void SuccessBuyMonthDay()
	{
		// 정보 업데이트
		UpdateList(m_prevMenuIndex, true);
		
		// Pressing OK runs CloseBuyPage, which clears m_isBuying and hides the Buy page.
		Util.ShowOkDialog("SYS_vip_monthlydia_02", new EventDelegate.Callback(CloseBuyPage));
	}

	public void SuccessMonthJewel(int getJewel)
	{
			sgs_PanelManager.ShowScreen("MissionComplete", "MissionComplete", true, false, false, false, false);
			PageMissionComplete page = Util.GetPanelComponent<PageMissionComplete>("MissionComplete");

			
			if(page != null)
			{
				int cellIndex = 10;	// 10이면 다이아 이미지
				page.Set(cellIndex, getJewel);
			}
		// 정보 업데이트
		UpdateList(m_prevMenuIndex, true);
	}

	/// <summary>
	///  보석 구매 성공
	/// </summary>
	public void SuccessBuyGem()
	{
		// 사운드 출력 처리
		switch(m_selectedItemResultType)
		{
		case SHOP_RESULT_TYPE.GEM:
			SoundManager.PlaySFX(Util.LoadAudioClip("buy_diamond01", "Sounds/UISound", false));
			break;
		case SHOP_RESULT_TYPE.GOLD:
			SoundManager.PlaySFX(Util.LoadAudioClip("buy_gold01", "Sounds/UISound", false));
			break;
		case SHOP_RESULT_TYPE.STAMINA:
		case SHOP_RESULT_TYPE.SWORD:
			SoundManager.PlaySFX(Util.LoadAudioClip("buy_shoes01", "Sounds/UISound", false));
			break;
		case SHOP_RESULT_TYPE.KEY:
			SoundManager.PlaySFX(Util.LoadAudioClip("buy_key_01", "Sounds/UISound", false));
			break;
		}

		// Refreshes the first-purchase state on the gem items after a gem purchase.
		SetFirstCash();

		Util.ShowOkDialog("SYS_adventureshop_purchase_01", new EventDelegate.Callback(CloseBuyPage));
	}
	
	// 구매 성공
	public void SuccessBuyItem(int buyId, ItemResultInfo resultInfo, int bonusMultiplyValue)
	{
		// 사운드 출력 처리
		switch(m_selectedItemResultType)
		{
		case SHOP_RESULT_TYPE.GEM:
			SoundManager.PlaySFX(Util.LoadAudioClip("buy_diamond01", "Sounds/UISound", false));
			break;
		case SHOP_RESULT_TYPE.GOLD:
			SoundManager.PlaySFX(Util.LoadAudioClip("buy_gold01", "Sounds/UISound", false));
			break;
		case SHOP_RESULT_TYPE.STAMINA:
		case SHOP_RESULT_TYPE.SWORD:
			SoundManager.PlaySFX(Util.LoadAudioClip("buy_shoes01", "Sounds/UISound", false));
			break;
		case SHOP_RESULT_TYPE.KEY:
			SoundManager.PlaySFX(Util.LoadAudioClip("buy_key_01", "Sounds/UISound", false));
			break;
		case SHOP_RESULT_TYPE.DECORATE:
			SoundManager.PlaySFX(Util.LoadAudioClip("buy_scroll_01", "Sounds/UISound", false));
			break;
		}
		
		// 구매 확인 페이지 정보 설정
		var dbData = DB.GetTable(DF.TABLE.DB_shop_money).ToList();
		dbData.Sort((cmp1, cmp2) => cmp1.Key.CompareTo(cmp2.Key));
		for(int i=0, iCount=dbData.Count; i<iCount; ++i)
		{
			if(buyId == dbData[i].Key)
			{
				sgs_PanelManager.ShowScreen("BuyConfirmation", "all", true, false, false, false, false);
				PageShopBuyConfirmation page = Util.GetPanelComponent<PageShopBuyConfirmation>("BuyConfirmation");
				if(page != null)
				{
					List<object> rowValue = dbData[i].Value as List<object>;
					string goodsName = DB.GetDecryptionValue<string>(rowValue[(int)DF.DB_shop_money.iconname]);
					string explain = LocalizationManager.Instance.GetString(
						DB.GetDecryptionValue<string>(rowValue[(int)DF.DB_shop_money.explain]));
					
					page.SetData(explain, goodsName, resultInfo.itemCount, bonusMultiplyValue);
				}
				break;
			}
		}
		
		// The bought id is cast to the decoration enum, so only ids matching these four
		// decorations update the ownership list.
		switch((DECORATION_INDEX)buyId)
		{
		case DECORATION_INDEX.deco_goblin_01:
		case DECORATION_INDEX.deco_rabbit_01:
		case DECORATION_INDEX.deco_dog_01:
		case DECORATION_INDEX.deco_bird_01:
			bool isSameOwnDecorationNum = false;
			for(int i=0; i<App.Instance.OwnDecorationInfoList.Count; i++)
			{
				if(buyId == App.Instance.OwnDecorationInfoList[i].ItemIndex)
				{
					isSameOwnDecorationNum = true;
					
					// Declared without new, so DecorationInfo is a struct whose two fields must
					// both be assigned before use.
					DecorationInfo info;
					info.ItemIndex = buyId;
					// Extends the existing time by the product period in seconds; for example a
					// 7-day item adds 24*60*60*7 = 604,800.
					info.remainTimeToComplete = App.Instance.OwnDecorationInfoList[i].remainTimeToComplete + (24*60*60*DB.GetInt(DF.TABLE.DB_item_decorate, DF.DB_item_decorate.period_day, buyId));
					// Remove then Add replaces the entry, which moves it to the end of the list;
					// the loop breaks at once so the changed list is not iterated further.
					App.Instance.OwnDecorationInfoList.Remove(App.Instance.OwnDecorationInfoList[i]);
					App.Instance.OwnDecorationInfoList.Add(info);
					break;
				}
			}
			
			if(!isSameOwnDecorationNum)
			{
				DecorationInfo info;
				info.ItemIndex = buyId;
				info.remainTimeToComplete = 24*60*60*DB.GetInt(DF.TABLE.DB_item_decorate, DF.DB_item_decorate.period_day, buyId);
				App.Instance.OwnDecorationInfoList.Add(info);
			}
			
			GridManager gridManager = m_gridPanel.GetComponentInChildren<GridManager>();
			
			if(gridManager == null)
			{
				Debug.LogError("gridManager가 null입니다");
				// An early return here skips the counter updates and the m_isBuying reset below.
				return;
			}
			
			List<GridItem> items = gridManager.ITEMS;
			
			for(int i=0; i<items.Count; i++)
			{
				ItemShopMoney item = items[i].GetComponent<ItemShopMoney>();
				if(item != null && (item.GetID() == buyId) )
				{
					item.SetDecorate();
				}
			}
			break;
		}
		
		switch(m_selectedItemResultType)
		{
		case SHOP_RESULT_TYPE.STAMINA:
			// The local counters grow by the bought quantity so that OnSelectShopItem's VIP limit
			// check sees the new total without a server refresh.
			App.Instance.m_userData.m_vipData.StaminaBuyCount += m_selectedItemCount;
			UpdateList(m_prevMenuIndex, true);
			break;
		case SHOP_RESULT_TYPE.KEY:
			App.Instance.m_userData.m_vipData.StaminaKeyBuyCount += m_selectedItemCount;
			UpdateList(m_prevMenuIndex, true);
			break;
		case SHOP_RESULT_TYPE.SWORD:
			App.Instance.m_userData.m_vipData.StaminaSwordBuyCount += m_selectedItemCount;
			UpdateList(m_prevMenuIndex, true);
			break;
		}

		SetFirstCash();
		// Clears the selection and the buying flag so the next purchase starts fresh.
		m_selectedItemCount = 0;
		m_isBuying = false;
	}

	// 실패
	public void FailedBuyItem(string faileReason)
	{
		// The OK button runs CloseBuyPage, which hides the Buy page and clears m_isBuying.
		Util.ShowOkDialog(faileReason, new EventDelegate.Callback(CloseBuyPage));
	}
	
	// 구매 창을 닫음
	public void CloseBuyPage()
	{
		m_isBuying = false;
		sgs_PanelManager.HideScreen("Buy", "Buy", false, false, false);
	}

	public void SuccessBuyEquipment(EquipmentData equip)
	{
		//페이지 매니저로부터 페이지를 로드
				sgs_PanelManager.ShowScreen("EquipmentConfirm", "EquipmentConfirm", true, true, false, false, false);
				PageEquipmentConfirm pageEquipmentConfirm = Util.GetPanelComponent<PageEquipmentConfirm>("EquipmentConfirm");
				// OnClickBuyItem goes in as the second callback, so that action re-sends a
				// purchase using the selection that is still stored.
				pageEquipmentConfirm.Set(equip, OnConfirmBuyEquipment, OnClickBuyItem);
	}

	// 상품 확인
	public void OnConfirmBuyEquipment()
	{
		sgs_PanelManager.HideScreen("EquipmentConfirm", "EquipmentConfirm", false, false, false);
		sgs_PanelManager.HideScreen("Buy", "Buy", false, false, false);
	}

	public void UpdateVIPLevel()
	{
		m_vipLevel.text = "VIP " + App.Instance.m_userData.m_vipData.VipLevel;
		// 현재 vip Level + 1 값의 요구치를 다음 단계 값으로 표시
		int nextExpLevel = App.Instance.m_userData.m_vipData.VipLevel+1 > 16 ? 16 : App.Instance.m_userData.m_vipData.VipLevel+1;

		float nextVipExp = DB.GetInt(DF.TABLE.DB_VIP_Service, DF.DB_VIP_Service.exp, nextExpLevel);
		float curVipExp = nextVipExp;
		float accumVipExp = (float)App.Instance.m_userData.m_vipData.VipExp;

		m_curVipExp.text = Util.GetNumberCommaString(App.Instance.m_userData.m_vipData.VipExp);
		m_nextVipExp.text = Util.GetNumberCommaString((int)nextVipExp) + " EXP";

		// The bar fills by accumulated VIP exp over the next level's requirement from the table.
		float sliderValue = accumVipExp / curVipExp;
		m_vipExpBar.value = sliderValue;

		m_vipChangeAlarm.SetActive(App.Instance.m_isVipLevelChange);
	}

	public void OnClickLeftArrow()
	{
		UIGrid uiGridComponent = m_gridPanel.GetComponentInChildren<UIGrid>();
		if(uiGridComponent == null)
		{
			Debug.LogError("uiGridComponent가 null입니다");
			return;
		}
		
		UIScrollView scroll = m_gridPanel.GetComponent<UIScrollView>();
		if(scroll != null)
		{
			// Press, move by one cell, then restrict within bounds, so the content snaps back
			// inside the scroll area; the restriction is instant when the drag effect is None.
			scroll.Press(true);
			// A positive x moves the content right, revealing earlier items.
			scroll.MoveRelative(new Vector3(uiGridComponent.cellWidth, 0.0f, 0.0f));
			scroll.RestrictWithinBounds(scroll.dragEffect == UIScrollView.DragEffect.None);
		}
	}
	
	public void OnClickRightArrow()
	{
		UIGrid uiGridComponent = m_gridPanel.GetComponentInChildren<UIGrid>();
		if(uiGridComponent == null)
		{
			Debug.LogError("uiGridComponent가 null입니다");
			return;
		}
		
		UIScrollView scroll = m_gridPanel.GetComponent<UIScrollView>();
		if(scroll != null)
		{
			scroll.Press(true);
			// A negative x moves the content left, revealing later items.
			scroll.MoveRelative(new Vector3(-uiGridComponent.cellWidth, 0.0f, 0.0f));
			scroll.RestrictWithinBounds(scroll.dragEffect == UIScrollView.DragEffect.None);
		}
	}
	
	public void OnClickVIPBenefit()
	{
		if(m_vipBenefitView.activeSelf == true)
		{
			m_vipBenefitView.SetActive(false);
			// Closing the view restores the toggle of the menu that was showing before it opened.
			m_toggleMenu[(int)m_prevMenuIndex-1].value = true;
		}
		else
		{
			m_vipBenefitView.SetActive(true);
			PageShopMoneyBenefit scriptShopMoney = m_vipBenefitView.GetComponent<PageShopMoneyBenefit>();
			if(scriptShopMoney != null)
			{
				// The benefit view fills its content each time it is opened.
				scriptShopMoney.Set();
			}
		}
	}

	public void OnClickShowCustomerDefenceDetail()
	{
		Util.ShowScrollOkDialog("UI_consumer_defense_02");
	}
}
