/*
 * Fills a guild panel from a GuildInfo and routes its buttons to server requests, popups or other
 * pages. SetGuildInfo is the entry point. It stores the guild in m_guildInfo, fills the labels and
 * emblem textures, then calls UpdateGuildExp, UpdateGuildMoney and UpdateInfoViewButtonState,
 * which rely on that stored guild. Which buttons show depends on isPreview and on the viewer's own
 * membership in App.Instance.m_ownGuildMemberInfo, and the click handlers re-check that membership
 * before acting. Clicks that need confirmation open an OK/Cancel dialog whose OK callback is the
 * matching Request method that sends the packet.
 */
using UnityEngine;

public class GuildInfoView : MonoBehaviour
{
	/// <summary>
	/// The guild last passed to SetGuildInfo. The button state, the exp update, the join request
	/// and the donation and cheer-up checks all read it, so SetGuildInfo must run before any of
	/// them.
	/// </summary>
	public GuildInfo m_guildInfo;
	public UITexture m_markBackground = null;
	public UITexture m_markPattern = null;
	public UILabel m_guildName = null;
	public UILabel m_guildMasterName = null;
	public UILabel m_curMemberCount = null;
	public UILabel m_maxMemberCount = null;
	public UILabel m_guildLevel = null;
	public UILabel m_guildExp = null;
	public UILabel m_guildMoney = null;
	public UILabel m_guildDescription = null;
	public UILabel m_guildNotice = null;
	public UILabel m_guildApprovalType = null;
	public UILabel m_guildApprovalLevel = null;

	public UIButton m_exit = null;

	// 미리보기 버튼들
	public GameObject m_notJoinButtons;
	public UIButton m_guildJoin = null;
	public UIButton m_guildJoinCancel = null;

	// 이벤트 버튼들
	public GameObject m_joinButtons;
	public UIButton m_donation = null;
	public UIButton m_cheerUp = null;
	public UIButton m_cheerUpReset = null;
	public UIButton m_guildOut = null;
	public UIButton m_guildPet = null;
	public UIButton m_guildManage = null;
	public UIButton m_guildDisband = null;
	public UIButton m_guildWar = null;
	public UIButton m_attendanceButton = null;

	public void SetGuildInfo(GuildInfo guildInfo, bool isPreview)
	{
		// Stored first because UpdateGuildExp and UpdateInfoViewButtonState below read
		// m_guildInfo.
		m_guildInfo = guildInfo;

		int backgroundIndex = 0;
		int patternIndex = 0;
		// Splits the single emblem index into the background and pattern indices that pick the two
		// layered textures.
		Util.GetResultGuildMarkIndex(guildInfo.emblemIdx, out backgroundIndex, out patternIndex);

		m_markBackground.mainTexture = Util.LoadNonUnitIcon("Guildmark", Util.GetMarkBackgroundFileName(backgroundIndex));
		m_markPattern.mainTexture = Util.LoadNonUnitIcon("Guildmark", Util.GetMarkPatternFileName(patternIndex));

		m_guildName.text = guildInfo.guildName;
		m_guildMasterName.text = guildInfo.guildMasterName;
		m_curMemberCount.text = guildInfo.memberCount.ToString();
		// The member cap is fixed at 30 here. GuildMemberListView shows the same 30, and the
		// cheer-up cost bands in this class also end at 30 members.
		m_maxMemberCount.text = 30.ToString();
		m_guildLevel.text = "Lv " + Util.CalculateGuildLevel(guildInfo.exp);
		m_guildDescription.text = guildInfo.description;
		m_guildNotice.text = guildInfo.noticeMessage;

		UpdateGuildExp(guildInfo.exp);
		// In preview the passed guild's money is shown. Otherwise UpdateGuildMoney ignores it and
		// shows the viewer's own guild money.
		UpdateGuildMoney(guildInfo.guildMoney, isPreview);

		// 길드 조건
		string approvalText = null;
		// An approval type other than Free or Request leaves approvalText null, so the label gets
		// null text.
		if (guildInfo.joiningApprovalType == GuildJoiningApprovalType.Free)
		{
			approvalText = LocalizationManager.Instance.GetString("SYS_guild_apply_02"); // 부분 승인
		}
		else if (guildInfo.joiningApprovalType == GuildJoiningApprovalType.Request)
		{
			approvalText = LocalizationManager.Instance.GetString("SYS_guild_apply_03"); // 승인
		}

		m_guildApprovalType.text = approvalText;

		// 가입 레벨
		if (guildInfo.joiningLevelCondition == 0)
			m_guildApprovalLevel.text = LocalizationManager.Instance.GetString("SYS_guild_rule_12"); // 전 체
		else
			m_guildApprovalLevel.text = "Lv." + guildInfo.joiningLevelCondition;

		// 출석 버튼 활성 여부
		if (App.Instance.m_ownGuildMemberInfo.userGrade == GuildMemberGrade.None ||
			App.Instance.m_ownGuildMemberInfo.userGrade == GuildMemberGrade.Applicant)
		{
			// Driven by the viewer's own grade in App.Instance, not by the guild being shown. The
			// button is hidden for None and Applicant and shown for any other grade.
			m_attendanceButton.gameObject.SetActive(false);
		}
		else
		{
			m_attendanceButton.gameObject.SetActive(true);
		}

		// Runs last so that visibility reflects both isPreview and the viewer's grade.
		UpdateInfoViewButtonState(isPreview);
	}

