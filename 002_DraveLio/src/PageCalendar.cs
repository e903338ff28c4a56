/*
 * Drives the daily attendance calendar. OnShow requests attendance info, and SetCalendar rebuilds
 * all 28 day cells, today's normal and VIP reward panels, and the consecutive-attendance reward.
 * Four private fields hold the state: month, today's day number, whether the normal reward was
 * taken, and whether today is fully claimed. SetCalendar writes them. SetCalendarItem updates them
 * after a single reward. ClickCalendeItem and SetRewardButton read them, so SetCalendar must run
 * before the others. The static Instance gives outside code access to the single live page.
 */
using UnityEngine;

public class PageCalendar : UIBasePage
{
	/// <summary>
	/// Set in Awake and cleared in OnDestroy, so Instance is null once the page is destroyed.
	/// </summary>
	private static PageCalendar m_this;

	/// <summary>
	/// Number of calendar cells. An attendance day past this only offers the consecutive reward.
	/// </summary>
	private static int MAXDAY = 28;
	/// <summary>
	/// Cap on counted consecutive days for the payout: 14 days pays 10 * 1000 = 10000.
	/// </summary>
	private static int MAXCONTINUEDAY = 10;
	private static int m_consecutivelyMoney = 1000;

	//출석한 달
	private int m_attendanceMonth;
	//출석한 일
	private int m_attendanceDays;
	//일반 보상
	private bool m_rewardNomalCheck;
	//일반, VIP보상
	private bool m_rewardCheck;

	public GameObject m_gridCalendarPanel;

	//연속 보상
	public GameObject m_consecutivelyObject;
	public GameObject m_consecutivelyRewardOK;
	public UILabel m_consecutivelyDay;
	public UITexture m_consecutivelyRewardIcon;
	public UISprite m_consecutivelyRewardStar;
	public UILabel m_consecutivelyRewardCount;

	//오늘 보상
	public GameObject m_todayRewardOK;         //일반 수령 표시
	public UITexture m_todayRewardIcon;
	public UISprite m_todayRewardStar;
	public UILabel m_todayRewardCount;

	//오늘 VIP 보상
	public GameObject m_todayVipObject;         //VIP 보상이 있는 표시
	public UILabel m_vipLevel;
	public GameObject m_todayVipRewardOK;       //VIP 수령 표시
	public UILabel m_todayVipRewardTextOK;
	public UITexture m_todayVipRewardIcon;
	public UISprite m_todayVipRewardStar;
	public UILabel m_todayVipRewardCount;

	public UIButton m_rewardGet;

