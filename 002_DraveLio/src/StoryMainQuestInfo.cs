/*
 * Shows the player's current main quest: title, goal counter, two rewards and either a start
 * button or the condition needed to unlock it. SetData rebuilds only when the quest index differs
 * from the last one shown; m_prevQuestID starts at 0, so an index of 0 on the first call leaves
 * the panel unfilled. The enabled flag and quest area and stage are cached for
 * OnClickMoveMainQuest.
 */
using HelperExtensions;
using UnityEngine;

public class StoryMainQuestInfo : MonoBehaviour {
	public UIButton m_startButton;
	public UILabel m_title;
	public UILabel m_goal;
	public GameObject m_goalParent;
	public UILabel m_curGoalCount;
	public UILabel m_maxGoalCount;
	public UILabel m_startConditionInfo;

	public ItemRewardInfo m_reward1;
	public ItemRewardInfo m_reward2;

	private int m_prevQuestID;
	private bool m_isEnabledQuest;
	private int m_questAreaID;
	private int m_questStageID;

	public void SetData() {
		int questIndex = App.Instance.m_mainQuestData.QuestIndex;
		if (m_prevQuestID != questIndex) {
			m_prevQuestID = questIndex;

			int questUIIndex = TableExtensions.GetInt(DF.TABLE.DB_quest, DF.DB_quest.quest_ui_id, questIndex);
			string title = Util.GetQuestString(DB.GetInt(DF.TABLE.DB_quest_ui, DF.DB_quest_ui.title_id, questUIIndex));

			m_questAreaID = TableExtensions.GetInt(DF.TABLE.DB_quest, DF.DB_quest.limit_area, questIndex);
			m_questStageID = TableExtensions.GetInt(DF.TABLE.DB_quest, DF.DB_quest.limit_stage_start, questIndex);
			// Stage info for the quest's starting area and stage at difficulty value 0. Its
			// positive area and stage indices are one of the conditions for enabling the quest
			// below.
			StoryStageInfo stageInfo = App.Instance.GetStoryStageInfo(m_questAreaID, m_questStageID, (BattleStageLevel)0);

			// main quest 시작 여부
			m_isEnabledQuest = (stageInfo.area_index > 0 && stageInfo.stage_index > 0) && (App.Instance.m_mainQuestData != null && App.Instance.m_mainQuestData.QuestIndex == questIndex && !App.Instance.m_mainQuestData.m_isComplete);

			// The quest is enabled only when that stage info has positive indices and the live
			// quest data matches this index and is not complete; otherwise the formatted condition
			// text replaces the button.
			m_startConditionInfo.gameObject.SetActive(!m_isEnabledQuest);
			m_startButton.gameObject.SetActive(m_isEnabledQuest);

			if (!m_isEnabledQuest)
				m_startConditionInfo.text = string.Format(LocalizationManager.Instance.GetString("UI_adventure_mainquest_notice_01"), Util.GetMainQuestConditionText(m_questAreaID, questIndex));

			m_title.text = title;

			m_goal.text = Util.GetQuestString(DB.GetInt(DF.TABLE.DB_quest_ui, DF.DB_quest_ui.succeed_desc1, questUIIndex));
	
			// The counter appears only when complete_con1 is positive; the current count stays "0"
			// unless the live quest data is for this same index.
			int completeCondition = TableExtensions.GetInt(DF.TABLE.DB_quest, DF.DB_quest.complete_con1, questIndex);
			if (completeCondition > 0) {
				m_goalParent.SetActive(true);

				string curGoalCount = "0";
				if (App.Instance.m_mainQuestData != null && App.Instance.m_mainQuestData.QuestIndex == questIndex)
					curGoalCount = App.Instance.m_mainQuestData.m_curCompleteCount1.ToString();

				m_curGoalCount.text = curGoalCount;
				m_maxGoalCount.text = TableExtensions.GetInt(DF.TABLE.DB_quest, DF.DB_quest.complete_con_value1, questIndex).ToString();
			}
			else {
				m_goalParent.SetActive(false);
			}
	
			m_reward1.Set(DB.GetInt(DF.TABLE.DB_quest, DF.DB_quest.item_id1, questIndex), DB.GetInt(DF.TABLE.DB_quest, DF.DB_quest.item_count1, questIndex));
			m_reward2.Set(DB.GetInt(DF.TABLE.DB_quest, DF.DB_quest.item_id2, questIndex), DB.GetInt(DF.TABLE.DB_quest, DF.DB_quest.item_count2, questIndex));
		}
	}

	/// <summary>
	/// Moves to the cached area and stage only when the quest was enabled in the last rebuild.
	/// </summary>
	public void OnClickMoveMainQuest() {
		if (m_isEnabledQuest) {
			PageMapStory.Instance.OnClickMoveMainQuest(m_questAreaID, m_questStageID);
		}
	}
}
