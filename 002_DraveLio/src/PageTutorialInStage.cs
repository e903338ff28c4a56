/*
 * Handles clicks on tutorial overlay panels. Each handler hides the current overlay, shows the
 * next screen or overlay through sgs_PanelManager, and hands the real action to the page behind
 * it. Several branches depend on App.Instance.m_userData.m_tutorialSeqPlay, so the same click
 * leads to different next steps as the tutorial progresses. A static Instance points to the live
 * page between Awake and OnDestroy.
 */
using System;

using UnityEngine;

public class PageTutorialInStage : UIBasePage
{
    // Static Var Start
    static PageTutorialInStage m_this;
    public static PageTutorialInStage Instance { get { return m_this; } }
    // Static Var End

    //--[FUNCTION START]--
    private void Awake()
    {
        m_this = this;
    }

    private void OnDestroy()
    {
        m_this = null;
    }

    #region << InGame >>

    public void OnClickInStage()
    {
        sgs_PanelManager.HideScreen("UX04_SelectStory", "all", false, false, false);
        sgs_PanelManager.ShowScreen("Story", "all", false, false, false, false, false);
        // At EndUnitEnhance this only re-enables the escape key; at GameEnd1_1 it stops after
        // showing the story map; any other step also opens the stage selection overlay.
        if (App.Instance.m_userData.m_tutorialSeqPlay == TUTORIAL_SEQ_PLAY.EndUnitEnhance)
        {
            App.Instance.m_isBlockedEscapeKey = false;
        }
        else if (App.Instance.m_userData.m_tutorialSeqPlay != TUTORIAL_SEQ_PLAY.GameEnd1_1)   // No Selecte 1-2
        {
            sgs_PanelManager.ShowScreen("UX05_SelectStage", "all",true, false, false, false, false);
        }
    }

    public void OnClickInStageSelect()
    {
        sgs_PanelManager.HideScreen("UX05_SelectStage", "all", false, false, false);

        // Always passes 1, 1 to SelectStoryStage before opening the stage overlay.
        PageMapStory.Instance.SelectStoryStage(1, 1);
        sgs_PanelManager.ShowScreen("UX06_StoryStage", "all", true, false, false, false, false);
    }

    public void OnClickInSelectStageReady()
    {
        sgs_PanelManager.HideScreen("UX06_StoryStage", "all", false, false, false);

        PageStoryStage pageStoryStage = null;

        if (pageStoryStage == null)
        {
            // Looks up the StoryStage panel and triggers its start action as if the player had
            // pressed it.
            pageStoryStage = Util.GetPanelComponent<PageStoryStage>("StoryStage");
        }

        pageStoryStage.StartClick();     // 스테이지 시작 버튼     
    }

    public void OnClickQuestRewardOK()
    {
        sgs_PanelManager.HideScreen("UX08_MainQuestClear", "all", false, false, false);
        sgs_PanelManager.HideScreen("MainQuestClear", "MainQuestClear", false, false, false);
        // m_ingameStart is cleared before the branch, so it is reset whatever the current tutorial
        // step is.
        App.Instance.m_userData.m_ingameStart = false;
        if (App.Instance.m_userData.m_tutorialSeqPlay == TUTORIAL_SEQ_PLAY.StartUnitEquipment)
        {
            sgs_PanelManager.ShowScreen("Story", "all", false, false, false, false, false);
            // Only at StartUnitEquipment does this return to the story map and show dialog
            // tutorial_201, with PrologueLobbyBack passed as its action.
            System.Action action = PageMapStory.Instance.PrologueLobbyBack;
            Util.ShowPageNormalDialogMode("tutorial_201", null, action);
        }
    }

    public void OnClickInStoryStageBack()
    {
        sgs_PanelManager.HideScreen("UX09_Back(Lobby)", "all", false, false, false);
        sgs_PanelManager.ShowParentScreen();
    }

    #endregion

    #region << UnitScreen >>

