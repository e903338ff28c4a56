/// <summary>
/// Shows one quest row, either a main quest or a hero quest, and routes its button clicks.
/// SetMainQuestData or SetHeroQuestData must run first: each stores the quest ID and cleared flag,
/// then SetQuestData reads the quest tables and the App's current quest data. From those it fills
/// the labels, decides m_isEnabledQuest and picks which buttons show. The click handlers act only
/// on these stored fields, so they reflect the state at the last Set call.
/// </summary>
public class ItemQuestBoard : UnityEngine.MonoBehaviour
{
	public UIButton m_replayButton;

	public UIButton m_startButton;

	public UILabel m_clearedTitle;

	public UILabel m_title;

	public UILabel m_goal;

	public UnityEngine.GameObject m_goalParent;

	public UILabel m_curGoalCount;

	public UILabel m_maxGoalCount;

	public UILabel m_startConditionInfo;

	public ItemRewardInfo m_reward1;

	public ItemRewardInfo m_reward2;

	/// <summary>
	/// Area of a main quest. Only SetMainQuestData writes it, so a hero quest row keeps whatever
	/// value it held before.
	/// </summary>
	private int m_questAreaID;

	private int m_questStageID;

	private int m_questID;

	/// <summary>
	/// True only when this quest is the App's current, uncompleted quest of its kind and its start
	/// condition holds. Only the non-cleared path of SetQuestData sets it.
	/// </summary>
	private bool m_isEnabledQuest;

	private bool m_isCleared;

	private bool m_isMainQuestItem;

	public void SetMainQuestData(int areaID, int questID, bool isCleared)
	{
		// An ID of zero or below is logged and ignored, so the row keeps showing its previous
		// quest.
		if (questID <= 0)
		{
			UnityEngine.Debug.LogError("QuestID is NULL - questID : " + questID);
			return;
		}
		this.m_isMainQuestItem = true;
		this.m_questAreaID = areaID;
		this.m_questID = questID;
		this.m_isCleared = isCleared;
		this.SetQuestData();
	}

	public void SetHeroQuestData(int questID, bool isCleared)
	{
		if (questID <= 0)
		{
			UnityEngine.Debug.LogError("QuestID is NULL - questID : " + questID);
			return;
		}
		this.m_isMainQuestItem = false;
		this.m_questID = questID;
		this.m_isCleared = isCleared;
		this.SetQuestData();
	}

