/// <summary>
/// Item chat.
/// 길드 채팅 아이템
/// </summary>

using UnityEngine;
using System;
using System.Collections.Generic;

public class ItemChat : MonoBehaviour
{
	private GuildChat m_chat;

	public UILabel m_level;
	public UILabel m_name;
	public UILabel m_userGrade;
	public UILabel m_message;
	public UILabel m_chatTime;

	/// <summary>
	/// Fills the row from a GuildChat whose message is a JSON object: a Chat entry carries lv,
	/// name, grade and msg, and a System entry carries dest and type, plus status for guild battle
	/// logs. Other chat types leave these labels untouched and only refresh the time.
	/// </summary>
	public void Set(GuildChat chat)
	{
		m_chat = chat;

		if (chat.chatType == GuildChatType.Chat)
		{
			Dictionary<string, object> serverData = (Dictionary<string, object>)MiniJSON.Json.Deserialize(chat.message);
			m_level.text = "Lv." + Convert.ToInt32(serverData["lv"]).ToString();
			m_name.text = Convert.ToString(serverData["name"]);
			m_userGrade.text = Util.GetGuildMemberGradeText((GuildMemberGrade)Convert.ToInt32(serverData["grade"]));
			m_message.text = Util.ReplaceBanword(BANWORD_CHECK_TYPE.Chat, Convert.ToString(serverData["msg"]));
		}
		else if (chat.chatType == GuildChatType.System)
		{
			Dictionary<string, object> serverData = (Dictionary<string, object>)MiniJSON.Json.Deserialize(chat.message);
			string dest = Convert.ToString(serverData["dest"]);
			GuildSystemLog gameLogType = (GuildSystemLog)Convert.ToInt32(serverData["type"]);
			string logMessage = Util.GetGuildLogMessage(gameLogType);

			if (gameLogType == GuildSystemLog.GuildBattle)
			{
				GuildBattleMatchStatus status = (GuildBattleMatchStatus)Convert.ToInt32(serverData["status"]);
				// Guild battle log text takes a second placeholder for the match status; every
				// other log type is formatted with dest alone.
				m_message.text = string.Format(logMessage, dest, Util.GetGuildWarBattleStatusText(status));
			}
			else
			{
				m_message.text = string.Format(logMessage, dest);
			}

			// System entries have no sender, so level and grade are cleared and the name shows a
			// fixed localized label.
			m_level.text = null;
			m_name.text = LocalizationManager.Instance.GetString("SYS_guild_system_01");
			m_userGrade.text = null;
		}

		// Both sides of the subtraction are UTC. Days and hours appear only when above zero and
		// minutes always do, e.g. 1 day 3 h 5 min shows all three parts, while 40 min shows only
		// minutes.
		TimeSpan ts = DateTime.Now.ToUniversalTime() - chat.chatUTCTime;
		string dateString = null;
		if (ts.Days > 0)
		{
			dateString += ts.Days.ToString() + LocalizationManager.Instance.GetString("SYS_game_time_day_01") + " ";
		}
		if (ts.Hours > 0)
		{
			dateString += ts.Hours.ToString() + LocalizationManager.Instance.GetString("SYS_game_time_hours_02") + " ";
		}
		dateString += ts.Minutes.ToString() + LocalizationManager.Instance.GetString("SYS_game_time_minute_01");
		m_chatTime.text = string.Format(LocalizationManager.Instance.GetString("SYS_guild_chat_01"), dateString);
	}

	public void OnSelect()
	{
	}
}