    public void OnclickUnitScreen()
    {
        // 유노스 1-13 이후 출력
        if (sgs_PanelManager.IsShowedPanel("UX01_SelectUnitEnhance", "all") == true)
        {
            // Closes whichever unit selection overlay is still visible before the unit screen is
            // shown.
            sgs_PanelManager.HideScreen("UX01_SelectUnitEnhance", "all", false, false, false);
        }
        if (sgs_PanelManager.IsShowedPanel("UX01_SelectUnitEquipment", "all") == true)
        {
            sgs_PanelManager.HideScreen("UX01_SelectUnitEquipment", "all", false, false, false);
        }
        sgs_PanelManager.ShowScreen("UnitScreen", "all", false, false, false, false, false);

        // The next step depends on tutorial progress. StartUnitEquipment shows dialog tutorial_202
        // before the equipment step, EndUnitEquipmentMain runs that step directly with no dialog,
        // and StartUnitEnhance checks the main unit's level.
        if (App.Instance.m_userData.m_tutorialSeqPlay == TUTORIAL_SEQ_PLAY.StartUnitEquipment)
        {
            // 특정 시퀀스에만 출력
            System.Action action = TutorialManager.Instance.TutorialUnitEquiment;
            Util.ShowPageNormalDialogMode("tutorial_202", null, action);
        }
        else if (App.Instance.m_userData.m_tutorialSeqPlay == TUTORIAL_SEQ_PLAY.EndUnitEquipmentMain)
        {
            // 장비 튜토리얼 완료
            TutorialManager.Instance.TutorialUnitEquiment();
        }
        else if (App.Instance.m_userData.m_tutorialSeqPlay == TUTORIAL_SEQ_PLAY.StartUnitEnhance)
        {
            // Reaching the main unit's level cap finishes the enhance step: the local step is set
            // to EndUnitEnhance before the server request is sent, and dialog tutorial_304 leads
            // back to the lobby. Below the cap, tutorial_302 continues the level-up guidance.
            if (App.Instance.GetMainUnit().Level >= App.Instance.GetMainUnit().LimitLevel)
            {
                App.Instance.m_userData.m_tutorialSeqPlay = TUTORIAL_SEQ_PLAY.EndUnitEnhance;

                PacketManager.Instance.gameClient.RequestTutorialSequenceUpdate(TUTORIAL_SEQ_PLAY.EndUnitEnhance);

                //완료.
                System.Action action = TutorialManager.Instance.TutorialUnitBackLobby;
                Util.ShowPageNormalDialogMode("tutorial_304", null, action);
            }
            else
            {
                //캐릭터 레벨업
                System.Action action = TutorialManager.Instance.TutorialInUnit;
                Util.ShowPageNormalDialogMode("tutorial_302", null, action);
            }
        }
    }

    #endregion

    #region << Unit Enhance & CharacterLevelUP >>

    #region << Unit Enhance >>

    public void OnClickUnitEnhance()
    {
        PageUnitScreen UnitScreen = Util.GetPanelComponent<PageUnitScreen>("UnitScreen");

        // Nothing happens if the UnitScreen panel is not found; otherwise the enhance overlay is
        // swapped in and its sequence started.
        if (UnitScreen != null)
        {
            // 유닛 아이콘 부분
            sgs_PanelManager.HideScreen("UX02_SelectUnitEnhance", "all", false, false, false);

            UnitScreen.m_unitInfoView.OnClickEnhanceFood();
            sgs_PanelManager.ShowScreen("UX03_UnitEnhance", "all", true, false, false, false, false);
            PageTutorialUnitEnhance pageEnhance = Util.GetPanelComponent<PageTutorialUnitEnhance>("UX03_UnitEnhance");
            if (pageEnhance != null)
            {
                pageEnhance.OnSetEnhanceSeq();
            }
        }
    }

    #endregion

    #region << Unit Skill >>

    public void OnClickUnitSkill()
    {
        // 유닛 스킬 부분 튜토리얼 없음
    }

    public void OnClickUnitSkillUP()
    {
        // 유닛 스킬 부분 튜토리얼 없음
    }

    #endregion

    #endregion

    #region << SoulQuest >>

    public void OnClickAcceptQuest()
    {
        // 퀘스트 받기 -> 기존 함수 호출(수락 팝업 제거 작업)
        PageSoulQuest pageSoulQuest = null;
        if (pageSoulQuest == null)
        {
            pageSoulQuest = Util.GetPanelComponent<PageSoulQuest>("SoulQuest");
        }

        if (pageSoulQuest != null)
        {
            // If the start overlay is still open, closing it also lifts the escape key block
            // before the quest is accepted.
            if (sgs_PanelManager.IsShowedPanel("UX13_StartSoulQuest", "all") == true)
            {
                sgs_PanelManager.HideScreen("UX13_StartSoulQuest", "all", false, false, false);
                App.Instance.m_isContentsOpenBlockedEscapeKey = false;
            }
            pageSoulQuest.OnClickAcceptQuest(); // 퀘스트 받기
        }
    }

    #endregion

    #region << Soul >>

    public void OnClickSoulListChange()
    {
        sgs_PanelManager.HideScreen("UX15_SoulistChange1", "all", false, false, false);
        sgs_PanelManager.ShowScreen("Hero", "all", false, false, false, false, false);
        sgs_PanelManager.ShowScreen("UX16_SoulistChange2", "all", false, false, false, false, false);
        // Swaps the step-one overlay for the Hero screen and the step-two overlay, then starts
        // that overlay's sequence if its page is found.
        PageTutorialSoulListChange pageTutorial = Util.GetPanelComponent<PageTutorialSoulListChange>("UX16_SoulistChange2");
        if(pageTutorial != null)
        {
            pageTutorial.OnSetSoulChangeSeq();
        }
    }

    #endregion

    //--[FUNCTION END]--
}
