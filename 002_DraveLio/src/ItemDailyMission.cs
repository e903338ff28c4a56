/*
 * Draws one mission row and handles taps on it. Four setters read the mission's icon, title, text,
 * reward item and count from DB_mission by id, then choose which of the reward button, move
 * button, progress bar and complete labels show. Set handles regular missions, SetClearTicket the
 * VIP free clear ticket row, SetAllMissinClear a row without progress bar or move button, and
 * SetMonthDay the monthly VIP day row. Each setter stores the mission type and reward for
 * ClickDailyMission, which claims through PageAchievement when the reward button is active and
 * otherwise opens the screen for that type.
 */
using UnityEngine;
using System;

public class ItemDailyMission : MonoBehaviour
{
	private MissionType m_missType;
	/// <summary>
	/// The reward item id and count kept from the last setter; ClickDailyMission passes them to
	/// Util.IsItemFull before it claims.
	/// </summary>
	private int m_itemID = 0;
	private int m_itemCount = 0;

	public UISprite m_rewardFinish;
	public UITexture m_missIcon;
	public UILabel m_missionName;
	public UILabel m_missionInfo;
	public UISlider m_missionProgress;
	public UILabel m_missionComple;
	public UILabel m_missionCompleLabel;
	public UILabel m_missionAccumlateValue;
	public UILabel m_missionMaxValue;
	
	public UITexture m_missionRewardItemIcon;
	public UILabel m_missionRewardItemCount;
	public UILabel m_missionXP;
	public UIButton m_missionGetReward;
	public GameObject m_missionMove;

	public void Set(int id, MissionData accumulateValue)
	{
		m_itemCount = 0;
		m_missType = accumulateValue.type;
		m_missIcon.mainTexture = Util.LoadNonUnitIcon("Mission", DB.GetString(DF.TABLE.DB_mission, DF.DB_mission.mission_icon, id), false);
		m_missionName.text = DB.GetString(DF.TABLE.DB_mission, DF.DB_mission.mission_title, id);
		m_missionInfo.text = DB.GetString(DF.TABLE.DB_mission, DF.DB_mission.mission_text, id);
		m_itemID = DB.GetInt(DF.TABLE.DB_mission, DF.DB_mission.item_id, id);
		m_missionRewardItemIcon.mainTexture = Util.LoadItemInfoIcon(m_itemID);
		m_itemCount = DB.GetInt(DF.TABLE.DB_mission, DF.DB_mission.item_count, id);
		m_missionRewardItemCount.text = " x" + Util.GetNumberCommaString(m_itemCount);

		int xp = DB.GetInt(DF.TABLE.DB_mission, DF.DB_mission.exp, id);
		// Missions with an exp of 0 hide the XP label entirely instead of showing 0.
		if (xp == 0)
		{
			m_missionXP.gameObject.SetActive(false);
			m_missionXP.text = string.Empty;
		}
		else
		{
			m_missionXP.gameObject.SetActive(true);
			m_missionXP.text = xp.ToString();
		}

		// Starts with the in-progress label; the branches below switch to the complete label when
		// the mission is done or ready to claim.
		m_missionCompleLabel.gameObject.SetActive(true);
		m_missionComple.gameObject.SetActive(false);

		// A mission already marked Complete hides the move button and progress bar and returns
		// here, without touching the reward button.
		if(accumulateValue.completeStatus == MissionCompleteStatus.Complete)
		{
			m_missionMove.SetActive(false);
			m_missionProgress.gameObject.SetActive(false);

			m_missionCompleLabel.gameObject.SetActive(false);
			m_missionComple.gameObject.SetActive(true);
			return;
		}

		int condition = DB.GetInt(DF.TABLE.DB_mission, DF.DB_mission.condition, id);
		// Uses integer division, so progress 7 of condition 10 gives 0 (not done), while 10 of 10
		// or 12 of 10 give 1 or more (ready to claim). A condition of 0 counts as done and also
		// keeps the division from throwing.
		if (condition == 0 || accumulateValue.progressValue / condition >= 1)
		{
			m_missionCompleLabel.gameObject.SetActive(false);
			m_missionComple.gameObject.SetActive(true);

			m_missionGetReward.gameObject.SetActive(true);
			m_missionMove.SetActive(false);
		}
		else
		{
			m_missionGetReward.gameObject.SetActive(false);
			m_missionMove.SetActive(true);
		}

		// The bar value below is a float fraction, such as 0.75 for 3 of 4, set to 1 once the
		// integer check passes, so 12 of 10 still reads 1.
		m_missionProgress.gameObject.SetActive(true);
		m_missionAccumlateValue.text = accumulateValue.progressValue.ToString();
		m_missionMaxValue.text = condition.ToString();
		// When condition is 0 the bar shows full, with the same guard as
		// the branch above.
		m_missionProgress.value = (condition == 0 || (accumulateValue.progressValue / condition) >= 1) ? 1f : (float)accumulateValue.progressValue / (float)condition;
	}