	/// <summary>
	/// 버튼 상태 업데이트
	/// </summary>
	/// <param name="isPreview"></param>
	public void UpdateInfoViewButtonState(bool isPreview)
	{
		m_exit.gameObject.SetActive(isPreview);

		// Preview shows only the join/cancel pair and hides the member button group. The
		// non-preview branch does the reverse.
		if(isPreview)
		{
			m_notJoinButtons.SetActive(true);
			m_joinButtons.SetActive(false);

			// 가입신청을 보낸 경우
			if (App.Instance.m_ownGuildMemberInfo.guildUUID == m_guildInfo.guildUUID &&
				App.Instance.m_ownGuildMemberInfo.userGrade == GuildMemberGrade.Applicant)
			{
				// The viewer has a pending application to exactly this guild, so only cancel is
				// offered. For any other guild join is shown, and OnClickGuildJoin refuses it if
				// the viewer already has a guild.
				m_guildJoin.gameObject.SetActive(false);
				m_guildJoinCancel.gameObject.SetActive(true);
			}
			else
			{
				m_guildJoin.gameObject.SetActive(true);
				m_guildJoinCancel.gameObject.SetActive(false);
			}
		}
		else
		{
			m_notJoinButtons.SetActive(false);
			m_joinButtons.SetActive(true);

			// 길드장, 부길드장일 경우
			if (App.Instance.m_ownGuildMemberInfo.userGrade == GuildMemberGrade.Master ||
				App.Instance.m_ownGuildMemberInfo.userGrade == GuildMemberGrade.SubMaster)
			{
				// Master and SubMaster get the manage button and both cheer-up buttons. Every
				// other grade gets none of them, while exactly one of leave and disband is shown
				// below.
				m_guildManage.gameObject.SetActive(true);

				m_cheerUp.gameObject.SetActive(true);
				m_cheerUpReset.gameObject.SetActive(true);
			}
			else
			{
				m_guildManage.gameObject.SetActive(false);

				m_cheerUp.gameObject.SetActive(false);
				m_cheerUpReset.gameObject.SetActive(false);
			}

			// 길드장이 아닐 경우
			m_guildOut.gameObject.SetActive(App.Instance.m_ownGuildMemberInfo.userGrade != GuildMemberGrade.Master);

			// 길드장일 경우
			m_guildDisband.gameObject.SetActive(App.Instance.m_ownGuildMemberInfo.userGrade == GuildMemberGrade.Master);

			// 길드전 버튼
			m_guildWar.gameObject.SetActive(true);

		}
	}

	/// <summary>
	/// 돈 업데이트
	/// </summary>
	public void UpdateGuildMoney(int guildMoney = 0, bool isPreview = false)
	{
		// Preview uses the passed guild's money. Otherwise the value comes from
		// App.Instance.m_ownGuildInfo, so a call with no arguments refreshes the viewer's guild
		// money.
		m_guildMoney.text = Util.GetNumberCommaString(isPreview ? guildMoney : App.Instance.m_ownGuildInfo.guildMoney);
	}
	
	/// <summary>
	/// 길드 경험치 업데이트
	/// </summary>
	/// <param name="exp"></param>
	public void UpdateGuildExp(int exp)
	{
		// Writes into the shared m_guildInfo as well as the label, so m_guildInfo must already be
		// set. SetGuildInfo sets it before calling here.
		m_guildInfo.exp = exp;
		m_guildExp.text = Util.GetNumberCommaString(exp) + " EXP";
	}

	public void OnClickExitPage()
	{
		PageGuild.Instance.ExitPreviewMode();
	}

	public void OnClickGuildJoin()
	{
		// A non-empty guild UUID means the viewer is already a member or applicant somewhere, so a
		// second application is refused with a popup.
		if(App.Instance.m_ownGuildMemberInfo.guildUUID != System.Guid.Empty)
		{
			PopupManager.Instance.InstSimpleMessagePopup("SYS_guild_applyerror_01", true);
		}
		else
		{
			// Pressing OK runs RequestGuildJoin with the stored guild's UUID.
			Util.ShowOkCancelDialog("SYS_guild_apply_05", new EventDelegate.Callback(RequestGuildJoin));
		}
	}

