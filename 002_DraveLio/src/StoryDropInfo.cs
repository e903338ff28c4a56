/*
 * Shows the equipment set tied to a story area and that area's equipment mission for the selected
 * difficulty. SetData rebuilds the set info, mission text, equipment list and reward only when the
 * area or difficulty differs from the last call, then refreshes the mission state in
 * UpdateObjectState. That method reads per-difficulty progress and reward bitmasks from the user
 * data to pick the complete, incomplete or claimable view. The claim button sends a reward request
 * for the cached mission index when the reward fits, and the reward icon opens an explanation
 * popup for the item SetData cached.
 */
using HelperExtensions;
using System.Linq;
using System;
using System.Collections.Generic;
using UnityEngine;

public class StoryDropInfo : MonoBehaviour {
	private const int Equipment_Mission_StartIndex = 21;

	public UITexture m_setIcon;
	public UILabel m_setName;
	public UILabel m_setExp;
	public ItemRewardInfo[] m_equipmentList;
	public GameObject m_nonCompleteEquipmentMission;
	public GameObject m_receiveRewardButton;
	public UILabel m_equipmentMissionExplain;
	public UITexture m_equipmentMissionRewardIcon;
	public UILabel m_equipmentMissionRewardCount;
	public GameObject m_completeEquipmentMission;

	/// <summary>
	/// Cache keys for SetData; they start at 0 and the enum default, so the first call with those
	/// values skips the rebuild.
	/// </summary>
	private int m_dropInfoAreaID;
	private BattleStageLevel m_prevDifficulty;

	private int m_equipmentMissionIndex;
	private int m_rewardItemID;


	public void SetData(int areaID) {
		if (m_dropInfoAreaID != areaID || m_prevDifficulty != App.Instance.m_selectedStageLevel) {
			m_dropInfoAreaID = areaID; 
			m_prevDifficulty = App.Instance.m_selectedStageLevel;

			// Scans the unsorted set table in enumeration order for the first row whose encrypted
			// column 3 equals areaID. setID stays 0 if none matches.
			int setID = 0;
			List<KeyValuePair<int, object>> equipmentSetTable = DB.GetTable(DF.TABLE.DB_equipment_set).ToList();
			int row = equipmentSetTable.Count;
			for (int i = 0; i < row; ++i) {
				var rowInfo = equipmentSetTable[i].Value as List<object>;
				if (rowInfo[3] != null) {
					if (DB.GetDecryptionValue<int>(rowInfo[3]) == areaID) {
						setID = equipmentSetTable[i].Key;
						break;
					}
				}
			}

			m_setIcon.mainTexture = Util.LoadNonUnitIcon("Set", TableExtensions.GetString(DF.TABLE.DB_equipment_set, DF.DB_equipment_set.set_icon_name, setID, false), true);
			m_setName.text = TableExtensions.GetString(DF.TABLE.DB_equipment_set, DF.DB_equipment_set.name, setID, true);
			Util.SetEquipSetExplain(m_setExp, setID);


			// Mission index = areaID, plus 10 on Normal or 20 on Hard; Easy and any other level
			// add nothing. For example, area 3 on Hard gives 23.
			m_equipmentMissionIndex = areaID;
			switch (App.Instance.m_selectedStageLevel) {
				case BattleStageLevel.Normal: m_equipmentMissionIndex += 10; break;
				case BattleStageLevel.Hard: m_equipmentMissionIndex += 20; break;
			}

			List<KeyValuePair<int, object>> equipmentMissionTable = DB.GetTable(DF.TABLE.DB_equipment_mission).ToList();
			equipmentMissionTable.Sort(delegate(KeyValuePair<int, object> cmp1, KeyValuePair<int, object> cmp2) {
				return cmp1.Key.CompareTo(cmp2.Key);
			});

			row = equipmentMissionTable.Count;
			// The cache fields were already updated above, so a later call with the same area and
			// difficulty skips straight to UpdateObjectState.
			if (row < 1) {
				Debug.LogError("DB_equipment_mission이 없습니다.");
				return;
			}

			row = m_equipmentList.Length;
			// Reads by list position (index − 1 in the key-sorted table), which matches the
			// key-based lookups below only while keys run 1, 2, 3 … without gaps. Columns from 10
			// onward hold one equipment ID per m_equipmentList slot.
			var missionInfo = equipmentMissionTable[m_equipmentMissionIndex - 1].Value as List<object>;
			int equipmentIDStartIndex = 10;
			for (int i = 0; i < row; ++i, ++equipmentIDStartIndex) {
				int equipID = DB.GetDecryptionValue<int>(missionInfo[equipmentIDStartIndex]);
				m_equipmentList[i].Set(equipID, 0);
			}

			int reqSetID = 0;
			List<KeyValuePair<int, object>> equipSetListTable = DB.GetTable(DF.TABLE.DB_equipment_set).ToList();
			row = equipSetListTable.Count;
			for (int i = 0; i < row; ++i) {
				var rowInfo = equipSetListTable[i].Value as List<object>;
				if (rowInfo[3] != null) {
					if (DB.GetDecryptionValue<int>(rowInfo[3]) == areaID) {
						reqSetID = equipSetListTable[i].Key;
						break;
					}
				}
			}

			m_equipmentMissionExplain.text = DB.GetString(DF.TABLE.DB_equipment_mission, DF.DB_equipment_mission.mission_text, m_equipmentMissionIndex, true);

			m_rewardItemID = DB.GetInt(DF.TABLE.DB_equipment_mission, DF.DB_equipment_mission.rewardItemID, m_equipmentMissionIndex);
			m_equipmentMissionRewardIcon.mainTexture = Util.LoadItemInfoIcon(m_rewardItemID);
			m_equipmentMissionRewardCount.text = "x" + Util.GetNumberCommaString(DB.GetInt(DF.TABLE.DB_equipment_mission, DF.DB_equipment_mission.rewardCount, m_equipmentMissionIndex));
		}

		UpdateObjectState();
	}