	/// <summary>
	/// The reward count is the VIP level's free_clear_ticket allowance minus progressValue, e.g. 5
	/// and 2 give x3. The reward button is always shown, and progress and XP stay hidden.
	/// </summary>
	public void SetClearTicket(int id, MissionData accumulateValue)
	{
		m_missType = accumulateValue.type;
		m_missionXP.gameObject.SetActive(false);
		m_missionProgress.gameObject.SetActive(false);
		m_missIcon.mainTexture = Util.LoadNonUnitIcon("Mission", DB.GetString(DF.TABLE.DB_mission, DF.DB_mission.mission_icon, id), false);
		m_missionName.text = DB.GetString(DF.TABLE.DB_mission, DF.DB_mission.mission_title, id);
		m_missionInfo.text = DB.GetString(DF.TABLE.DB_mission, DF.DB_mission.mission_text, id);
		m_itemID = DB.GetInt(DF.TABLE.DB_mission, DF.DB_mission.item_id, id);
		m_missionRewardItemIcon.mainTexture = Util.LoadItemInfoIcon(m_itemID);
		int maxClearTicket = DB.GetInt(DF.TABLE.DB_VIP_Service, DF.DB_VIP_Service.free_clear_ticket, App.Instance.m_userData.m_vipData.VipLevel);		
		m_itemCount = maxClearTicket - accumulateValue.progressValue;
		m_missionRewardItemCount.text = " x" + m_itemCount.ToString();
		m_missionGetReward.gameObject.SetActive(true);
	}

	/// <summary>
	/// Reads the same data as Set, but the move button and progress bar always stay hidden and only
	/// the reward button reacts to progress; a Complete mission returns before the button or count
	/// labels are touched.
	/// </summary>
	public void SetAllMissinClear(int id, MissionData accumulateValue)
	{
		m_itemCount = 0;
		m_missType = accumulateValue.type;
		m_missIcon.mainTexture = Util.LoadNonUnitIcon("Mission", DB.GetString(DF.TABLE.DB_mission, DF.DB_mission.mission_icon, id), false);
		m_missionName.text = DB.GetString(DF.TABLE.DB_mission, DF.DB_mission.mission_title, id);
		m_missionInfo.text = DB.GetString(DF.TABLE.DB_mission, DF.DB_mission.mission_text, id);
		m_itemID = DB.GetInt(DF.TABLE.DB_mission, DF.DB_mission.item_id, id);
		m_missionRewardItemIcon.mainTexture = Util.LoadItemInfoIcon(m_itemID);
		m_itemCount = DB.GetInt(DF.TABLE.DB_mission, DF.DB_mission.item_count, id);
		m_missionRewardItemCount.text = " x" + Util.GetNumberCommaString(m_itemCount);

		int xp = DB.GetInt(DF.TABLE.DB_mission, DF.DB_mission.exp, id);
		if (xp == 0)
		{
			m_missionXP.gameObject.SetActive(false);
			m_missionXP.text = string.Empty;
		}
		else
		{
			m_missionXP.gameObject.SetActive(true);
			m_missionXP.text = xp.ToString();
		}

		m_missionMove.SetActive(false);
		m_missionProgress.gameObject.SetActive(false);
		
		if(accumulateValue.completeStatus == MissionCompleteStatus.Complete)
		{
			return;
		}
		
		int condition = DB.GetInt(DF.TABLE.DB_mission, DF.DB_mission.condition, id);
		if (condition == 0 || accumulateValue.progressValue / condition >= 1)
		{
			m_missionGetReward.gameObject.SetActive(true);
		}
		else
		{
			m_missionGetReward.gameObject.SetActive(false);
		}

		m_missionAccumlateValue.text = accumulateValue.progressValue.ToString();
		m_missionMaxValue.text = condition.ToString();
	}

	/// <summary>
	/// The title is a format string whose {0} receives MonthVipDay - 1 wrapped in NGUI color tags,
	/// e.g. MonthVipDay 5 inserts "[ff960f] 4 [ffdbb4]", which colors the number and then switches
	/// color back.
	/// </summary>
	public void SetMonthDay(int id, MissionData accumulateValue)
	{
		m_missType = accumulateValue.type;
		m_missionXP.gameObject.SetActive(false);
		m_missionProgress.gameObject.SetActive(false);

		string dayColor = "ffdbb4";
		string dayTextColor = "ff960f";

		string missionTitle = DB.GetString(DF.TABLE.DB_mission, DF.DB_mission.mission_title, id);
		string missionDay = (App.Instance.m_userData.m_vipData.MonthVipDay - 1).ToString();
		string missionDayHex = "[" + dayTextColor + "] " + missionDay + " [" + dayColor + "]";

		m_missIcon.mainTexture = Util.LoadNonUnitIcon("Mission", DB.GetString(DF.TABLE.DB_mission, DF.DB_mission.mission_icon, id), false);
		m_missionName.text = string.Format(missionTitle, missionDayHex);
		m_missionInfo.text = string.Empty;
		m_itemID = DB.GetInt(DF.TABLE.DB_mission, DF.DB_mission.item_id, id);
		m_missionRewardItemIcon.mainTexture = Util.LoadItemInfoIcon(m_itemID);
		m_itemCount = DB.GetInt(DF.TABLE.DB_mission, DF.DB_mission.item_count, id);
		m_missionRewardItemCount.text = " x" + m_itemCount.ToString();

		if (accumulateValue.completeStatus != MissionCompleteStatus.Reward)
		{
			m_missionGetReward.gameObject.SetActive(false);
		}
		else
		{
			m_missionGetReward.gameObject.SetActive(true);
		}

		// The move button stays visible through MonthVipDay 3 and is hidden from day 4 on.
		if (App.Instance.m_userData.m_vipData.MonthVipDay <= 3)
		{
			m_missionMove.SetActive(true);
		}
		else
		{
			m_missionMove.SetActive(false);
		}
	}

