/*
 * Shows the quest-clear result and decides what follows once the page hides. SetData fills the
 * title, goal and up to two reward slots, and remembers either a unit UUID or an equipment UUID
 * taken from the rewards. OnHide then picks one path in order: a tutorial dialog, the ending cut
 * scene, the gained unit, the gained equipment, or only the auto-open screen check. The gained
 * unit or item must already be in App's unit or equipment list when the page hides.
 */
using UnityEngine;
using HelperExtensions;

public class PageMainQuestClear : UIBasePage
{
    /// <summary>
    /// At most one of these two UUIDs drives OnHide, and the unit UUID is checked first.
    /// </summary>
    private string m_getSoulUUID = null;
    private string m_getEquipUUID = null;
	private ItemResultInfo m_rewardInfo1;
	private ItemResultInfo m_rewardInfo2;
	private bool m_isShowEndingCutScene = false;

    public UILabel m_title = null;
    public UILabel m_goal = null;
    public ItemRewardInfo m_reward1;
    public ItemRewardInfo m_reward2;

    public void Start()
    {
        
    }

    public override void OnHide()
    {
        base.OnHide();

        // During a tutorial, the sequence step picks a dialog, the escape key is blocked and the
        // method returns, so no reward screen or ending is shown. Steps not listed show no dialog
        // but still block escape.
        if (App.Instance.m_userData.IsPlayingTutorial())
        {
            switch (App.Instance.m_userData.m_tutorialSeqPlay)
            {
                case TUTORIAL_SEQ_PLAY.StartUnitEquipment:
                    Util.ShowPageNormalDialogMode("tutorial_201", null, PageMapStory.Instance.PrologueLobbyBack);
                    break;
                case TUTORIAL_SEQ_PLAY.StartUnitEnhance:
                    Util.ShowPageNormalDialogMode("tutorial_301", null, PageMapStory.Instance.PrologueLobbyBack);
                    break;
                case TUTORIAL_SEQ_PLAY.StartTrainingGroundStep2:
                    Util.ShowPageNormalDialogMode("training02_start", null, App.Instance.TutorialTraining);
                    break;
                case TUTORIAL_SEQ_PLAY.StartTrainingGroundStep3:
                    Util.ShowPageNormalDialogMode("training03_start", null, App.Instance.TutorialTraining);
                    break;
            }

            App.Instance.m_isBlockedEscapeKey = true;

            return;
        }
		// 엔딩이 가장 우선된다.
		else if (m_isShowEndingCutScene == true) {
			App.Instance.LoadLevel(SCENE_STATE.CutScene_Ending); // 어쩔수 없이 강제로 로딩한다.
			return;
		}

        // Gained unit: it must be in App's unit list, or an error is logged and nothing else
        // opens.
        if (m_getSoulUUID != null)
        {
            if (!App.Instance.m_gameUnitList.ContainsKey(m_getSoulUUID))
            {
                Debug.LogError("획득한 영웅을 찾을 수 없습니다 : UUID : " + m_getSoulUUID);
                return;
            }

            // When the lobby main screen is not active, the auto-open screens are checked before
            // the reward screen is opened.
            if (!sgs_PanelManager.Instance.IsActivedLobbyMainScreen())
            {
                AutoShowScreen.Instance.CheckAutoOpenScreens();
            }

            if (Lobby.Instance != null)
            {
                //영웅보구기 연출때문에 넣언건데 스토리로 진입하는 페이지는 Lobby의 
                //OpenAfterGettingReword 함수가 StopAllCoroutines을 할수 없어서 
                //초기화를 못해주기 때문에 이렇게 처리 합니다.
                Lobby.Instance.StopAllCoroutines(); 
            }

            CardData cardData = App.Instance.m_gameUnitList[m_getSoulUUID];

            // A gamble soul in either reward opens the first-soul list dialog for the unit's
            // evolution ID; otherwise every screen is deactivated and the unit confirm page is
            // shown.
            if ((m_rewardInfo1.type == ItemType.Gamble_Soul) || (m_rewardInfo2.type == ItemType.Gamble_Soul))
			{
				Util.ShowFirstSoullistDialogue(cardData.EvolutionID);
			}
			else {
                sgs_PanelManager.DeactiveAllScreens(sgs_PanelManager.Instance.IsActivedLobbyMainScreen());
                sgs_PanelManager.ShowScreen("UnitCreatedConfirm", "UnitCreatedConfirm", true, true, false, false, false);
                PageUnitCreatedConfirm pageUnitCreatedConfirm = Util.GetPanelComponent<PageUnitCreatedConfirm>("UnitCreatedConfirm");
                pageUnitCreatedConfirm.Set(cardData, null, null);
			}
        }
        else if (null != m_getEquipUUID)
        {
            // Gained equipment: it must be in App's equipment list, or an error is logged and the
            // confirm page is skipped.
            if (!App.Instance.m_equipmentList.ContainsKey(m_getEquipUUID))
            {
                Debug.LogError("획득한 장비를 찾을 수 없습니다 : UUID : " + m_getEquipUUID);
                return;
            }
 
            if (!sgs_PanelManager.Instance.IsActivedLobbyMainScreen())
            {
                AutoShowScreen.Instance.CheckAutoOpenScreens();
            }

            if (Lobby.Instance != null)
            {
                //영웅보구기 연출때문에 넣언건데 스토리로 진입하는 페이지는 Lobby의 
                //OpenAfterGettingReword 함수가 StopAllCoroutines을 할수 없어서 
                //초기화를 못해주기 때문에 이렇게 처리 합니다.
                Lobby.Instance.StopAllCoroutines(); 
            }

            // Same screen reset as the unit path, then the equipment confirm page shows the stored
            // item.
            sgs_PanelManager.DeactiveAllScreens(sgs_PanelManager.Instance.IsActivedLobbyMainScreen());
            sgs_PanelManager.ShowScreen("EquipmentConfirm", "EquipmentConfirm", true, true, false, false, false);
            PageEquipmentConfirm pageUnitCreatedConfirm = Util.GetPanelComponent<PageEquipmentConfirm>("EquipmentConfirm");
            pageUnitCreatedConfirm.Set(App.Instance.m_equipmentList[m_getEquipUUID], null, null);
        }
        else
        {
            // No unit or equipment reward: only the auto-open screen check runs.
            if (!sgs_PanelManager.Instance.IsActivedLobbyMainScreen())
            {
                AutoShowScreen.Instance.CheckAutoOpenScreens();
            }
        }
    }