	public void RequestGuildJoin()
	{
		PacketManager.Instance.gameClient.RequestGuildJoin(m_guildInfo.guildUUID);
	}

	public void OnClickGuildJoinCancel()
	{
		// Only a viewer with a pending application can cancel it. The cancel is sent as a
		// member-manage action on the viewer's own UUID.
		if (App.Instance.m_ownGuildMemberInfo.guildUUID == System.Guid.Empty ||
			App.Instance.m_ownGuildMemberInfo.userGrade != GuildMemberGrade.Applicant)
		{
			return;
		}

		Util.ShowOkCancelDialog("SYS_guild_applycancel_01", new EventDelegate.Callback(RequestGuildJoinCancel));
	}

	public void RequestGuildJoinCancel()
	{
		PacketManager.Instance.gameClient.RequestGuildMemberManage(GuildMemberManageAction.JoinRequestCancel, App.Instance.m_userData.m_uuid);
	}

	public void OnClickDonation()
	{
		// Donation, cheer-up and pet require the viewer to be a full member of the shown guild:
		// the same UUID, and not an Applicant.
		if (App.Instance.m_ownGuildMemberInfo.guildUUID != m_guildInfo.guildUUID ||
			App.Instance.m_ownGuildMemberInfo.userGrade == GuildMemberGrade.Applicant)
		{
			return;
		}
		sgs_PanelManager.ShowScreen("GuildDonation", "GuildDonation");
	}

	public void OnClickCheerUp()
	{
		if (App.Instance.m_ownGuildMemberInfo.guildUUID != m_guildInfo.guildUUID ||
			App.Instance.m_ownGuildMemberInfo.userGrade == GuildMemberGrade.Applicant)
		{
			return;
		}

		// The level from the viewer's own guild exp picks the message variant: column 1 below
		// level 31 and column 2 from 31 up. GetGridItemName uses the column to build the key.
		int guildLevel = Util.CalculateGuildLevel(App.Instance.m_ownGuildInfo.exp);
		int column = guildLevel < 31 ? 1 : 2;


		// 무료버튼이 아닐 경우
		if (App.Instance.m_ownGuildInfo.cheerUpRemainSec > 0)
		{
			int guildMoneyDecrease = 0;

			// The cost rises by 200 for every 5 members; for example, 12 members fall in the <=15
			// band and cost 600. Above 30 members no band matches and the cost stays 0.
			// RequestCheerUp repeats this table, so the two must agree.
			if (App.Instance.m_ownGuildInfo.memberCount <= 5)
				guildMoneyDecrease = 200;
			else if (App.Instance.m_ownGuildInfo.memberCount <= 10)
				guildMoneyDecrease = 400;
			else if(App.Instance.m_ownGuildInfo.memberCount <= 15)
				guildMoneyDecrease = 600;
			else if (App.Instance.m_ownGuildInfo.memberCount <= 20)
				guildMoneyDecrease = 800;
			else if(App.Instance.m_ownGuildInfo.memberCount <= 25)
				guildMoneyDecrease = 1000;
			else if(App.Instance.m_ownGuildInfo.memberCount <= 30)
				guildMoneyDecrease = 1200;

			// The paid text is localized and formatted with the cost here. The free branch instead
			// passes the built key unformatted.
			string descText = string.Format(LocalizationManager.Instance.GetString(Util.GetGridItemName("SYS_guild_cheerupbuy", column)), guildMoneyDecrease);

			Util.ShowOkCancelDialog(descText, new EventDelegate.Callback(RequestCheerUp), null, false);
		}
		// 무료버튼일 경우
		else
		{
			string descText = Util.GetGridItemName("SYS_guild_cheerupfree", column);

			Util.ShowOkCancelDialog(descText, new EventDelegate.Callback(RequestCheerUp));
		}
	}

	public void RequestCheerUp()
	{
		// 일반 응원 버튼일 경우
		if (App.Instance.m_ownGuildInfo.cheerUpRemainSec > 0)
		{
			int guildMoneyDecrease = 0;

			if (App.Instance.m_ownGuildInfo.memberCount <= 5)
				guildMoneyDecrease = 200;
			else if (App.Instance.m_ownGuildInfo.memberCount <= 10)
				guildMoneyDecrease = 400;
			else if (App.Instance.m_ownGuildInfo.memberCount <= 15)
				guildMoneyDecrease = 600;
			else if (App.Instance.m_ownGuildInfo.memberCount <= 20)
				guildMoneyDecrease = 800;
			else if (App.Instance.m_ownGuildInfo.memberCount <= 25)
				guildMoneyDecrease = 1000;
			else if (App.Instance.m_ownGuildInfo.memberCount <= 30)
				guildMoneyDecrease = 1200;

			// Checked locally against the viewer's guild money. Below the cost an error popup
			// shows and nothing is sent; otherwise false is sent here, and true is sent in the
			// free branch.
			if(App.Instance.m_ownGuildInfo.guildMoney < guildMoneyDecrease)
			{
				PopupManager.Instance.InstSimpleMessagePopup("SYS_guild_cheeruperror_01", true);
				return;
			}

			PacketManager.Instance.gameClient.RequestGuildCheerUp(false);
		}
		// 무료 응원 버튼일 경우
		else
		{
			PacketManager.Instance.gameClient.RequestGuildCheerUp(true);
		}
	}

