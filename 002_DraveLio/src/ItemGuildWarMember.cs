/*
 * Shows one guild member in the guild-war member list and reports clicks to the member-setting
 * page by the member's UUID. Set stores the UUID, fills the icon, level, grade, power,
 * contribution and last-attendance text, and clears the disabled overlay. SetDisable can turn the
 * overlay on again afterwards.
 */
using System;
using UnityEngine;

public class ItemGuildWarMember : MonoBehaviour
{
	private Guid m_memberUUID;
	public Guid MemberUUID { get { return m_memberUUID; } }

	public UITexture m_icon;
	public UILabel m_level;
	public UILabel m_nickname;
	public UILabel m_memberGrade;
	public UILabel m_teamPower;
	public UILabel m_contributePoint;
	public UILabel m_lastAttendanceTime;
	public GameObject m_disable;

	public void Set(GuildMemberInfo memberInfo)
	{
		m_memberUUID = memberInfo.userUUID;
		// The hero icon index is the soul reference index plus one.
		m_icon.mainTexture = Util.LoadHeroIcon((int)memberInfo.userSoulRefIndex + 1);
		m_level.text = "Lv." + UserData.CalculateLevel(memberInfo.userExp).ToString();
		m_nickname.text = memberInfo.userName;
		m_memberGrade.text = Util.GetGuildMemberGradeText((GuildMemberGrade)memberInfo.userGrade);
		m_teamPower.text = Util.GetNumberCommaString(memberInfo.battleDefenceTeamPower);
		m_contributePoint.text = Util.GetNumberCommaString(memberInfo.battleContriPoint);
		// The minutes are split into days, hours and minutes. Days and hours are added only when
		// non-zero, while minutes are always added. Example: 1505 minutes gives 1 day, 1 hour and
		// 5 minutes.
		TimeSpan time = TimeSpan.FromMinutes(memberInfo.lastAttendanceMinAgo);
		string timeText = null;
		if (time.Days > 0)
		{
			timeText += time.Days.ToString() + LocalizationManager.Instance.GetString("SYS_game_time_day_01") + " ";
		}
		if (time.Hours > 0)
		{
			timeText += time.Hours.ToString() + LocalizationManager.Instance.GetString("SYS_game_time_hours_02") + " ";
		}
		timeText += time.Minutes.ToString() + LocalizationManager.Instance.GetString("SYS_game_time_minute_01");
		m_lastAttendanceTime.text = string.Format(LocalizationManager.Instance.GetString("SYS_guild_lastattendance_01"), timeText);
		m_disable.SetActive(false);
	}

	public void OnSelect()
	{
		// Relies on Set having stored this member's UUID.
		PageGuildWarMemberSetting.Instance.OnClickMember(m_memberUUID);
	}

	public void SetDisable(bool isDisable)
	{
		m_disable.SetActive(isDisable);
	}
}