	/// <summary>
	/// Turns on the finished stamp; nothing in this class turns it off.
	/// </summary>
	public void SetItemReward()
	{
		m_rewardFinish.gameObject.SetActive(true);
	}

	public void ClickDailyMission()
	{
		// An active reward button takes priority over the move button, so a claimable mission
		// never navigates.
		if (m_missionGetReward.gameObject.activeSelf)
		{
			// Skips the claim when Util.IsItemFull reports no room. The mission id sent is the
			// GameObject's name, which must parse as an integer or Convert.ToInt32 throws.
			if (!Util.IsItemFull(m_itemID, m_itemCount))
			{
				Debug.Log("일일 보상 패킷 보냄." + name);
				PageAchievement.Instance.OnClickMissionItem(m_missType, Convert.ToInt32(name));
			}
		}
		else if (m_missionMove.gameObject.activeSelf)
		{
			Debug.Log("일일 이동 시키기." + name);

			Util.HideGuideInfo();

			// Scene Change
			switch (m_missType)
			{
				case MissionType.Normal:
				{
					// 난이도
					PrivateDBManager.Instance.m_playedStoryDifficulty.SetDifficulty(BattleStageLevel.Easy);

					// Scene Change
					sgs_PanelManager.ShowScreen("Story", "all", true, true, false, false, false);
					break;
				}

				case MissionType.Challenge:
				{
					// 난이도
					PrivateDBManager.Instance.m_playedStoryDifficulty.SetDifficulty(BattleStageLevel.Normal);

					// Scene Change
					sgs_PanelManager.ShowScreen("Story", "all", true, true, false, false, false);
					break;
				}

				case MissionType.Legend:
				{
					// 난이도
					PrivateDBManager.Instance.m_playedStoryDifficulty.SetDifficulty(BattleStageLevel.Hard);

					// Scene Change
					sgs_PanelManager.ShowScreen("Story", "all", true, true, false, false, false);
					break;
				}

				case MissionType.Equipment:
				{
					App.Instance.m_dailyMissionSceneType = SCENECHANGE_ADDTYPE.EQUIPMENT;
					sgs_PanelManager.ShowScreen("UnitScreen", "all", true, true, false, false, false);
					break;
				}

				case MissionType.Hero:
				{
					sgs_PanelManager.ShowScreen("SoulGamble", "all", true, true, false, false, false);
					break;
				}

				case MissionType.Explorer:
				{
					// 난이도
					BattleStageLevel dangerType = BattleStageLevel.Easy;
					// Tries difficulties 2, 1 and 0 in turn and keeps the first one for which
					// IsExistExplorerStage(1, 1, ...) is true, so the highest open one wins; if
					// none is open it stays Easy.
					for (int i = 2; i >= 0; --i)
					{
						bool isOpenedStage = App.Instance.IsExistExplorerStage(1, 1, (BattleStageLevel)i);
						if (isOpenedStage)
						{
							dangerType = (BattleStageLevel)i;
							break;						
						}
					}

					// difficulty
					PrivateDBManager.Instance.m_playedExplorerDifficulty.SetDifficulty(dangerType);

					// Scene Change
					sgs_PanelManager.ShowScreen("Special_explore", "all", true, true, false, false, false);
					break;
				}
				case MissionType.Week:
				{
					// Scene Change
					sgs_PanelManager.ShowScreen("Special_Week", "all", true, true, false, false, false);
					break;
				}
				case MissionType.Unity:
				{
					// Scene Change
					sgs_PanelManager.ShowScreen("Special_UnityStone", "all", true, true, false, false, false);
					break;
				}

				case MissionType.Arena:
				{
					// Scene Change
					sgs_PanelManager.ShowScreen("Arena", "all", true, true, false, false, false);
					break;
				}

				case MissionType.InfiniteTower:
				{
					sgs_PanelManager.ShowScreen("InfinityTower", "all", true, true, false, false, false);
					break;
				}
			}
		}
	}
}
