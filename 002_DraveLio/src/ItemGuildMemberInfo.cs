/*
 * Fills a guild member row with icon, level, contribution, grade and last attendance time. On
 * select, it opens the member menu on PageGuild for that row's UUID, grade and nickname.
 */
using UnityEngine;

public class ItemGuildMemberInfo : MonoBehaviour
{
	private System.Guid	m_memberUUID;
	/// <summary>
	/// Grade and nickname are kept for OnSelect, which passes them to the member menu.
	/// </summary>
	private GuildMemberGrade m_memberGrade;
	private string m_memberNickName;

	public UITexture	m_heroIcon;
	public UILabel		m_level;
	public UILabel		m_nickname;
	public UILabel		m_accumMoney;
	public UILabel		m_guildPoint;
	public UILabel		m_userGrade;
	public UILabel		m_lastConnectionTime;

	public System.Guid UserUUID
	{
		get
		{
			return m_memberUUID;
		}
	}

	public void Set(GuildMemberInfo memberInfo)
	{
		m_memberUUID = memberInfo.userUUID;
		m_memberGrade = memberInfo.userGrade;
		m_memberNickName = memberInfo.userName;
		m_heroIcon.mainTexture = Util.LoadHeroIcon(memberInfo.userSoulRefIndex + 1);
		m_level.text = "Lv." + UserData.CalculateLevel(memberInfo.userExp).ToString();
		m_nickname.text = memberInfo.userName;
		m_accumMoney.text = Util.GetNumberCommaString(memberInfo.accumGuildMoney);
		m_guildPoint.text = string.Format(LocalizationManager.Instance.GetString("SYS_guild_contributionpoint_01"), Util.GetNumberCommaString(memberInfo.contribPoint));
		m_userGrade.text = Util.GetGuildMemberGradeText(memberInfo.userGrade);

		// Days and hours appear only when nonzero, minutes always; 1500 minutes reads as 1 day, 1
		// hour and 0 minutes. resultText starts null, which string concatenation treats as empty.
		System.TimeSpan timeSpan = System.TimeSpan.FromMinutes(memberInfo.lastAttendanceMinAgo);
		string resultText = null;
		if (timeSpan.Days > 0)
		{
			resultText += (timeSpan.Days + LocalizationManager.Instance.GetString("SYS_game_time_day_01") + " ");
		}

		if (timeSpan.Hours > 0)
		{
			resultText += (timeSpan.Hours + LocalizationManager.Instance.GetString("SYS_game_time_hours_02") + " ");
		}

		resultText += (timeSpan.Minutes + LocalizationManager.Instance.GetString("SYS_game_time_minute_01"));
		m_lastConnectionTime.text = string.Format(LocalizationManager.Instance.GetString("SYS_guild_lastattendance_01"), resultText);
		
	}

	public void OnSelect()
	{
		// Selecting the user's own row does nothing.
		if (App.Instance.m_ownGuildMemberInfo.userUUID == m_memberUUID)
			return;

		// The member menu opens for a user in a guild on any row but the master's; what the menu
		// offers depends on the user's own grade (GuildMemberListView.OnClickMember).
		if (App.Instance.m_ownGuildMemberInfo.guildUUID != System.Guid.Empty &&
			m_memberGrade != GuildMemberGrade.Master)
		{
			PageGuild.Instance.m_guildMemberList.OnClickMember(m_memberUUID, m_memberGrade, m_memberNickName);
		}
	}
}