    /// <summary>
    /// Each area is one bit: area 3 tests mask &amp; (1 &lt;&lt; 3) = 8. No progress bit shows the
    /// incomplete view without a button; progress without a reward bit adds the claim button; both
    /// bits show the complete view. An unlisted difficulty leaves both masks 0.
    /// </summary>
    public void UpdateObjectState() {
		int progressData = 0;
		int recieveData = 0;
		switch (App.Instance.m_selectedStageLevel) {
			case BattleStageLevel.Easy:
				progressData = App.Instance.m_userData.m_equipmentMissionAchievement.progressStageLevel1;
				recieveData = App.Instance.m_userData.m_equipmentMissionAchievement.rewardStageLevel1;
				break;
			case BattleStageLevel.Normal:
				progressData = App.Instance.m_userData.m_equipmentMissionAchievement.progressStageLevel2;
				recieveData = App.Instance.m_userData.m_equipmentMissionAchievement.rewardStageLevel2;
				break;
			case BattleStageLevel.Hard:
				progressData = App.Instance.m_userData.m_equipmentMissionAchievement.progressStageLevel3;
				recieveData = App.Instance.m_userData.m_equipmentMissionAchievement.rewardStageLevel3;
				break;
		}

		if (0 == (progressData & (1 << m_dropInfoAreaID))) {
			m_completeEquipmentMission.SetActive(false);
			m_nonCompleteEquipmentMission.SetActive(true);
			m_receiveRewardButton.SetActive(false);
		}
		else {
			if (0 == (recieveData & (1 << m_dropInfoAreaID))) {
				m_completeEquipmentMission.SetActive(false);
				m_nonCompleteEquipmentMission.SetActive(true);
				m_receiveRewardButton.SetActive(true);
			}
			else {
				m_completeEquipmentMission.SetActive(true);
				m_nonCompleteEquipmentMission.SetActive(false);
			}
		}
	}


	/// <summary>
	/// Re-reads the reward from the mission row rather than using m_rewardItemID. The request is
	/// sent only when Util.IsItemFull reports no overflow, and no view changes here.
	/// </summary>
	public void OnClickEquipmentMissionReceiveReward() {
		int itemID = DB.GetInt(DF.TABLE.DB_equipment_mission, DF.DB_equipment_mission.rewardItemID, m_equipmentMissionIndex);		
		int itemCount = DB.GetInt(DF.TABLE.DB_equipment_mission, DF.DB_equipment_mission.rewardCount, m_equipmentMissionIndex);
		
		if(!Util.IsItemFull(itemID, itemCount))
			PacketManager.Instance.gameClient.RequestEquipmentMissionReward(m_equipmentMissionIndex);
	}


	public void OnClickRewardItem() {
		PopupManager.Instance.InstItemExplainPopup(m_rewardItemID);
	}
}