	private void SetQuestData()
	{
		int questUiID = HelperExtensions.TableExtensions.GetInt(DF.TABLE.DB_quest, DF.DB_quest.quest_ui_id, this.m_questID);
		string questString = Util.GetQuestString(DB.GetInt(DF.TABLE.DB_quest_ui, DF.DB_quest_ui.title_id, questUiID));
		// A cleared quest gets only the cleared title, empty rewards and the replay button. The
		// early return leaves m_title, the goal counts and m_isEnabledQuest as they were.
		if (this.m_isCleared)
		{
			this.m_clearedTitle.text = questString;
			this.m_reward1.Clear();
			this.m_reward2.Clear();
			this.m_startButton.gameObject.SetActive(false);
			this.m_startConditionInfo.gameObject.SetActive(false);
			this.m_replayButton.gameObject.SetActive(true);
			return;
		}
		this.m_replayButton.gameObject.SetActive(false);
		if (this.m_isMainQuestItem)
		{
			this.m_questStageID = HelperExtensions.TableExtensions.GetInt(DF.TABLE.DB_quest, DF.DB_quest.limit_stage_start, this.m_questID);
			StoryStageInfo storyStageInfo = App.Instance.GetStoryStageInfo(this.m_questAreaID, this.m_questStageID, BattleStageLevel.Easy);
			// The lookup uses Easy, the same difficulty OnClickStartQuest sets. A non-positive
			// area or stage index in the result counts as not yet reachable.
			this.m_isEnabledQuest = (storyStageInfo.area_index > 0 && storyStageInfo.stage_index > 0 && App.Instance.m_mainQuestData != null && App.Instance.m_mainQuestData.QuestIndex == this.m_questID && !App.Instance.m_mainQuestData.m_isComplete);
			this.m_startConditionInfo.gameObject.SetActive(!this.m_isEnabledQuest);
			this.m_startButton.gameObject.SetActive(this.m_isEnabledQuest);
			if (!this.m_isEnabledQuest)
			{
				this.m_startConditionInfo.text = string.Format(LocalizationManager.Instance.GetString("UI_adventure_mainquest_notice_01"), Util.GetMainQuestConditionText(this.m_questAreaID, this.m_questID));
			}
		}
		else
		{
			// A level requirement of zero or less disables the hero quest outright, and the
			// condition text then shows that value.
			int heroLevel = HelperExtensions.TableExtensions.GetInt(DF.TABLE.DB_quest, DF.DB_quest.start_herolevel_val, this.m_questID);
			if (heroLevel > 0)
			{
				this.m_isEnabledQuest = (App.Instance.IsPossibleStartHeroQuest(heroLevel) && App.Instance.m_heroQuestData != null && App.Instance.m_heroQuestData.QuestIndex == this.m_questID && !App.Instance.m_heroQuestData.m_isComplete);
			}
			else
			{
				this.m_isEnabledQuest = false;
			}
			this.m_startConditionInfo.gameObject.SetActive(!this.m_isEnabledQuest);
			this.m_startButton.gameObject.SetActive(this.m_isEnabledQuest);
			if (!this.m_isEnabledQuest)
			{
				this.m_startConditionInfo.text = string.Format(LocalizationManager.Instance.GetString("UI_hallofhero_lvcon_01"), heroLevel);
			}
		}
		this.m_title.text = questString;
		this.m_goal.text = Util.GetQuestString(DB.GetInt(DF.TABLE.DB_quest_ui, DF.DB_quest_ui.succeed_desc1, questUiID));
		// Current progress is read from the main quest data even for hero quests, so a hero row
		// shows 0 unless the main quest index equals this ID.
		int completeCondition = HelperExtensions.TableExtensions.GetInt(DF.TABLE.DB_quest, DF.DB_quest.complete_con1, this.m_questID);
		if (completeCondition > 0)
		{
			this.m_goalParent.SetActive(true);
			string text = "0";
			if (App.Instance.m_mainQuestData != null && App.Instance.m_mainQuestData.QuestIndex == this.m_questID)
			{
				text = App.Instance.m_mainQuestData.m_curCompleteCount1.ToString();
			}
			this.m_curGoalCount.text = text;
			this.m_maxGoalCount.text = HelperExtensions.TableExtensions.GetInt(DF.TABLE.DB_quest, DF.DB_quest.complete_con_value1, this.m_questID).ToString();
		}
		else
		{
			this.m_goalParent.SetActive(false);
		}
		int openTrans = DB.GetInt(DF.TABLE.DB_quest, DF.DB_quest.open_trans, this.m_questID);
		// With open_trans at zero, the two slots show item rewards 1 and 2. Otherwise the first
		// slot shows the awaken opening and item 1 moves to the second slot, so item 2 is not
		// shown.
		if (openTrans == 0)
		{
			this.m_reward1.Set(DB.GetInt(DF.TABLE.DB_quest, DF.DB_quest.item_id1, this.m_questID), DB.GetInt(DF.TABLE.DB_quest, DF.DB_quest.item_count1, this.m_questID));
			this.m_reward2.Set(DB.GetInt(DF.TABLE.DB_quest, DF.DB_quest.item_id2, this.m_questID), DB.GetInt(DF.TABLE.DB_quest, DF.DB_quest.item_count2, this.m_questID));
		}
		else
		{
			this.m_reward1.SetOpenHeroAwaken(openTrans);
			this.m_reward2.Set(DB.GetInt(DF.TABLE.DB_quest, DF.DB_quest.item_id1, this.m_questID), DB.GetInt(DF.TABLE.DB_quest, DF.DB_quest.item_count1, this.m_questID));
		}
	}

	public void OnClickStartQuest()
	{
		// A disabled quest falls through to OnClickItem. That shows a popup only for a main quest
		// that is not cleared, and does nothing for hero quests.
		if (this.m_isEnabledQuest)
		{
			if (this.m_isMainQuestItem)
			{
				App.Instance.m_selected_area = this.m_questAreaID;
				App.Instance.m_selected_stage = this.m_questStageID;
				// Easy is forced so the story screen opens the same difficulty used for the stage
				// lookup in SetQuestData.
				PrivateDBManager.Instance.m_playedStoryDifficulty.SetDifficulty(BattleStageLevel.Easy);
				sgs_PanelManager.ShowScreen("StoryStage", "StoryStage", true, false, false, false, false);
			}
			else if (App.Instance.m_heroQuestData.IsTalkEnd)
			{
				// Once the hero quest's talk has ended, the quest screen opens directly. Otherwise
				// the dialogue screen runs the quest's talk first.
				sgs_PanelManager.ShowScreen("SoulQuest", "all", true, false, false, false, false);
			}
			else
			{
				sgs_PanelManager.ShowScreen("Dialogue", "Dialogue", true, false, false, false, false);
				PageDialogue panelComponent = Util.GetPanelComponent<PageDialogue>("Dialogue");
				if (panelComponent != null)
				{
					panelComponent.StartQuestMode(null, null, true);
				}
			}
		}
		else
		{
			this.OnClickItem();
		}
	}

	public void OnClickReplay()
	{
		sgs_PanelManager.ShowScreen("Dialogue", "Dialogue", true, true, false, false, false);
		PageDialogue panelComponent = Util.GetPanelComponent<PageDialogue>("Dialogue");
		if (panelComponent != null)
		{
			panelComponent.StartQuestReplayMode(this.m_questID, this.m_isMainQuestItem);
		}
	}

	public void OnClickItem()
	{
		if (!this.m_isMainQuestItem)
		{
			return;
		}
		if (this.m_isCleared)
		{
			return;
		}
		if (!this.m_isEnabledQuest)
		{
			PopupManager.Instance.InstSimpleMessagePopup(string.Format(LocalizationManager.Instance.GetString("SYS_deungeon_adventure_02"), Util.GetMainQuestConditionText(this.m_questAreaID, this.m_questID)), false);
		}
	}
}