	/// <summary>
	/// The title and goal come from the quest UI row that the quest's quest_ui_id points to. A
	/// reward slot is shown only when its item ID is above 0.
	/// </summary>
	public void SetData(int questID, ItemResultInfo reward1, ItemResultInfo reward2, bool isShowEndingCutScene)
    {
		m_isShowEndingCutScene = isShowEndingCutScene;
		m_rewardInfo1 = reward1;
		m_rewardInfo2 = reward2;

		int questUIID = DF.TABLE.DB_quest.GetInt(DF.DB_quest.quest_ui_id, questID);

		m_title.text = string.Format(LocalizationManager.Instance.GetString("UI_ingame_clear_02"), Util.GetQuestString(DB.GetInt(DF.TABLE.DB_quest_ui, DF.DB_quest_ui.title_id, questUIID)));
		m_goal.text =  Util.GetQuestString(DB.GetInt(DF.TABLE.DB_quest_ui, DF.DB_quest_ui.title_sub_id, questUIID));

		if( reward1.itemId > 0 ) {
			m_reward1.gameObject.SetActive(true);
			m_reward1.Set(reward1.itemId, reward1.itemCount);
		}
		else {
			m_reward1.gameObject.SetActive(false);
		}

		if( reward2.itemId > 0 ) {
			m_reward2.gameObject.SetActive(true);
			m_reward2.Set(reward2.itemId, reward2.itemCount);
		}
		else {
			m_reward2.gameObject.SetActive(false);
		}

		// Picks which UUID OnHide will use: a soul in reward1, then a soul in reward2, then
		// equipment in reward1, then equipment in reward2. A soul reward always wins over
		// equipment in either slot.
		if ((reward1.type == ItemType.Gamble_Soul) || (reward1.type == ItemType.Soul)) {
			m_getSoulUUID = reward1.uuid.ToString();
		}
		else if ((reward2.type == ItemType.Gamble_Soul) || (reward2.type == ItemType.Soul)) {
			m_getSoulUUID = reward2.uuid.ToString();
		}
		else if (reward1.type == ItemType.Equipment) {
			m_getEquipUUID = reward1.uuid.ToString();
		}
		else if (reward2.type == ItemType.Equipment) {
			m_getEquipUUID = reward2.uuid.ToString();
		}

		SoundManager.PlaySFX(Util.LoadAudioClip("success01", "Sounds/UISound"), false, 0f, float.MaxValue,float.MaxValue);
    }

    public void OnClickConfirm()
    {
        sgs_PanelManager.ShowParentScreen();
    }
}
