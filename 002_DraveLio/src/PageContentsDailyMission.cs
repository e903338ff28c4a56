/*
 * Runs a dialogue popup that announces finished missions and achievements one at a time, with an
 * NPC illustration. SetLable reads the current mission state and ID from App. It formats a message
 * from the localized strings and the mission tables, then removes that ID from the user's pending
 * mission or achievement data. OnClickCancel picks the next pending entry, achievements first and
 * then missions, and displays it. Once nothing is left, it resets the state and hides the popup.
 * OnClickOK leaves for the Achievement screen instead.
 */
using UnityEngine;

public class PageContentsDailyMission : UIBasePage
{

	private int m_checkLevel = 0;

	public GameObject m_illustHolder;
	public UILabel m_comment;

	// Use this for initialization
	private void Awake ()
	{
		// The holder is kept hidden while the illustration loads and is attached; OnShow turns it
		// on.
		m_illustHolder.SetActive(false);
		GameObject obj = Util.LoadHeroIllust("illust_npc_Haro_01","ui/prefabs/DialogueCharacter/");
		
		if(null != obj)
		{
			// Parents the loaded illustration under the holder; if loading returned null, the
			// holder simply stays empty.
			Util.AttachToParent(obj.transform, m_illustHolder.transform);
		}

	}


	public override void OnShow()
	{
		base.OnShow();

		m_illustHolder.SetActive(true);
		
		// Displays the mission that App currently points to and removes it from the pending data.
		SetLable();

	}

	public void OnClickOK()
	{
		AutoShowScreen.Instance.m_isAchAchievement = true;
		sgs_PanelManager.HideScreen("DailyMissionClearAlarm", "DailyMissionClearAlarm");
		sgs_PanelManager.ShowScreen("Achievement", "all");
	}

	public void OnClickCancel()
	{
		// Pending achievements are handled before any daily, weekly or monthly mission.
		if(0 < App.Instance.m_userData.m_missionDataList.achievementData.Count)
		{
			App.Instance.m_missionState = MISSION_STATE.Achievements;

			// The loop ends after its first pass, so it only takes the first entry the dictionary
			// yields.
			foreach (var achievement in App.Instance.m_userData.m_missionDataList.achievementData)
			{
				App.Instance.m_missionID = achievement.Key;
				SetLable();

				break;
			}
		}
		else if (0 < App.Instance.m_userData.m_missionDataList.missionData.Count)
		{
			foreach (var mission in App.Instance.m_userData.m_missionDataList.missionData)
			{
				// Mission IDs are sorted into periods by ascending upper bounds: an ID above
				// DailyMAXID but no higher than WeeklyMAXID counts as Weekly. An ID above
				// MonthlyMAXID leaves m_missionState unchanged.
				if(mission.Key <= LobbyValues.DailyMAXID)
				{//일일

					App.Instance.m_missionState = MISSION_STATE.Daily;
				}
				else if( mission.Key <= LobbyValues.WeeklyMAXID)
				{//주간

					App.Instance.m_missionState = MISSION_STATE.Weekly;
				}
				else if( mission.Key <= LobbyValues.MonthlyMAXID)
				{//월간

					App.Instance.m_missionState = MISSION_STATE.Monthly;
				}

				App.Instance.m_missionID = mission.Key;
				SetLable();

				break;
			}
		}
		else
		{
			// With nothing left to announce, the mission state and ID are reset before the popup
			// closes.
			App.Instance.m_missionState = MISSION_STATE.None;
			App.Instance.m_missionID = 0;

			sgs_PanelManager.HideScreen("DailyMissionClearAlarm", "DailyMissionClearAlarm");
		}
	}

	public void SetLable()
	{
		
		// Each case formats the same template with a period label and a title, then removes the
		// shown ID so it is not shown again. A state that matches no case leaves the text and data
		// untouched.
		switch(App.Instance.m_missionState)
		{
		case MISSION_STATE.Daily:
			m_comment.text = string.Format(LocalizationManager.Instance.GetString("UI_tutorial_dailymission_02"),  LocalizationManager.Instance.GetString("UI_mission_daily_01"),DB.GetString(DF.TABLE.DB_mission , DF.DB_mission.mission_title   , App.Instance.m_missionID, true));
			App.Instance.m_userData.m_missionDataList.missionData.Remove(App.Instance.m_missionID);
			break;
		case MISSION_STATE.Weekly:
			m_comment.text = string.Format(LocalizationManager.Instance.GetString("UI_tutorial_dailymission_02"),  LocalizationManager.Instance.GetString("UI_mission_weekly_01"),DB.GetString(DF.TABLE.DB_mission , DF.DB_mission.mission_title  , App.Instance.m_missionID, true));
			App.Instance.m_userData.m_missionDataList.missionData.Remove(App.Instance.m_missionID);
			break;
		case MISSION_STATE.Monthly:
			m_comment.text = string.Format(LocalizationManager.Instance.GetString("UI_tutorial_dailymission_02"),  LocalizationManager.Instance.GetString("UI_mission_monthly_01"),DB.GetString(DF.TABLE.DB_mission , DF.DB_mission.mission_title   , App.Instance.m_missionID, true));
			App.Instance.m_userData.m_missionDataList.missionData.Remove(App.Instance.m_missionID);
			break;
		case MISSION_STATE.Achievements:
			
			AchievementType achievementType = Util.GetEnumType<AchievementType>(DB.GetString(DF.TABLE.DB_achievement_mission , DF.DB_achievement_mission.mission_type , App.Instance.m_missionID, false), true); 
			string txt = string.Empty;
			
			// Achievement types with an integer value from 8 to 37 inclusive, or PROMOTION, use
			// the table title as is. All other types have mission_lv inserted into their title as
			// format argument {0}.
			if( ((int)achievementType>=8 && (int)achievementType<=37) || achievementType == AchievementType.PROMOTION )
			{
				txt = DB.GetString(DF.TABLE.DB_achievement_mission , DF.DB_achievement_mission.mission_title , App.Instance.m_missionID, true);
			}
			else
			{
				string temptxt = DB.GetString(DF.TABLE.DB_achievement_mission , DF.DB_achievement_mission.mission_title , App.Instance.m_missionID, true);
				int temint = DB.GetInt(DF.TABLE.DB_achievement_mission , DF.DB_achievement_mission.mission_lv , App.Instance.m_missionID);
				
				temptxt = string.Format ( temptxt , temint);
				
				txt = temptxt;
			}
			
			m_comment.text =  string.Format( LocalizationManager.Instance.GetString("UI_tutorial_dailymission_02"),LocalizationManager.Instance.GetString("UI_mission_achievement_01"), txt );
			
			
			// Achievements are removed from achievementData, not from missionData as in the other
			// cases.
			App.Instance.m_userData.m_missionDataList.achievementData.Remove(App.Instance.m_missionID);
			
			break;
		}
		
	}
}
