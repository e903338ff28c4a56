/*
 * Drives a tabbed reward-event page in which each menu button shows one content panel, filled from
 * database tables or from event state held by GameEvent. OnShow stamps today's date and shows or
 * hides the menu buttons for the current user and event state. It then sets the "new" badges and
 * opens a default tab. Every OnClickShow method first calls HideAll, so only one panel is active
 * at a time. Refresh relies on that single active panel to decide which list to rebuild. Each
 * panel list is rebuilt the same way: clear the grid, add one item per row, then reposition.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using UnityEngine;

public class PageEventRewardAll : UIBasePage
{
	/// <summary>
	/// Set in Awake and cleared in OnDestroy, so Instance is null whenever no page object is alive.
	/// </summary>
	static	PageEventRewardAll	m_this = null;
	public static PageEventRewardAll Instance { get { return m_this; } }


	public UILabel m_lblTodayDate = null;


	public UIButton m_btnNewbie				= null;
	public UIButton m_btnComeback			= null;
	public UIButton m_btnDailyStamina		= null;
	public UIButton m_btnGoldenTime			= null;
	public UIButton m_btnPayback			= null;
	public UIButton m_btnCoupon				= null;


	public GameObject	m_objDailyStaminaMenuNew	= null;		// 일일 기력보급소
	public GameObject	m_objVIPDailyMenuNew		= null;		// 일일 VIP혜택
	public GameObject	m_objUserLevelMenuNew		= null;		// 계급 달성 보상
	public GameObject	m_objNewbieMenuNew			= null;		// 뉴비 지원
	public GameObject	m_objComebackMenuNew		= null;		// 돌아온 마법사
	public GameObject	m_objGoldenTimeMenuNew		= null;		// 골든타임 이벤트
	public GameObject	m_objPaybackMenuNew			= null;		// 재획 이벤트
	public GameObject	m_objVipLevelMenuNew		= null;		// VIP레벨 달성 보상
	public GameObject	m_objVipShopMenuNew			= null;		// VIP 쇼핑관 할인
	public GridManager	m_gridMenu		= null;

	public GridManager	m_gridDailyStamina	= null;
	public GridManager	m_gridVIPDaily		= null;
	public GridManager	m_gridUserLevel		= null;
	public GridManager	m_gridGoldenTime	= null;
	public GridManager	m_gridNewbie		= null;
	public GridManager	m_gridComeback		= null;
	public GridManager	m_gridPayback		= null;
	public GridManager	m_gridVIPLevel		= null;
	public GridManager	m_gridVIPShop		= null;

	public GameObject	m_objDailyStamina	= null;
	public GameObject	m_objVIPDaily		= null;
	public GameObject	m_objUserLevel		= null;
	public GameObject	m_objGoldenTime		= null;
	public GameObject	m_objNewbie			= null;
	public GameObject	m_objComeback		= null;
	public GameObject	m_objPayback		= null;
	public GameObject	m_objVIPLevel		= null;
	public GameObject	m_objVIPShop		= null;

	public UILabel	m_lblUserLevelDescription	= null;

	public UIToggle[]	m_rbGoldenTimeDays			= null;
	public UILabel		m_lblGoldenTimeDescription	= null;
	public UILabel		m_lblGoldenTimeSelectedDate	= null;
	public UILabel		m_lblGoldenTimeCurrentTime	= null;
	/// <summary>
	/// Zero-based golden-time day tab, set by OnClickShowGoldenTime or by OnClickDay1 to
	/// OnClickDay7, and read by RefreshGoldenTime to pick that day's slice of rewards.
	/// </summary>
	int					m_selectedDayIndex			= 0;

	public UILabel		m_lblNewRemainTimeDay		= null;
	public UILabel		m_lblReturnRemainTimeDay	= null;

	public UILabel		m_lblPaybackDescription			= null;
	public UILabel		m_lblPaybackEventEndDateTime	= null;
	public UILabel		m_lblPaybackRewardEndDateTime	= null;

	public UILabel		m_lblVIPLevelDescription	= null;

	void Awake()
	{
		m_this = this;
	}


	void OnDestroy()
	{
		m_this = null;
	}


	public override void OnShow()
	{
		base.OnShow();
		

		m_lblTodayDate.text = DateTime.Now.ToString("yyyy-MM-dd");


		// Buttons are shown or hidden before the default tab is picked, because the choice below
		// tests the buttons' activeSelf.
		CheckEventValidation();
		CheckEventNew();


		// Default tab priority is Newbie, then Comeback, then Daily Stamina. The matching toggle
		// is set so the highlighted menu entry agrees with the panel that opens.
		if( m_btnNewbie.gameObject.activeSelf == true )
		{
			var uiToggle = m_btnNewbie.GetComponent<UIToggle>();
			if( uiToggle != null ) uiToggle.value = true;
			OnClickShowNewbie();
		}
		else if( m_btnComeback.gameObject.activeSelf == true )
		{
			var uiToggle = m_btnComeback.GetComponent<UIToggle>();
			if( uiToggle != null ) uiToggle.value = true;
			OnClickShowComeback();
		}
		else
		{
			var uiToggle = m_btnDailyStamina.GetComponent<UIToggle>();
			if( uiToggle != null ) uiToggle.value = true;
			OnClickShowDailyStamina();
		}
	}

	public override void OnHide ()
	{
		base.OnHide ();
		
		// Leaving the page asks the server for the lobby red-dot state, since rewards taken here
		// can change it.
		PacketManager.Instance.gameClient.RequestLobbyRedDot();
	}


	void CheckEventValidation()
	{
		// The newbie and comeback buttons depend only on the logged-in user type, so at most one
		// of the two can be visible.
		m_btnNewbie.gameObject.SetActive( App.Instance.m_userData.m_userType == LoginUserType.Newbi ? true : false );
		m_btnComeback.gameObject.SetActive( App.Instance.m_userData.m_userType == LoginUserType.Comeback ? true : false );
		
		m_btnGoldenTime.gameObject.SetActive( GameEvent.Instance.IsExpansionEventValid(ExpansionEventType.GoldenTime) );
		m_btnPayback.gameObject.SetActive( GameEvent.Instance.IsExpansionEventValid(ExpansionEventType.PayBack) );

		// The coupon button is hidden only on iPhone. OnClickShowCouponView likewise opens the
		// coupon view only on Android.
		if( Application.platform == RuntimePlatform.IPhonePlayer ) m_btnCoupon.gameObject.SetActive( false );


		// The grid is repositioned after buttons are toggled, so the visible menu entries close up
		// without gaps.
		m_gridMenu.Reposition();
	}

	void CheckEventNew()
	{
		m_objDailyStaminaMenuNew.SetActive(	GameEvent.Instance.CheckRewardDailyStaminaEvent() );
		m_objUserLevelMenuNew.SetActive(	GameEvent.Instance.CheckRewardUserLevelEvent() );
		m_objNewbieMenuNew.SetActive(		GameEvent.Instance.CheckNewbieOrComebackEvent() );
		// Both the newbie and the comeback badge use the same check. The user type decides which
		// of their buttons is visible.
		m_objComebackMenuNew.SetActive(		GameEvent.Instance.CheckNewbieOrComebackEvent() );
		m_objGoldenTimeMenuNew.SetActive(	GameEvent.Instance.CheckGoldenTimeEvent() );
		m_objPaybackMenuNew.SetActive(		GameEvent.Instance.CheckPaybackEvent() );
		m_objVipLevelMenuNew.SetActive(		GameEvent.Instance.CheckRewardVIPLevelEvent() );
		m_objVIPDailyMenuNew.SetActive(		GameEvent.Instance.CheckVipDaily() );
		// The VIP daily badge falls back to the free key check, then to the free sword check. Each
		// fallback runs only while the badge is still off and that VIP service is open. It lights
		// when that daily event's accept is 0.
		if(!m_objVIPDailyMenuNew.activeSelf && Util.IsOpenVIPContents(DF.DB_VIP_Service.free_key) )
			m_objVIPDailyMenuNew.SetActive( GameEvent.Instance.GetLevelArrivalEvent(ExpansionEventType.KeyCountDaily).accept == 0 );
		if(!m_objVIPDailyMenuNew.activeSelf && Util.IsOpenVIPContents(DF.DB_VIP_Service.free_sword) )
			m_objVIPDailyMenuNew.SetActive( GameEvent.Instance.GetLevelArrivalEvent(ExpansionEventType.SwordCountDaily).accept == 0 );
	}


	void HideAll()
	{
		// Stops the clock coroutine by name, so that leaving the golden-time panel ends the
		// once-per-second label update.
		StopCoroutine("UpdateGoldenTimeCurrentTime");


		m_objDailyStamina.SetActive(false);
		m_objUserLevel.SetActive(false);
		m_objGoldenTime.SetActive(false);
		m_objNewbie.SetActive(false);
		m_objComeback.SetActive(false);
		m_objPayback.SetActive(false);
		m_objVIPLevel.SetActive(false);
		m_objVIPShop.SetActive(false);
		m_objVIPDaily.SetActive( false );
	}


	public void OnClickShowDailyStamina()
	{
		HideAll();
		m_objDailyStamina.SetActive(true);
		RefreshDailyStamina();
	}

	public void OnClickShowUserLevel()
	{
		HideAll();
		m_objUserLevel.SetActive(true);
		RefreshUserLevel();
	}


	public void OnClickShowGoldenTime()
	{
		HideAll();
		m_objGoldenTime.SetActive(true);

		StartCoroutine("UpdateGoldenTimeCurrentTime");


		// Days since the golden-time event began become the day tab. For example, 2.5 elapsed days
		// truncate to index 2, the third tab. At 7 or more days no tab is chosen and the previous
		// index and list stay.
		TimeSpan ts = (DateTime.Now - GameEvent.Instance.GetExpansionEvent(ExpansionEventType.GoldenTime).beginTime);
		if( ts.TotalDays < 7 )
		{
			// Show Today Tap
			m_selectedDayIndex = (int)ts.TotalDays;
			m_rbGoldenTimeDays[m_selectedDayIndex].value = true;
			RefreshGoldenTime ();
		}
	}

	public void OnClickShowNewbie()
	{
		HideAll();
		m_objNewbie.SetActive(true);
		// The grid is emptied and the server is asked for newbie info. The list is only drawn when
		// RefreshNewbie runs, for example through Refresh while this panel is active.
		m_gridNewbie.Clear(false);
		if( App.Instance.m_userData.m_userType == LoginUserType.Newbi )
			PacketManager.Instance.gameClient.RequestNewbieInfo();
	}

	public void OnClickShowComeback()
	{
		HideAll();
		m_objComeback.SetActive(true);
		m_gridComeback.Clear(false);
		if( App.Instance.m_userData.m_userType == LoginUserType.Comeback )
			PacketManager.Instance.gameClient.RequestComebackInfo();
	}

	public void OnClickShowPayback()
	{
		HideAll();
		m_objPayback.SetActive(true);
		RefreshPayback();
	}

	public void OnClickShowVIPLevel()
	{
		HideAll();
		m_objVIPLevel.SetActive(true);
		RefreshVIPLevel();
	}

	public void OnClickShowVIPShop()
	{
		HideAll();
		m_objVIPShop.SetActive(true);
		RefreshVIPShop();
	}

	public void OnClickShowVIPDaily()
	{
		HideAll();
		m_objVIPDaily.SetActive(true);
		RefreshVIPDaily();
	}
	
	public void OnClickShowCouponView()
	{
		HideAll();

		if( Application.platform == RuntimePlatform.Android )
		{
			NMUiView.ShowCouponView(
				new NMUiView.ShowViewDelegate( OnShowCouponView )
			);
		}
	}
	
	void OnShowCouponView( NMUiViewState state )
	{
		Debug.Log ( string.Format("CouponView : {0}", state.ToString()) );
		// Only the REWARDED state leads to a coupon verify request. Other states are only logged.
		if( state == NMUiViewState.REWARDED )
		{
			Billing.Instance.RequestCouponVerify();
		}
	}

	public void OnClickMenuUp()
	{
		var scrollView = NGUITools.FindInParents<UIScrollView>(m_gridMenu.gameObject);
		if (scrollView != null)
		{
			// Moves the menu scroll view by one grid cell height. A negative y is used for up and
			// a positive y for down. The move is then clamped to the content bounds, instantly
			// when the drag effect is None.
			scrollView.Press(true);
			scrollView.MoveRelative(new Vector3(0, -m_gridMenu.CellHeight, 0f));
			scrollView.RestrictWithinBounds(scrollView.dragEffect == UIScrollView.DragEffect.None);
		}
	}

	public void OnClickMenuDown()
	{
		var scrollView = NGUITools.FindInParents<UIScrollView>(m_gridMenu.gameObject);
		if (scrollView != null)
		{
			scrollView.Press(true);
			scrollView.MoveRelative(new Vector3(0, m_gridMenu.CellHeight, 0f));
			scrollView.RestrictWithinBounds(scrollView.dragEffect == UIScrollView.DragEffect.None);
		}
	}

	public void OnClickClose()
	{
		sgs_PanelManager.ShowParentScreen();
	}


	/// <summary>
	/// Updates the badges, then rebuilds only the panel that is currently active. HideAll
	/// guarantees there is at most one.
	/// </summary>
	public void Refresh()
	{
		CheckEventNew();

		// 활성화된 화면 갱신
		if( m_objDailyStamina.activeSelf ){ RefreshDailyStamina(); }
		else if( m_objUserLevel.activeSelf ){ RefreshUserLevel(); }
		else if( m_objGoldenTime.activeSelf ){ RefreshGoldenTime(); }
		else if( m_objNewbie.activeSelf ){ RefreshNewbie(); }
		else if( m_objComeback.activeSelf ){ RefreshComeback(); }
		else if( m_objPayback.activeSelf ){ RefreshPayback(); }
		else if( m_objVIPLevel.activeSelf ){ RefreshVIPLevel(); }
		else if( m_objVIPShop.activeSelf ){ RefreshVIPShop(); }
		else if( m_objVIPDaily.activeSelf ){ RefreshVIPDaily(); }
	}


	void RefreshVIPService()
	{
	}


	void RefreshDailyStamina()
	{
		m_gridDailyStamina.Clear(false);
		// Table rows are copied to a list and sorted by ascending key, so the items follow key
		// order. Each item is named by its position.
		List<KeyValuePair<int, object>> list = DB.GetTable(DF.TABLE.DB_daily_Stamina).ToList();
		list.Sort( (cmp1, cmp2) => cmp1.Key.CompareTo(cmp2.Key) );


		int count = list.Count;
		for( int i=0; i<count; ++i )
		{
			var eventReward = m_gridDailyStamina.Add(i).GetComponent<ItemEventRewardStamina>();
			eventReward.Set( list[i].Key );
			eventReward.name = i.ToString();
		}


		m_gridDailyStamina.Reposition();		
	}

	void RefreshUserLevel()
	{
		m_lblUserLevelDescription.text = LocalizationManager.Instance.GetString("UI_event_desc_01");

		m_gridUserLevel.Clear(false);
		List<KeyValuePair<int, object>> list = DB.GetTable(DF.TABLE.DB_level_event).ToList();
		list.Sort( (cmp1, cmp2) => cmp1.Key.CompareTo(cmp2.Key) );


		int count = list.Count;
		for( int i=0; i<count; ++i )
		{
			ItemEventRewardUserLevel eventReward = m_gridUserLevel.Add(i).GetComponent<ItemEventRewardUserLevel>();
			eventReward.Set( list[i].Key );
			eventReward.name = i.ToString();
		}


		m_gridUserLevel.Reposition();
	}


	IEnumerator UpdateGoldenTimeCurrentTime()
	{
		m_lblGoldenTimeCurrentTime.text = DateTime.Now.ToString("HH:mm:ss");
		yield return new WaitForSeconds(1.0f);
		// The coroutine restarts itself by name after each one-second wait. This keeps it
		// stoppable by the StopCoroutine string call in HideAll.
		StartCoroutine("UpdateGoldenTimeCurrentTime");
	}

	void RefreshGoldenTime()
	{
		// m_selectedDayIndex 를 이용해 데이터 갯수에 맞게 보여준다.
		CommonExpansionEventData expansionEvent = GameEvent.Instance.GetExpansionEvent(ExpansionEventType.GoldenTime);
		// The shown date is the event start plus the selected day index. For example, index 3
		// shows the date three days after the start.
		m_lblGoldenTimeSelectedDate.text = expansionEvent.beginTime.AddDays(m_selectedDayIndex).ToString("yyyy-MM-dd");

		m_gridGoldenTime.Clear(false);

		// Rewards count as today's only when the whole days elapsed since the start equal the
		// selected tab. Other tabs are passed false.
		var isToday = ((int)(DateTime.Now - expansionEvent.beginTime).TotalDays == m_selectedDayIndex) ? true : false;

		// Each day owns a fixed block of itemList. For example, with three rewards per day, day
		// index 2 shows quests 6, 7 and 8. The loop stops early if the list is shorter.
		var beginIndex = m_selectedDayIndex * GameEvent.GoldenTimeRewardCountPerDay;
		var itemList = expansionEvent.itemList;
		for( int i = 0; i < GameEvent.GoldenTimeRewardCountPerDay; ++i )
		{
			var questIndex = beginIndex + i;
			if( questIndex >= itemList.Count ) break;


			var ie = m_gridGoldenTime.Add(i).GetComponent<ItemEventRewardGoldenTime>();
			// The item receives its absolute quest index, while the grid slot and name use the
			// day-local position i.
			ie.Set( questIndex, itemList[questIndex], isToday );
			ie.name = i.ToString();
		}


		m_gridGoldenTime.Reposition();
	}

	public void OnClickDay1() { m_selectedDayIndex = 0; RefreshGoldenTime(); }
	public void OnClickDay2() { m_selectedDayIndex = 1; RefreshGoldenTime(); }
	public void OnClickDay3() { m_selectedDayIndex = 2; RefreshGoldenTime(); }
	public void OnClickDay4() { m_selectedDayIndex = 3; RefreshGoldenTime(); }
	public void OnClickDay5() { m_selectedDayIndex = 4; RefreshGoldenTime(); }
	public void OnClickDay6() { m_selectedDayIndex = 5; RefreshGoldenTime(); }
	public void OnClickDay7() { m_selectedDayIndex = 6; RefreshGoldenTime(); }

	void RefreshNewbie()
	{
		m_gridNewbie.Clear(false);

		DateTime today = DateTime.Today;
		// The end date is 14 days minus the progress day, counted from today. For example,
		// progress day 4 gives a date 10 days ahead. Only its month and day are put into the
		// localized text.
		DateTime endDateTime = today.AddDays(14-GameEvent.Instance.NewbieComebackProgressDay);
		m_lblNewRemainTimeDay.text = string.Format( LocalizationManager.Instance.GetString("SYS_calendarndar_new_duration_01"), endDateTime.Month, endDateTime.Day );

		var missionList = GameEvent.Instance.NewbieComebackMissionList;
		// A null or empty mission list leaves the grid empty, but the remaining-time label is
		// still set.
		if( missionList != null && 0 < missionList.Count )
		{
			int count = missionList.Count;
			for( int i=0; i<count; ++i )
			{
				var mission = missionList[i];
				var ie = m_gridNewbie.Add(i).GetComponent<ItemEventRewardNewbie>();
				ie.Set(i, mission);
				ie.name = i.ToString();
			}
		}

		m_gridNewbie.Reposition();
	}

	void RefreshComeback()
	{
		m_gridComeback.Clear(false);

		DateTime today = DateTime.Today;
		// Uses the same 14-day window and the same shared mission list as RefreshNewbie. Only the
		// label text and the item type differ.
		DateTime endDateTime = today.AddDays(14-GameEvent.Instance.NewbieComebackProgressDay);
		m_lblReturnRemainTimeDay.text = string.Format( LocalizationManager.Instance.GetString("SYS_calendarndar_return_duration_01"), endDateTime.Month, endDateTime.Day );

		var missionList = GameEvent.Instance.NewbieComebackMissionList;
		if( missionList != null && 0 < missionList.Count )
		{
			int count = missionList.Count;
			for( int i=0; i<count; ++i )
			{
				var mission = missionList[i];
				var ie = m_gridComeback.Add(i).GetComponent<ItemEventRewardComeback>();
				ie.Set(i, mission);
				ie.name = i.ToString();
			}
		}

		m_gridComeback.Reposition();
	}

	void RefreshPayback()
	{
		CommonExpansionEventData expansionEvent = GameEvent.Instance.GetExpansionEvent(ExpansionEventType.PayBack);


		// The payback period is shown as the event start plus seven days, and both end labels get
		// that same value.
		string endDateTimeStr = expansionEvent.beginTime.AddDays(7).ToString("yyyy-MM-dd HH:mm:ss");
		m_lblPaybackEventEndDateTime.text = endDateTimeStr;
		m_lblPaybackRewardEndDateTime.text = endDateTimeStr;


		m_gridPayback.Clear(false);

		var itemList = expansionEvent.itemList;
		int count = itemList.Count;
		for( int i=0; i<count; ++i )
		{
			var questIndex = i;

			var ie = m_gridPayback.Add(i).GetComponent<ItemEventRewardPayback>();
			ie.Set( questIndex, itemList[questIndex] );
			ie.name = i.ToString();
		}

		m_gridPayback.Reposition();
	}

	void RefreshVIPLevel()
	{
		m_lblVIPLevelDescription.text = LocalizationManager.Instance.GetString("SYS_event_viplevel_01");

		m_gridVIPLevel.Clear(false);
		List<KeyValuePair<int, object>> list = DB.GetTable(DF.TABLE.DB_level_vipevent).ToList();
		list.Sort( (cmp1, cmp2) => cmp1.Key.CompareTo(cmp2.Key) );


		int count = list.Count;
		for( int i=0; i<count; ++i )
		{
			var eventReward = m_gridVIPLevel.Add(i).GetComponent<ItemEventRewardVIPLevel>();
			eventReward.Set( list[i].Key );
			eventReward.name = i.ToString();
		}

		m_gridVIPLevel.Reposition();
	}

	void RefreshVIPShop()
	{
		m_gridVIPShop.Clear(false);
		List<KeyValuePair<int, object>> list = DB.GetTable(DF.TABLE.DB_VIP_discount).ToList();
		list.Sort( (cmp1, cmp2) => cmp1.Key.CompareTo(cmp2.Key) );


		int count = list.Count;
		for( int i=0; i<count; ++i )
		{
			var eventReward = m_gridVIPShop.Add(i).GetComponent<ItemEventRewardVIPShop>();
			eventReward.Set( list[i].Key );
			eventReward.name = i.ToString();
		}

		m_gridVIPShop.Reposition();
	}

	void RefreshVIPDaily()
	{
		m_gridVIPDaily.Clear(false);

		// Fixed VIP daily types come first. The optional key and sword entries are then added
		// while count keeps growing. For example, with 3 fixed types and both services open, the
		// key entry gets index 3 and the sword entry gets index 4.
		int count = GameEvent.VIPDailyEventTypes.Length;
		for( int i=0; i<count; ++i )
		{
			var eventReward = m_gridVIPDaily.Add(i).GetComponent<ItemEventRewardVIPDaily>();
			eventReward.Set( GameEvent.VIPDailyEventTypes[ i ] );
			eventReward.name = i.ToString();
		}
		if(Util.IsOpenVIPContents(DF.DB_VIP_Service.free_key)) {
			var eventReward = m_gridVIPDaily.Add(count).GetComponent<ItemEventRewardVIPDaily>();
			eventReward.Set( ExpansionEventType.KeyCountDaily );
			eventReward.name = count.ToString();
			++count;
		}
		if(Util.IsOpenVIPContents(DF.DB_VIP_Service.free_sword)) {
			var eventReward = m_gridVIPDaily.Add(count).GetComponent<ItemEventRewardVIPDaily>();
			eventReward.Set( ExpansionEventType.SwordCountDaily );
			eventReward.name = count.ToString();
			++count;
		}

		m_gridVIPDaily.Reposition();
	}
}