	public void OnClickGuildOut()
	{
		// A Master can't leave and sees the disband button instead. Anyone else with a guild UUID,
		// an Applicant included, gets the leave confirmation.
		if (App.Instance.m_ownGuildMemberInfo.guildUUID == System.Guid.Empty ||
			App.Instance.m_ownGuildMemberInfo.userGrade == GuildMemberGrade.Master)
		{
			return;
		}
		Util.ShowOkCancelDialog("SYS_guild_left_03", new EventDelegate.Callback(RequestGuildOut));
	}

	public void RequestGuildOut()
	{
		PacketManager.Instance.gameClient.RequestGuildMemberManage(GuildMemberManageAction.Leave, App.Instance.m_userData.m_uuid);
	}

	public void OnClickGuildPet()
	{
		if (App.Instance.m_ownGuildMemberInfo.guildUUID != m_guildInfo.guildUUID ||
			App.Instance.m_ownGuildMemberInfo.userGrade == GuildMemberGrade.Applicant)
		{
			return;
		}
	}

	public void OnClickGuildManage()
	{
		if (App.Instance.m_ownGuildMemberInfo.guildUUID != m_guildInfo.guildUUID &&
			App.Instance.m_ownGuildMemberInfo.userGrade != GuildMemberGrade.Master &&
			App.Instance.m_ownGuildMemberInfo.userGrade != GuildMemberGrade.SubMaster)
		{
			return;
		}

		PageGuild.Instance.OnClickCreateGuild();
	}

	public void OnClickGuildDisband()
	{
		// Only a Master with a guild can disband. The request is sent at once, with no
		// confirmation dialog.
		if (App.Instance.m_ownGuildMemberInfo.guildUUID == System.Guid.Empty ||
			App.Instance.m_ownGuildMemberInfo.userGrade != GuildMemberGrade.Master)
		{
			return;
		}

		PacketManager.Instance.gameClient.RequestGuildDisband();
	}

	public void OnClickGuildWar()
	{
		PopupManager.Instance.InstSimpleMessagePopup("SYS_contentsopen_update_01", true);
	}

	public void OnClickAttendance()
	{
		// Attendance resets daily at 05:00 local time. The last attendance is rebuilt as now minus
		// lastAttendanceMinAgo minutes and compared with today's 05:00.
		System.DateTime now = System.DateTime.Now;
		System.DateTime resetTime = new System.DateTime(now.Year, now.Month, now.Day, 5, 0, 0);
		System.DateTime lastAttendanceTime = now.AddMinutes(-App.Instance.m_ownGuildMemberInfo.lastAttendanceMinAgo);
		System.TimeSpan diff = lastAttendanceTime - resetTime;
		
		// 마지막 출석시간이 5시 이후 일 경우
		if(diff.Ticks > 0)
		{
			// The viewer already attended after today's 05:00, so the wait until tomorrow's 05:00
			// is shown. For example, at 14:30 with an attendance 60 minutes ago (13:30), the wait
			// is 14h 30m and both parts are appended.
			resetTime = resetTime.AddDays(1);
			diff = resetTime - now;
			
			// Starts null, and += treats null as empty. A zero hour or minute part is left out;
			// under one minute both parts are skipped and it stays null, which string.Format
			// renders as empty.
			string timeText = null;

			if(diff.Hours > 0)
			{
				timeText += diff.Hours.ToString() + LocalizationManager.Instance.GetString("SYS_game_time_hours_02");
			}

			if(diff.Minutes > 0)
			{
				timeText += diff.Minutes.ToString() + LocalizationManager.Instance.GetString("SYS_game_time_minute_01");
			}

			PopupManager.Instance.InstSimpleMessagePopup(string.Format(LocalizationManager.Instance.GetString("SYS_guild_rule_19"), timeText), false);
		}
		// 5시 이전이면 출석 요청
		else
		{
			// The last attendance was at or before today's 05:00, so the request goes to the
			// server.
			PacketManager.Instance.gameClient.RequestGuildAttendance();
		}
	}

	public void OnClickGuildShop()
	{
	}
}
