/*
 * Runs a soul-summon page offering gold-priced normal draws and jewel-priced premium draws, each
 * as a single or a ten-unit draw. OnShow loads the four prices from the shop gamble table and asks
 * the server for free-coupon info. The draw buttons do nothing until StartUpdateFreeCouponCount
 * runs. That method starts two coroutines that tick every 0.1 s, showing countdowns and setting a
 * single-draw price to zero while its free coupon is usable. Each click checks unit slots and
 * currency, sends BuyRandomUnit and records the mode in m_prevGambleMode. SuccessBuyRandomUnit
 * then uses that mode to choose the result screen, the price shown and the draw-again callback.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;


// 소울 뽑기
public class PageSoulGamble : UIBasePage
{
	// 1, 10 normal, premium의 id
	private const int NormalOneID = 601;
	private const int NormalTenID = 602;
	private const int PremiumOneID = 603;
	private const int PremiumTenID = 604;
	private const int FirstPremiumOneID = 605;

	/// <summary>
	/// Set in Awake and cleared in OnDestroy, so Instance is null whenever no page object is alive.
	/// </summary>
	private static PageSoulGamble m_this;

	public static PageSoulGamble Instance
	{
		get { return m_this; }
	}

	/// <summary>
	/// Both flags are only written by StartUpdateFreeCouponCount and stay false until it runs.
	/// </summary>
	public bool IsPremiumOneAddRateOpen{ get { return m_isPremiumOneAddRateOpen; } }
	public bool IsPremiumTenAddRateOpen{ get { return m_isPremiumTenAddRateOpen; } }

	private enum GambleMode
	{
		NormalOne,
		NormalTen,
		PremiumOne,
		PremiumTen,
	}

	/// <summary>
	/// Holds the last draw sent to the server. SuccessBuyRandomUnit reads it to decide what the
	/// result screen offers, so it must be set on every successful send.
	/// </summary>
	private GambleMode m_prevGambleMode;

	/// <summary>
	/// Loaded from the table in OnShow, but the coroutines overwrite the single-draw values with 0
	/// while a free coupon is ready. SuccessBuyRandomUnit reads that 0 as the sign of a free draw.
	/// </summary>
	private int m_normalOnePriceValue;
	private int m_normalTenPriceValue;
	private int m_premiumOnePriceValue;
	private int m_premiumTenPriceValue;

	public UILabel m_normalOnePrice;
	public GameObject m_normalOnePriceRed;
	public UILabel m_normalTenPrice;
	public UILabel m_premiumOnePrice;
	public GameObject m_premiumOnePriceRed;
	public UILabel m_premiumTenPrice;
	public UILabel m_normalOneFreeCoupon;
	public UILabel m_premiumOneFreeCoupon;
	public UILabel m_premiumTenAddRateText;

	public GameObject m_gambleUnitListView;
	public GameObject m_gridPanel;

	public PageUnitCreatedConfirm m_pageSoulGambleConfirm;
	public PageSoulGambleTenConfirm m_pageSoulGambleTenConfirm;

	public GameObject m_illustHolder;

	/// <summary>
	/// Gates every draw click. It is only true after StartUpdateFreeCouponCount, so clicks made
	/// before the coupon info is handled are ignored.
	/// </summary>
	private bool m_isStartUpdateFreeCouponCount;
	private bool m_isPremiumOneAddRateOpen;
	private bool m_isPremiumTenAddRateOpen;

	void Awake()
	{
		m_this = this;
		m_isStartUpdateFreeCouponCount = false;

		// Kept hidden until OnShow. The illustration is attached once here and reused on every
		// show.
		m_illustHolder.SetActive(false);
		GameObject ill = Util.LoadHeroIllust(string.Format("illust_npc_Brightmoon_01"), "ui/prefabs/DialogueCharacter/");
		if (ill != null) {
			Util.AttachToParent(ill.transform, m_illustHolder.transform);
		}
	}

	void OnDestroy()
	{
		m_this = null;
	}

	public override void OnShow()
	{
		base.OnShow();

		// Reset on each show so that draws stay locked until the coupon info is processed again.
		m_isStartUpdateFreeCouponCount = false;

		// This input block is lifted in StartUpdateFreeCouponCount, unless the content guide is
		// active.
		PopupManager.Instance.InstInputBlockPopup(false, false);
		Util.SetGuide(GUIDE_TYPE.SOULGAMBLE);

		m_illustHolder.SetActive(true);

		// Stops the unit animation of an open unit info popup so it does not play behind this
		// page.
		if (sgs_PanelManager.IsShowedPanel("UnitInfoPopUp", "UnitInfoPopUp")) {
			PageUnitInfoPopup upop = Util.GetPanelComponent<PageUnitInfoPopup>("UnitInfoPopUp");
			upop.SetActiveUnitAni(false);
		}
		m_gambleUnitListView.SetActive(false);

		// The prices are re-read on each show because the coroutines may have left a single-draw
		// price at 0.
		m_normalOnePriceValue = DB.GetInt(DF.TABLE.DB_shop_gamble, DF.DB_shop_gamble.price, NormalOneID);
		m_normalTenPriceValue = DB.GetInt(DF.TABLE.DB_shop_gamble, DF.DB_shop_gamble.price, NormalTenID);
		m_premiumOnePriceValue = DB.GetInt(DF.TABLE.DB_shop_gamble, DF.DB_shop_gamble.price, PremiumOneID);
		m_premiumTenPriceValue = DB.GetInt(DF.TABLE.DB_shop_gamble, DF.DB_shop_gamble.price, PremiumTenID);

		m_normalOnePrice.text = Util.GetNumberCommaString(m_normalOnePriceValue);
		m_normalTenPrice.text = Util.GetNumberCommaString(m_normalTenPriceValue);
		m_premiumOnePrice.text = Util.GetNumberCommaString(m_premiumOnePriceValue);
		m_premiumTenPrice.text = Util.GetNumberCommaString(m_premiumTenPriceValue);

		if (!m_isStartUpdateFreeCouponCount) {
			PacketManager.Instance.gameClient.RequestRandomSoulFreeCouponInfo();
		}
		else {
			if (!App.Instance.m_contentGuide) {
				PopupManager.Instance.DestroyInputBlockPopup(false);
			}
		}
	}

	public override void OnHide()
	{
		base.OnHide();

		// Either pauses the open unit info popup or resets the lobby's unit viewport, whichever
		// view is behind this page.
		if (sgs_PanelManager.IsShowedPanel("UnitInfoPopUp", "UnitInfoPopUp")) {
			PageUnitInfoPopup upop = Util.GetPanelComponent<PageUnitInfoPopup>("UnitInfoPopUp");
			upop.SetActiveUnitAni(false);
		}
		else {
			Lobby.Instance.ResetUnitAniViewport();
		}
		// Stopping by name works only because both coroutines were started with the same string
		// names.
		StopCoroutine("UpdateFreeCouponCount");
		StopCoroutine("UpdatePremiumFreeCouponCount");
	}

	public override void OnEscape()
	{
		// Back is handled in layers: an item explain popup closes first, then the unit list view,
		// and only then the page itself.
		if (PopupManager.Instance.IsIncetancedItemExplainPopup()) {
			PopupManager.Instance.DestroyItemExplainPopup();
			return;
		}

		if (m_gambleUnitListView.activeSelf) {
			OnClickCloseGambleUnitListView();
		}
		else {
			sgs_PanelManager.ShowParentScreen();
		}
	}

	/// <summary>
	/// Called with the server's add-rate flags. It unlocks the draw buttons, starts both countdowns
	/// and removes the input block unless the content guide is running.
	/// </summary>
	public void StartUpdateFreeCouponCount(bool isPremiumOneAddRateOpen, bool isPremiumTenAddRateOpen)
	{
		m_isStartUpdateFreeCouponCount = true;
		StartCoroutine("UpdateFreeCouponCount");
		StartCoroutine("UpdatePremiumFreeCouponCount");

		m_isPremiumOneAddRateOpen = isPremiumOneAddRateOpen;
		m_isPremiumTenAddRateOpen = isPremiumTenAddRateOpen;
		m_premiumTenAddRateText.gameObject.SetActive(m_isPremiumTenAddRateOpen);

		if (!App.Instance.m_contentGuide) {
			PopupManager.Instance.DestroyInputBlockPopup(false);
		}
	}

	public void OnClickNpc()
	{
		Util.ShowGuideInfo();
	}

	public void OnClickNormalOne()
	{
		if (!m_isStartUpdateFreeCouponCount) {
			return;
		}

		// The slot check comes before the currency check. For example, at 50 units with a limit of
		// 50, even a free draw is refused and the unit list is offered instead.
		if (App.Instance.m_gameUnitList.Count >= App.Instance.m_userData.m_unitLimitCount) {
			Util.ShowOkDialog("SYS_hero_slotfull_01", new EventDelegate.Callback(Util.OpenUnitListPage));
			return;
		}

		// While a free coupon is ready the coroutine has set this price to 0, so Gold < 0 fails
		// and the free draw goes through.
		if (App.Instance.m_userData.Gold < m_normalOnePriceValue) {
			Util.ShowOkCancelDialog("SYS_gold_need_01", new EventDelegate.Callback(BuyGold));
			return;
		}

		// The free flag is true only when a coupon is held and the server remain time has been
		// zeroed by UpdateFreeCouponCount.
		PacketManager.Instance.gameClient.BuyRandomUnit(NormalOneID, App.Instance.m_userData.FreeCouponCount > 0 && App.Instance.m_userData.m_freeCouponServerRemainTime <= 0f, PacketSpecialtyType.None, 0);
		m_prevGambleMode = GambleMode.NormalOne;
	}

	public void OnClickNormalTen()
	{
		if (!m_isStartUpdateFreeCouponCount) {
			return;
		}

		if (App.Instance.m_gameUnitList.Count >= App.Instance.m_userData.m_unitLimitCount) {
			Util.ShowOkDialog("SYS_hero_slotfull_01", new EventDelegate.Callback(Util.OpenUnitListPage));
			return;
		}

		if (App.Instance.m_userData.Gold < m_normalTenPriceValue) {
			Util.ShowOkCancelDialog("SYS_gold_need_01", new EventDelegate.Callback(BuyGold));
			return;
		}

		// Ten-unit draws always pass false, so they never use a free coupon.
		PacketManager.Instance.gameClient.BuyRandomUnit(NormalTenID, false, PacketSpecialtyType.None, 0);
		m_prevGambleMode = GambleMode.NormalTen;
	}

	public void OnClickPremiumOne()
	{
		if (!m_isStartUpdateFreeCouponCount) {
			return;
		}

		if (App.Instance.m_gameUnitList.Count >= App.Instance.m_userData.m_unitLimitCount) {
			Util.ShowOkDialog("SYS_hero_slotfull_01", new EventDelegate.Callback(Util.OpenUnitListPage));
			return;
		}

		if (App.Instance.m_userData.Jewel < m_premiumOnePriceValue) {
			Util.ShowOkCancelDialog("SYS_dia_need_01", new EventDelegate.Callback(BuyJewel));
			return;
		}

		// Works like the normal single draw, but uses the premium coupon count and the premium
		// remain time.
		PacketManager.Instance.gameClient.BuyRandomUnit(PremiumOneID, App.Instance.m_userData.FreePremiumCountCouponCount > 0 && App.Instance.m_userData.m_freePremiunCouponServerRemainTime <= 0f, PacketSpecialtyType.None, 0);
		m_prevGambleMode = GambleMode.PremiumOne;
	}

	public void OnClickPremiumTen()
	{
		if (!m_isStartUpdateFreeCouponCount) {
			return;
		}

		if (App.Instance.m_gameUnitList.Count >= App.Instance.m_userData.m_unitLimitCount) {
			Util.ShowOkDialog("SYS_hero_slotfull_01", new EventDelegate.Callback(Util.OpenUnitListPage));
			return;
		}

		if (App.Instance.m_userData.Jewel < m_premiumTenPriceValue) {
			Util.ShowOkCancelDialog("SYS_dia_need_01", new EventDelegate.Callback(BuyJewel));
			return;
		}

		PacketManager.Instance.gameClient.BuyRandomUnit(PremiumTenID, false, PacketSpecialtyType.None, 0);
		m_prevGambleMode = GambleMode.PremiumTen;
	}

	public void OnClickOpenNormalGambleUnitList()
	{
		m_gambleUnitListView.SetActive(true);
		SetGambleUnitList(false);
	}

	public void OnClickOpenPremiumGambleUnitList()
	{
		m_gambleUnitListView.SetActive(true);
		SetGambleUnitList(true);
	}

	/// <summary>
	/// The normal rate popup uses the gamble_id from the ten-draw row rather than the single-draw
	/// row.
	/// </summary>
	public void OnClickOpenNormalGambleRate()
	{
		// 개별 확률 정보 보여줌
		PopupManager.Instance.InstItemExplainPopup(DB.GetInt(DF.TABLE.DB_shop_gamble, DF.DB_shop_gamble.gamble_id, NormalTenID));
	}

	public void OnClickOpenPremiumGambleRate()
	{
		// 개별 확률 정보 보여줌
		PopupManager.Instance.InstItemExplainPopup(DB.GetInt(DF.TABLE.DB_shop_gamble, DF.DB_shop_gamble.gamble_id, PremiumTenID));
	}

	public void OnClickCloseGambleUnitListView()
	{
		m_gambleUnitListView.SetActive(false);
	}

	/// <summary>
	/// Fills the grid with the soul IDs from one column of every row in the gamble soul list table.
	/// Column 1 is the normal list and column 6 the premium list. The souls are ordered by highest
	/// start rating first, then by higher soul ID.
	/// </summary>
	private void SetGambleUnitList(bool isPremiumList)
	{
		GridManager gridManager = m_gridPanel.GetComponentInChildren<GridManager>();

		if (gridManager == null) {
			Debug.LogError("gridManager가 null입니다");
			return;
		}

		gridManager.Clear(false);
		int gambleListIndex = isPremiumList ? 6 : 1;

		int index = 0;

		List<object> soulList = System.Linq.Enumerable.ToList<object>(DB.GetTable(DF.TABLE.DB_gamble_soul_list).Values);
		soulList.Sort(delegate (object cmp1, object cmp2) {
			List<object> info1 = cmp1 as List<object>;
			List<object> info2 = cmp2 as List<object>;
			
			// A null column gives ID 0 and rating 0, so that row sorts to the end. The fill loop
			// then skips it.
			int soulID1 = info1[gambleListIndex] != null ? DB.GetDecryptionValue<int>(info1[gambleListIndex]) : 0;
			int soulID2 = info2[gambleListIndex] != null ? DB.GetDecryptionValue<int>(info2[gambleListIndex]) : 0;

			int startRating1 = soulID1 != 0 ? DB.GetInt(DF.TABLE.DB_soul_base, DF.DB_soul_base.start_rating, soulID1) : 0;
			int startRating2 = soulID2 != 0 ? DB.GetInt(DF.TABLE.DB_soul_base, DF.DB_soul_base.start_rating, soulID2) : 0;


			// Int32.CompareTo yields -1, 0 or 1, so the rating term (±10) always outweighs the ID
			// term (±1). Example: ratings 5 vs 4 with IDs 100 vs 200 give 10 − 1 = 9. That value
			// is positive, so the method returns -1 and the rating-5 soul comes first.
			int likedlyFromSortCriterion = (10 * startRating1.CompareTo(startRating2))
			                               + soulID1.CompareTo(soulID2);

			// The sign is inverted here to produce descending order.
			if (likedlyFromSortCriterion > 0) {
				return -1;
			}
			else if (likedlyFromSortCriterion < 0) {
				return 1;
			}
			
			return 0;

		});


		// index advances only for non-null rows, so the grid slots stay contiguous.
		for (int i = soulList.Count, j = 0; j < i; j++) {
			List<object> info = soulList[j] as List<object>;

			if (info[gambleListIndex] != null) {
				ItemGambleUnit gambleUnitItem = gridManager.Add(index++).GetComponent<ItemGambleUnit>();
				gambleUnitItem.Set(DB.GetDecryptionValue<int>(info[gambleListIndex]));
				// index has already been incremented here, so the item names start at 1 while the
				// slots start at 0.
				gambleUnitItem.name = Util.GetGridItemName("gamble_unit_item", index);

			}
		}
		
		
		// The grid is repositioned and then the scroll view is reset, so the list reopens at its
		// start.
		gridManager.Reposition();
		
		UIScrollView scrollView = m_gridPanel.GetComponent<UIScrollView>();
		if (scrollView != null) {
			scrollView.ResetPosition();
		}
	}

	/// <summary>
	/// Handles the server's draw result. One unit opens the single confirm screen, ten units open
	/// the ten-card screen, and any other count is only logged.
	/// </summary>
	public void SuccessBuyRandomUnit(List<CardData> unitList, int rareUnitCount)
	{
		if (unitList.Count == 1) {
			sgs_PanelManager.ShowScreen("UnitCreatedConfirm", "UnitCreatedConfirm", true, true);

			// The component is looked up after ShowScreen and cached. If it is missing, the screen
			// stays shown but is never filled.
			if (m_pageSoulGambleConfirm == null) {
				m_pageSoulGambleConfirm = Util.GetPanelComponent<PageUnitCreatedConfirm>("UnitCreatedConfirm");
				if (m_pageSoulGambleConfirm == null) {
					Debug.Log("PageUnitCombineConfirm 컴포넌트를 찾을 수 없습니다.");
					return;
				}
			}

			bool showDraw = true;
			EventDelegate.Callback againDrawCallback = null;
			if (m_prevGambleMode == GambleMode.NormalOne) {
				// A price of 0 means this draw used the free coupon. The draw-again button is
				// hidden and the table price is restored so the next draw is charged.
				if (m_normalOnePriceValue == 0) {
					showDraw = false;
					m_normalOnePriceValue = DB.GetInt(DF.TABLE.DB_shop_gamble, DF.DB_shop_gamble.price, NormalOneID);
				}
				againDrawCallback = new EventDelegate.Callback(OnClickNormalOne);
			}
			else if (m_prevGambleMode == GambleMode.PremiumOne) {
				if (m_premiumOnePriceValue == 0) {
					// The first free premium draw sets the guide flag and saves it, once only.
					if (!PrivateDBManager.Instance.m_gameGuideUIData.m_isUsedFirstPremiumGamble) {
						PrivateDBManager.Instance.m_gameGuideUIData.m_isUsedFirstPremiumGamble = true;
						PrivateDBManager.Instance.m_gameGuideUIData.Save();
					}

					showDraw = false;
					m_premiumOnePriceValue = DB.GetInt(DF.TABLE.DB_shop_gamble, DF.DB_shop_gamble.price, PremiumOneID);
				}
				againDrawCallback = new EventDelegate.Callback(OnClickPremiumOne);
			}

			bool isBuyedWithJewel = m_prevGambleMode == GambleMode.PremiumOne;
			// This is read after the restore above, so a free draw still shows the table price,
			// not 0.
			int oneBillValue = isBuyedWithJewel ? m_premiumOnePriceValue : m_normalOnePriceValue;

			m_pageSoulGambleConfirm.Set(unitList[0], new EventDelegate.Callback(OnConfirmBuyRandomUnit), againDrawCallback, false, true,
			                            showDraw, isBuyedWithJewel, oneBillValue, rareUnitCount, true);
		}
		else if (unitList.Count == 10) {
			sgs_PanelManager.ShowScreen("Gamble10", "Gamble10", true, true);

			if (m_pageSoulGambleTenConfirm == null) {
				m_pageSoulGambleTenConfirm = Util.GetPanelComponent<PageSoulGambleTenConfirm>("Gamble10");
				if (m_pageSoulGambleTenConfirm == null) {
					Debug.Log("PageSoulGambleTenConfirm 컴포넌트를 찾을 수 없습니다.");
					return;
				}
			}

			// The callback stays null if the last recorded mode was a single draw.
			EventDelegate.Callback againDrawCallback = null;
			if (m_prevGambleMode == GambleMode.NormalTen) {
				againDrawCallback = new EventDelegate.Callback(OnClickNormalTen);
			}
			else if (m_prevGambleMode == GambleMode.PremiumTen) {
				againDrawCallback = new EventDelegate.Callback(OnClickPremiumTen);
			}

			bool isBuyedWithJewel = m_prevGambleMode == GambleMode.PremiumTen;
			int tenBillValue = isBuyedWithJewel ? m_premiumTenPriceValue : m_normalTenPriceValue;

			m_pageSoulGambleTenConfirm.Set(unitList, new EventDelegate.Callback(OnConfirmBuyRandomUnit),
			                               againDrawCallback, isBuyedWithJewel, tenBillValue);
		}
		else {
			Debug.Log("unitList.Count가 1이나 10이 아닙니다.");
		}
	}

	public void OnConfirmBuyRandomUnit()
	{
		sgs_PanelManager.ShowParentScreen();
	}

	public void BuyJewel()
	{
		sgs_PanelManager.HideScreen("UnitCreatedConfirm", "UnitCreatedConfirm");
		Util.OpenShopPage(SHOP_MENU.GEM);
	}

	public void BuyGold()
	{
		sgs_PanelManager.HideScreen("UnitCreatedConfirm", "UnitCreatedConfirm");
		Util.OpenShopPage(SHOP_MENU.GOLD);
	}

	/// <summary>
	/// Remaining time is the server value minus the time elapsed since the client stamp. Example:
	/// 300 s stamped at Time.time 100, now 160, gives 240 s and shows "04:00". With no coupons
	/// left, it restores the price and stops looping.
	/// </summary>
	private IEnumerator UpdateFreeCouponCount()
	{
		while (true) {
			if (App.Instance.m_userData.FreeCouponCount > 0) {
				float remainTime = App.Instance.m_userData.m_freeCouponServerRemainTime - (Time.time - App.Instance.m_userData.m_freeCouponClientCurrentTime);

				if (remainTime <= 0f) {
					m_normalOneFreeCoupon.text = string.Format(
						LocalizationManager.Instance.GetString("SYS_tarven_free_01"),
						App.Instance.m_userData.FreeCouponCount, 5);
					m_normalOnePriceValue = 0;
					// Zeroing this keeps every later tick in the free branch and makes
					// OnClickNormalOne send the free flag.
					App.Instance.m_userData.m_freeCouponServerRemainTime = 0f;
					m_normalOnePrice.text = LocalizationManager.Instance.GetString("SYS_tarven_free_03");
					m_normalOnePriceRed.SetActive(true);
				}
				else {
					// Minutes are not capped. Example: 125.7 s gives 2 and 5, shown as "02:05".
					int minute =(int)Math.Floor(remainTime / 60f);
					int sec = (int)Math.Floor(remainTime % 60f);
					m_normalOneFreeCoupon.text = LocalizationManager.Instance.GetString("UI_herosummon_timeleft_01") + " "
						+ minute.ToString("00") + ":" + sec.ToString("00");
					m_normalOnePriceValue = DB.GetInt(DF.TABLE.DB_shop_gamble, DF.DB_shop_gamble.price, NormalOneID);
					m_normalOnePrice.text = Util.GetNumberCommaString(m_normalOnePriceValue);
					m_normalOnePriceRed.SetActive(false);
				}
			}
			else {
				m_normalOneFreeCoupon.text = LocalizationManager.Instance.GetString("SYS_tarven_free_02");
				m_normalOnePriceValue = DB.GetInt(DF.TABLE.DB_shop_gamble, DF.DB_shop_gamble.price, NormalOneID);
				m_normalOnePrice.text = Util.GetNumberCommaString(m_normalOnePriceValue);
				m_normalOnePriceRed.SetActive(false);
				break;
			}

			yield return new WaitForSeconds(0.1f);
		}
	}

	/// <summary>
	/// This loop never exits on its own. When the timer runs out, it polls every 0.1 s until a
	/// premium coupon is held, then shows the free price. Otherwise it counts down as hh:mm:ss.
	/// </summary>
	private IEnumerator UpdatePremiumFreeCouponCount()
	{
		while (true) {
			// 큰 쿠폰 업데이트
			float remainTime = App.Instance.m_userData.m_freePremiunCouponServerRemainTime - (Time.time - App.Instance.m_userData.m_freePremiunCouponClientCurrentTime);

			if (remainTime <= 0f) {
				while (true) {
					if (App.Instance.m_userData.FreePremiumCountCouponCount > 0) {
						break;
					}

					yield return new WaitForSeconds(0.1f);
				}
					
				m_premiumOneFreeCoupon.text = string.Format(
					LocalizationManager.Instance.GetString("SYS_tarven_free_01"),
					App.Instance.m_userData.FreePremiumCountCouponCount, 1);
				m_premiumOnePriceValue = 0;
				// Zeroed so that later ticks go straight to the free branch and OnClickPremiumOne
				// sends the free flag.
				App.Instance.m_userData.m_freePremiunCouponServerRemainTime = 0f;
				m_premiumOnePrice.text = LocalizationManager.Instance.GetString("SYS_tarven_free_03");
				m_premiumOnePriceRed.SetActive(true);
			}
			else {
				// Example: 3725 s gives hour 1, minute floor(62.08 − 60) = 2 and sec 3725 − 3720 =
				// 5, shown as "01:02:05".
				int hour = (int)Math.Floor(remainTime / 3600f);
				int minute = (int)Math.Floor(remainTime / 60f - hour * 60);
				int sec = (int)Math.Floor(remainTime - (hour * 3600 + minute * 60));
				string timeText = " " + hour.ToString("00") + ":" + minute.ToString("00") + ":" + sec.ToString("00");
				m_premiumOneFreeCoupon.text = LocalizationManager.Instance.GetString("UI_herosummon_timeleft_01") + timeText;
				m_premiumOnePriceValue = DB.GetInt(DF.TABLE.DB_shop_gamble, DF.DB_shop_gamble.price, PremiumOneID);
				m_premiumOnePrice.text = Util.GetNumberCommaString(m_premiumOnePriceValue);
				m_premiumOnePriceRed.SetActive(false);
			}
			
			yield return new WaitForSeconds(0.1f);
		}
	}

}