	public static PageCalendar Instance
	{
		get { return m_this; }
	}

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
		// The page keeps showing its last values until SetCalendar receives the new data.
		PacketManager.Instance.gameClient.RequestDailyAttendanceInfo();
    }
    public override void OnHide()
    {
        base.OnHide();
        PacketManager.Instance.gameClient.RequestLobbyRedDot();
    }

    public void OnClickItem()
	{

	}

	public void OnClickCalendeItem()
	{
		// The claim button always acts on today's cell, with no item id.
		ClickCalendeItem(m_attendanceDays);
	}

	/// <summary>
	/// Decides what a click on a cell does. If today is already fully claimed, clicking today shows
	/// the already-rewarded message. Clicking another day only opens an item explanation, and only
	/// when itemID is positive. Clicking today sends a claim request, first for the normal reward
	/// and then for the VIP reward once the VIP level is checked.
	/// </summary>
	public void ClickCalendeItem(int day, int itemID = 0)
	{
		//오늘 이미 보상을 받았다면 알람
		if (m_rewardCheck && day == m_attendanceDays)
		{
			PopupManager.Instance.InstSimpleMessagePopup("SYS_common_alreadyreward_01", true);
		}
		else
		{
			//다른 날짜 데이터 보기
			if (day != m_attendanceDays)
			{
				if (itemID > 0)
				{
					PopupManager.Instance.InstItemExplainPopup(itemID);
				}
				
			}
			else
			{
				//28일 보상 다 받았으면 알림
				if(day > MAXDAY && m_rewardCheck)
				{
					PopupManager.Instance.InstSimpleMessagePopup("SYS_common_alreadyreward_01", true);
					return;
				}

				//출석 보상 받을수 있으면 패킷 전송
				if (!m_rewardNomalCheck)
				{
					// The day is sent narrowed to short, which holds any value up to MAXDAY.
					PacketManager.Instance.gameClient.RequestDailyAttendanceReward((short)day);
				}
				else//VIP 보상 
				{
					// The normal reward is taken, so this claim is for the VIP reward. Its minimum
					// VIP grade comes from the row for this day.
					int viplevel = DB.GetInt(DF.TABLE.DB_daily_attendance, DF.DB_daily_attendance.vip_min_grade, day);
					if (App.Instance.m_userData.m_vipData.VipLevel < viplevel)
					{
						// If the user's level is too low, an OK/Cancel dialog is shown with BuyGem
						// as its callback, which opens the gem shop.
						Util.ShowOkCancelDialog("SYS_vip_needlevel_01", BuyGem, null);
					}
					else
					{
						PacketManager.Instance.gameClient.RequestDailyAttendanceReward((short)day);
					}
				}
			}
		}
	}

	public void BuyGem()
	{
		Util.OpenShopPage(SHOP_MENU.GEM);
	}

	//month : 출석 월 , attendanceDays : 출석 날, continueDays : 연속 출석
	public void SetCalendar(bool firstAttendToday, bool givenVipReward, int month, int attendanceDays, int continueDays)
	{
		//전 현재 출석월과 일
		m_attendanceMonth = month;
		m_attendanceDays = attendanceDays;
		// This starts false on every rebuild. It becomes true only when today is judged fully
		// claimed, further down or in the past-day-28 block.
		m_rewardCheck = false;
		//일반 보상을 받았다
		m_rewardNomalCheck = !firstAttendToday;
		// 연속 출석 보상
		m_consecutivelyRewardStar.gameObject.SetActive(false); //연속 출석은 별 표시 무
		// The label shows the real streak, but the payout uses the capped value. A streak of 4
		// pays 4000, and a streak of 15 shows 15 but pays 10000.
		m_consecutivelyDay.text = continueDays.ToString();
		continueDays = (continueDays > MAXCONTINUEDAY) ? MAXCONTINUEDAY : continueDays;
		m_consecutivelyRewardCount.text = Util.GetNumberCommaString((continueDays * m_consecutivelyMoney));

		//캘린더 보상
		GridManager gridManager = m_gridCalendarPanel.GetComponentInChildren<GridManager>();
		if (gridManager == null)
		{
			Debug.LogError("m_gridCalendarPanel::UpdateList() - gridManager가 null입니다");
			return;
		}
		gridManager.Clear(false);

		// Grid keys are the day numbers 1 to 28. SetCalendarItem later finds today's cell through
		// gridManager.Get using the same key.
		for (int day = 1; day <= MAXDAY; day++)
		{
			int checkDay = day;

			int itemIconIndex = DB.GetInt(DF.TABLE.DB_daily_attendance, DF.DB_daily_attendance.item_id, day);
			//아이템 아이덱스가 0이면 월 별로 주는 아이템이다.
			if (itemIconIndex == 0)
			{
				// An item id of 0 in the daily row means the reward is the fixed one for this
				// month, taken from the fix table keyed by month.
				itemIconIndex = DB.GetInt(DF.TABLE.DB_daily_attendance_fix, DF.DB_daily_attendance_fix.reward_hero_fix, month);
			}
			int itemCount = DB.GetInt(DF.TABLE.DB_daily_attendance, DF.DB_daily_attendance.item_count, day);
			int viplevel = DB.GetInt(DF.TABLE.DB_daily_attendance, DF.DB_daily_attendance.vip_min_grade, day);
			int vipBonus = DB.GetInt(DF.TABLE.DB_daily_attendance, DF.DB_daily_attendance.vip_bonus, day);

			bool check = false;

			//보이는 캘린더 날짜가 지난 출석한 날짜
			if (checkDay < attendanceDays)
			{
				// Days before today are drawn as already claimed.
				check = true;

			}
			else if (checkDay == attendanceDays)
			{
				
				//오늘의 보상 설정
				SetRewardTexture(itemIconIndex, itemCount, ref m_todayRewardIcon, ref m_todayRewardStar, ref m_todayRewardCount);
				// firstAttendToday true means the normal reward is still unclaimed, so the OK
				// markers for today and the streak stay hidden.
				if (firstAttendToday)
				{
					m_todayRewardOK.SetActive(false);
					m_consecutivelyRewardOK.SetActive(false);
				}
				else
				{
					m_todayRewardOK.SetActive(true);
					m_consecutivelyRewardOK.SetActive(true);
				}

				//오늘의 VIP 보상
				if (viplevel != 0)
				{
					// A non-zero vip_min_grade means this day has a VIP bonus. It is drawn with
					// the same item and count as the normal reward.
					m_todayVipObject.SetActive(true);
					SetRewardTexture(itemIconIndex, itemCount, ref m_todayVipRewardIcon, ref m_todayVipRewardStar, ref m_todayVipRewardCount);
					m_vipLevel.text = "VIP " + viplevel;
					// The overlay shows one of two messages: VIP reward taken, or user level below
					// the required grade. When neither applies, it is hidden so the reward can be
					// claimed.
					if (givenVipReward)
					{
						m_todayVipRewardOK.SetActive(true);
						m_todayVipRewardTextOK.text = LocalizationManager.Instance.GetString("SYS_achievement_message_01");
					}
					else if (App.Instance.m_userData.m_vipData.VipLevel < viplevel)
					{
						m_todayVipRewardOK.SetActive(true);
						m_todayVipRewardTextOK.text = LocalizationManager.Instance.GetString("SYS_achievement_message_02");
					}
					else
					{
						m_todayVipRewardOK.SetActive(false);
					}
				}
				else
				{
					//VIP보상이 없으면 VIP 아이콘과 보상 텍스처 없음
					m_todayVipObject.SetActive(false);
				}

				//오늘 보상을 받았다
				if (viplevel == 0)
				{
					//VIP 보상이 없으며 오늘 출석이면 받은걸로 간주
					if (firstAttendToday == false)
					{
						// With no VIP bonus, taking the normal reward completes the day. With a
						// VIP bonus, only the VIP reward does. Days after today keep check false.
						check = true;
						m_rewardCheck = true;
					}
				}
				else if (givenVipReward)
				{
					//VIP 보상이 있으며 VIP보상을 받았다면 보상을 받은걸로 간주
					check = true;
					m_rewardCheck = true;
				}
			}

			ItemCalender calenderItem = gridManager.Add(day).GetComponent<ItemCalender>();
			// !firstAttendToday is passed on as "normal reward taken".
			calenderItem.Set(checkDay,  itemIconIndex, itemCount, viplevel, vipBonus, !firstAttendToday, givenVipReward, attendanceDays, check);
			calenderItem.name = day.ToString();
		}

		UIScrollView sv = m_gridCalendarPanel.GetComponent<UIScrollView>();
		if (sv != null)
		{
			sv.ResetPosition();
		}
		// The cells were added in day order and Reposition lays them out after the last Add. The
		// scroll reset stops the view from keeping a previous offset.
		gridManager.Reposition();

		//만약 28일이 지났으면
		if (attendanceDays > MAXDAY)
		{
			//보상을 받지 않았다
			if (!firstAttendToday)
			{
				// Past day 28 the loop never reaches today, so only the streak reward counts. The
				// day is claimed once the attendance has been recorded, and today's reward widgets
				// are then hidden.
				m_rewardCheck = true;
				m_consecutivelyRewardOK.SetActive(true);
			}
			else
			{
				m_consecutivelyRewardOK.SetActive(false);
			}
			
			//보상 내용을 안보이게 한다
			m_todayRewardIcon.gameObject.SetActive(false);
			m_todayRewardStar.gameObject.SetActive(false);
			m_todayRewardCount.gameObject.SetActive(false);
			m_todayVipObject.SetActive(false);
		}

		// The button state is computed from the final flags set above.
		SetRewardButton();
	}

	public void SetCalendarItem(bool givenReward, bool givenVipReward, int attendanceDays)
	{
		//28일을 넘은 날이면 연속 출석만 보상을 준다
		if (attendanceDays > MAXDAY)
		{
			// Past day 28 the same mail dialog appears whether or not the reward was given. Only
			// the flags and the streak marker depend on givenReward.
			Util.ShowOkDialog("SYS_mailbox_send_01");
			if (!givenReward)//보상을 받지 않았다
			{
				m_consecutivelyRewardOK.SetActive(false);
				m_rewardCheck = false;
			}
			else
			{
				m_rewardCheck = true;
				m_consecutivelyRewardOK.SetActive(true);
			}
		}
		else
		{
			//캘린더
			GridManager gridManager = m_gridCalendarPanel.GetComponentInChildren<GridManager>();
			if (gridManager == null)
			{
				Debug.LogError("m_gridCalendarPanel::UpdateList() - gridManager가 null입니다");
				return;
			}

			// Later clicks treat the next claim on today as the VIP one once this is true.
			m_rewardNomalCheck = givenReward;

			int checkDay = attendanceDays;

			int day = attendanceDays;
			int itemIconIndex = DB.GetInt(DF.TABLE.DB_daily_attendance, DF.DB_daily_attendance.item_id, day);
			//아이템 아이덱스가 0이면 월 별로 주는 아이템이다.
			if (itemIconIndex == 0)
			{
				// Uses the month stored by SetCalendar, because this method gets no month
				// argument.
				itemIconIndex = DB.GetInt(DF.TABLE.DB_daily_attendance_fix, DF.DB_daily_attendance_fix.reward_hero_fix, m_attendanceMonth);
			}
			int itemCount = DB.GetInt(DF.TABLE.DB_daily_attendance, DF.DB_daily_attendance.item_count, day);
			int viplevel = DB.GetInt(DF.TABLE.DB_daily_attendance, DF.DB_daily_attendance.vip_min_grade, day);
			int vipBonus = DB.GetInt(DF.TABLE.DB_daily_attendance, DF.DB_daily_attendance.vip_bonus, day);
			string message = string.Empty;
			bool check = false;

			//보이는 캘린더 날짜가 지난 출석한 날짜
			if (checkDay < attendanceDays)
			{
				check = true;
			}
			else if (checkDay == attendanceDays)
			{
				//VIP 보상이 없으면 받은걸로 간주시킨다(일반 보상을 받았고 VIP보상이 없으면)
				if (viplevel == 0 && givenReward)
				{
					// Three outcomes: normal taken with no VIP bonus completes the day; normal
					// taken with a VIP bonus still pending only reports the mail; VIP taken
					// completes the day, and "(VIP)" is added to the message.
					check = true;
					m_rewardCheck = true;
					message = LocalizationManager.Instance.GetString("SYS_mailbox_send_01");

				}
				else if (viplevel != 0 && givenReward && !givenVipReward)
				{
					message = LocalizationManager.Instance.GetString("SYS_mailbox_send_01");
				}
				//VIP 보상을 받았으므로 모든 보상을 받은걸로 간주한다
				else if (viplevel != 0 && givenVipReward)
				{
					check = true;
					m_rewardCheck = true;
					message = LocalizationManager.Instance.GetString("SYS_mailbox_send_01") + "(VIP)";
				}
				 
			}

			if (!givenReward)
			{
				// When the reward was not given, today's marker keeps its current state and the
				// streak marker copies it. When it was given, both are shown.
				m_todayRewardOK.SetActive(m_todayRewardOK.activeSelf);
				m_consecutivelyRewardOK.SetActive(m_todayRewardOK.activeSelf);
			}
			else
			{
				m_todayRewardOK.SetActive(true);
				m_consecutivelyRewardOK.SetActive(true);
			}

			// The VIP panel logic repeats SetCalendar's, so the overlay text matches a full
			// rebuild.
			if (viplevel != 0)
			{
				m_todayVipObject.SetActive(true);
				if (givenVipReward)
				{
					m_todayVipRewardOK.SetActive(true);
					m_todayVipRewardTextOK.text = LocalizationManager.Instance.GetString("SYS_achievement_message_01");
				}
				else if (App.Instance.m_userData.m_vipData.VipLevel < viplevel)
				{
					m_todayVipRewardOK.SetActive(true);
					m_todayVipRewardTextOK.text = LocalizationManager.Instance.GetString("SYS_achievement_message_02");
				}
				else
				{
					m_todayVipRewardOK.SetActive(false);
				}
			}
			else
			{
				//VIP보상이 없으면 VIP 아이콘과 보상 텍스처 없음
				m_todayVipObject.SetActive(false);
			}

			Util.ShowOkDialog(message, null, false);

			// Only today's cell is refreshed, and it is found by the day-number key that
			// SetCalendar used in Add.
			ItemCalender calenderItem = gridManager.Get(attendanceDays).GetComponent<ItemCalender>();
			if (calenderItem != null)
			{
				calenderItem.Set(checkDay, itemIconIndex, itemCount, viplevel, vipBonus, givenReward, givenVipReward, attendanceDays, check);
			}
		}

		SetRewardButton();
	}

	public void SetRewardButton()
	{
		// The button is reset to enabled and white before each evaluation, so an earlier grey
		// state never carries over.
		m_rewardGet.enabled = true;
		m_rewardGet.defaultColor = Color.white;

		//오늘 보상을 받았으면 버튼 비활성화
		if (m_rewardCheck)
		{
			// Today fully claimed: no further claims are possible.
			m_rewardGet.enabled = false;
			m_rewardGet.defaultColor = Color.grey;
		}
		//오늘의 일반 보상이면 VIP 레벨을 확인해서 못받으면 버튼 비활성화
		else if (m_rewardNomalCheck)
		{
			//vip보상 레벨 받아오기
			int viplevel = DB.GetInt(DF.TABLE.DB_daily_attendance, DF.DB_daily_attendance.vip_min_grade, m_attendanceDays);
			//만약 vip 보상을 받을 수 없을 경우
			if (App.Instance.m_userData.m_vipData.VipLevel < viplevel)
			{
				// Only the VIP reward is left. It is blocked when the user's level is below that
				// day's grade: grade 3 with user level 2 disables it. A day with grade 0 never
				// blocks here.
				m_rewardGet.enabled = false;
				m_rewardGet.defaultColor = Color.grey;
			}
		}

	}

	public void SetRewardTexture(int itemIconIndex, int iRewardCount, ref UITexture rewardIcon, ref UISprite rewardStar, ref UILabel rewardCount)
	{
		// The count shows with an "x" prefix and formatting, so 1500 becomes "x" followed by the
		// formatted 1500.
		rewardCount.text = "x" + Util.GetNumberCommaString(iRewardCount);

		// The icon is turned back on here because the past-day-28 path in SetCalendar hides it.
		rewardIcon.gameObject.SetActive(true);

		ITEM_INFO_TYPE itemType = Util.GetEnumType<ITEM_INFO_TYPE>(DB.GetString(DF.TABLE.DB_item_info, DF.DB_item_info.item_type, itemIconIndex));

		if (itemType == ITEM_INFO_TYPE.EQUIPMENT)
		{
			// For equipment, the item's content column is an equipment index. It supplies the icon
			// and, through the rating, the star sprite.
			int equipmentIndex = DB.GetInt(DF.TABLE.DB_item_info, DF.DB_item_info.content, itemIconIndex);
			rewardIcon.mainTexture = Util.LoadEquipmentIcon(equipmentIndex);
			int equipmentRarity = DB.GetInt(DF.TABLE.DB_equipment, DF.DB_equipment.rating, equipmentIndex);
			rewardStar.spriteName = Util.GetIconStarSpriteName(equipmentRarity);
		}
		else if (itemType == ITEM_INFO_TYPE.SOUL)
		{
			int soulIndex = DB.GetInt(DF.TABLE.DB_item_info, DF.DB_item_info.content, itemIconIndex);
			rewardIcon.mainTexture = Util.LoadUnitIcon(CardData.GetBaseIndex(soulIndex) + 1);
			// For souls, the star grade is the last decimal digit of the content index: 1234 gives
			// grade 4. The icon comes from the card base index plus 1.
			int unitGrade = soulIndex % 10;
			rewardStar.spriteName = Util.GetIconStarSpriteName(unitGrade);
		}
		else if (itemType == ITEM_INFO_TYPE.TOWER)
		{
			int towerIndex = DB.GetInt(DF.TABLE.DB_item_info, DF.DB_item_info.content, itemIconIndex);
			rewardIcon.mainTexture = Util.LoadTowerIcon(CardData.GetBaseIndex(towerIndex) + 1);
			// Towers and every other item type show no star.
			rewardStar.gameObject.SetActive(false);
		}
		else
		{
			rewardIcon.mainTexture = Util.LoadItemInfoIcon(itemIconIndex);
			rewardStar.gameObject.SetActive(false);
		}
	}
}
