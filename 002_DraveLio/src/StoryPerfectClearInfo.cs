/*
 * Drives the perfect-clear reward panel for one story area. Awake finds the first
 * DB_achievement_mission row of type PerfectClear_1 and writes the 15, 21 and 30 star thresholds.
 * SetData derives three achievement row ids and an achievement-type offset from the area index and
 * the selected difficulty. UpdateObjectState then turns the star total and rewardLevel into box
 * sprites and button states. Clicking a box either requests its reward, when rewardLevel equals
 * that box, or shows its condition and item. Awake must run before SetData, which fills the array
 * Awake allocates.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using UnityEngine;

public class StoryPerfectClearInfo : MonoBehaviour
{
	protected const int REWARD_INDEX_1 = 1;
	protected const int REWARD_INDEX_2 = 2;
	protected const int REWARD_INDEX_3 = 3;

	/// <summary>
	/// Key of the first PerfectClear_1 row after sorting by key; it stays 0 if no row matches, and
	/// every id in m_achievementID is counted from it.
	/// </summary>
	protected int PerectClearStartDBIndex; // 완벽 클리어 미션 시작 인덱스

	/// <summary>
	/// Added to AchievementType.PerfectClear_1 to name the area's achievement in reward requests;
	/// SetData derives it from the area index and the difficulty.
	/// </summary>
	protected int m_areaAchievementTypeOffset; // 현재 지역 Achievement Type 검색 오프셋
	protected int m_totalStarCount;

	/// <summary>
	/// Three table row ids, one per reward box, read through GetAchievementID with a 1-based box
	/// number.
	/// </summary>
	protected int[] m_achievementID = null;

	// 상태 정보
	protected PerfectClearInfo m_perfectClearInfo;

	public UISlider m_perfectClearProgress;

	public GameObject m_clearPerfectMission;
	public GameObject m_nonClearPerfectMission;

	public UILabel m_currentStarCount;

	public UIButton[] m_rewardButtons = null;
	public UISprite[] m_rewardIcons = null;
	public GameObject[] m_possibleReward = null;
	public UILabel[] m_rewardConditionCount = null;

	public GameObject m_rewardInfoView;		// 보상 정보 뷰
	public UILabel m_rewardExplain;							// 보상 설명
	public ItemRewardInfo m_rewardItem;						// 보상 아이템

	public void Awake()
	{
		// DB_achievement_mission 안에서 PerfectClear 미션 시작 데이터베이스 인덱스 구하기
		List<KeyValuePair<int, object>> db_table = DB.GetTable(DF.TABLE.DB_achievement_mission).ToList();

		int db_count = db_table.Count;
		// Returning here skips allocating m_achievementID, so SetData needs this table to have
		// rows.
		if (db_count < 1)
		{
			Debug.LogError("DB_achievement_mission이 없습니다.");
			return;
		}

		// Sorting by key makes the search below find the lowest-keyed PerfectClear_1 row, not
		// whichever one the table yields first.
		db_table.Sort((cmp1, cmp2)=>{
			return cmp1.Key.CompareTo(cmp2.Key);
		});

		// 테이블 순서대로 검색
		for (int i = 0; i < db_count; i++)
		{
			// "AchievementType"을 찾는다.
			List<object> mission_info = db_table[i].Value as List<object>;
			// Column 1 of a row holds the encrypted achievement type name, which is compared
			// against the enum's name.
			string achievement_type = DB.GetDecryptionValue<string>(mission_info[1]);
			if (achievement_type == AchievementType.PerfectClear_1.ToString()) 
			{
				PerectClearStartDBIndex = db_table[i].Key;
				break;
			}
		}

		m_achievementID = new int[3];

		// Star counts needed for boxes 1 to 3; UpdateObjectState and SetRewardInfo use the same
		// 15, 21 and 30.
		m_rewardConditionCount[0].text = 15.ToString();
		m_rewardConditionCount[1].text = 21.ToString();
		m_rewardConditionCount[2].text = 30.ToString();
	}

	public void SetData(PerfectClearInfo perfectClearInfo, int totalStarCount)
	{
		m_perfectClearInfo = perfectClearInfo;

		int startIndex = 0;
		// Difficulty shifts both values: Easy adds 30 rows and 10 types, Normal adds 60 rows and
		// 20 types, and any other level adds nothing. For area 2 on Normal, the offset is 1 + 20 =
		// 21 and the ids run from start + 60 + 3 + 0 to + 2, so start + 63 to start + 65.
		m_areaAchievementTypeOffset = perfectClearInfo.areaIndex - 1;

		// 현재 지역 Achievement Type 검색 오프셋
		switch (App.Instance.m_selectedStageLevel)
		{
		case BattleStageLevel.Easy:	
			startIndex = 30;
			m_areaAchievementTypeOffset += 10;
			break;

		case BattleStageLevel.Normal:
			startIndex = 60;
			m_areaAchievementTypeOffset += 20;
			break;
		}

		for (int i = 0; i < m_achievementID.Length; i++)
		{
			m_achievementID[i] = PerectClearStartDBIndex + startIndex + ((perfectClearInfo.areaIndex - 1) * 3) + i;
		}

		m_totalStarCount = totalStarCount;
		// Progress and label take 30 stars as the area maximum, so 15 stars gives 0.5.
		m_perfectClearProgress.value = totalStarCount / 30f;
		m_currentStarCount.text = m_totalStarCount + "/" + 30.ToString();
		UpdateObjectState();
	}

	public void UpdateObjectState()
	{
		// A box whose number is below rewardLevel shows open and disabled once its threshold is
		// met, and a rewardLevel of 0 opens every such box. With 21 stars and rewardLevel 2, box 1
		// is open, box 2 is closed with its possible-reward marker on, and box 3 is closed.
		int rewardLevel = m_perfectClearInfo.rewardLevel;

		for (int i = 0; i < m_possibleReward.Length; i++)
		{
			m_possibleReward[i].SetActive(i + 1 == rewardLevel);
		}

		if (m_totalStarCount >= 15 && (rewardLevel == 0 || rewardLevel > 1))
		{
			m_rewardButtons[0].isEnabled = false;
			m_rewardIcons[0].spriteName = "box1_open";
		}
		else
		{
			m_rewardButtons[0].isEnabled = true;
			m_rewardIcons[0].spriteName = "box1_close";
		}

		if (m_totalStarCount >= 21 && (rewardLevel == 0 || rewardLevel > 2))
		{
			m_rewardButtons[1].isEnabled = false;
			m_rewardIcons[1].spriteName = "box2_open";
		}
		else
		{
			m_rewardButtons[1].isEnabled = true;
			m_rewardIcons[1].spriteName = "box2_close";
		}

		// The third box also swaps the cleared and not-cleared mission objects, and it counts as
		// cleared only at exactly 30 stars with rewardLevel 0.
		if (m_totalStarCount == 30 && rewardLevel == 0)
		{
			m_rewardButtons[2].isEnabled = false;
			m_rewardIcons[2].spriteName = "box3_open";
			m_nonClearPerfectMission.SetActive(false);
			m_clearPerfectMission.SetActive(true);
		}
		else
		{
			m_rewardButtons[2].isEnabled = true;
			m_rewardIcons[2].spriteName = "box3_close";
			m_nonClearPerfectMission.SetActive(true);
			m_clearPerfectMission.SetActive(false);
		}
	}

	public void OnClickReward1()
	{
		// Only the box matching rewardLevel claims a reward; any other box only opens the info
		// view.
		if (m_perfectClearInfo.rewardLevel == REWARD_INDEX_1)
		{
			PerfectClearReceiveReward(REWARD_INDEX_1);
		}
		else
		{
			SetRewardInfo(REWARD_INDEX_1);
		}
	}

	public void OnClickReward2()
	{
		if (m_perfectClearInfo.rewardLevel == REWARD_INDEX_2)
		{
			PerfectClearReceiveReward(REWARD_INDEX_2);
		}
		else
		{
			SetRewardInfo(REWARD_INDEX_2);
		}
	}

	public void OnClickReward3()
	{
		if (m_perfectClearInfo.rewardLevel == REWARD_INDEX_3)
		{
			PerfectClearReceiveReward(REWARD_INDEX_3);
		}
		else
		{
			SetRewardInfo(REWARD_INDEX_3);
		}
	}

	public void OnClickCloseRewardInfo()
	{
		m_rewardInfoView.SetActive(false);
	}

	public void SuccessReceiveReward()
	{
		// Takes the current rewardLevel as the box number to choose which achievement id to
		// remove.
		App.Instance.m_userData.m_missionDataList.achievementData.Remove(GetAchievementID(m_perfectClearInfo.rewardLevel));
	}

	protected int GetAchievementID(int index)
	{
		// Box numbers 1 to 3 map to array slots 0 to 2; any other value is out of range.
		return m_achievementID[index - 1];
	}

	protected void PerfectClearReceiveReward(int index)
	{
		int achievementID = GetAchievementID(index);

		int itemID = DB.GetInt(DF.TABLE.DB_achievement_mission, DF.DB_achievement_mission.item_id, achievementID);
		int itemCount = DB.GetInt(DF.TABLE.DB_achievement_mission, DF.DB_achievement_mission.item_count, achievementID);

		// No request is sent when the item would not fit. The request names the area's achievement
		// type, not the box number.
		if (!Util.IsItemFull(itemID, itemCount))
		{
			AchievementType achievementType = AchievementType.PerfectClear_1 + m_areaAchievementTypeOffset;
			PacketManager.Instance.gameClient.RequestAchievementReward(achievementType);
		}
	}

	protected void SetRewardInfo(int index)
	{
		m_rewardInfoView.SetActive(true);

		int rewardLevelcondition = 0;

		// Any index other than 1 or 2 falls through to the 30-star condition.
		if (index == 1)
		{
			rewardLevelcondition = 15;
		}
		else if(index == 2)
		{
			rewardLevelcondition = 21;
		}
		else
		{
			rewardLevelcondition = 30;
		}
		m_rewardExplain.text = string.Format(LocalizationManager.Instance.GetString("UI_adventure_perfectclearmission_notice_03"), rewardLevelcondition);
		int achievementID = GetAchievementID(index);
		
		int itemID = DB.GetInt(DF.TABLE.DB_achievement_mission, DF.DB_achievement_mission.item_id, achievementID);
		int itemCount = DB.GetInt(DF.TABLE.DB_achievement_mission, DF.DB_achievement_mission.item_count, achievementID);
		m_rewardItem.Set(itemID, itemCount);
	}
}
