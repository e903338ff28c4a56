/*
 * Runs the chain of panels that open by themselves when the player is in the lobby, as a single
 * MonoBehaviour reached through Instance. The first pass waits for story-map openings to settle,
 * then for confirm screens to close, and shows level-up and content-found alarms, or starts quest
 * dialogue and ends early. The second pass waits until the first clears its busy flag, then opens
 * tutorial, content-open, daily mission and achievement screens, and finally the lobby event
 * popups. HoldAutoScreen is the shared wait: it polls once per frame until a screen/panel pair
 * leaves the panel stack. The two busy flags are the shared state, and StopAutoOpenScreen stops
 * every coroutine here and resets both.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DF;

/// <summary>
/// 자동출력 화면.
/// </summary>
public class AutoShowScreen : MonoBehaviour
{
    /// <summary>
    /// Assigned in Awake only when the instance check returns false, so a duplicate component never
    /// becomes Instance.
    /// </summary>
    private static AutoShowScreen m_this;

    /// <summary>
    /// True while the first pass runs; it blocks new first passes, and the second pass waits on it.
    /// It is cleared at FUNC_END or by StopAutoOpenScreen.
    /// </summary>
    private bool m_isAlreadyCheckAutoScreens;
    /// <summary>
    /// True for the whole second pass; while it is set, neither entry point starts a new pass.
    /// </summary>
    private bool m_isAlreadyCheckAutoScreensSecond;

    /// <summary>
    /// Reset to false before the daily mission alarm; if it is true once the Achievement screen has
    /// closed, the second pass ends without the lobby events.
    /// </summary>
    public bool m_isAchAchievement = false;

   
    public static AutoShowScreen Instance{ get{ return m_this; } }
    public bool IsAlreadyCheckAutoScreens { get { return m_isAlreadyCheckAutoScreens; } }


    void Awake()
    {
        // When another instance is found this one leaves Instance and its flags untouched.
        if (Util.CheckForOtherInstances<AutoShowScreen>(this))
            return;

        m_this = this;
        m_isAlreadyCheckAutoScreens = false;
        m_isAlreadyCheckAutoScreensSecond = false;
    }

    // 자동출력 체크 시작. 로비 입장시 1회.
    public void CheckAutoOpenScreens()
    {
        // Starts only when neither pass is running, no hero awaken slot is open, this is not a
        // friend's lobby, the scene is Lobby, and no UNIT_SCREEN_1 to 9 screen is reserved.
        if (m_isAlreadyCheckAutoScreens == false &&
            m_isAlreadyCheckAutoScreensSecond == false &&
            App.Instance.m_isHeroAwakenSlotOpened == false &&
            App.Instance.IsVisitFriendLobby == false &&
            App.Instance.SCENE == SCENE_STATE.Lobby &&
            App.Instance.m_reserveScreenType != LOBBY_RESERVE_UI_TYPE.UNIT_SCREEN_1 &&
            App.Instance.m_reserveScreenType != LOBBY_RESERVE_UI_TYPE.UNIT_SCREEN_2 &&
            App.Instance.m_reserveScreenType != LOBBY_RESERVE_UI_TYPE.UNIT_SCREEN_3 &&
            App.Instance.m_reserveScreenType != LOBBY_RESERVE_UI_TYPE.UNIT_SCREEN_4 &&
            App.Instance.m_reserveScreenType != LOBBY_RESERVE_UI_TYPE.UNIT_SCREEN_5 &&
            App.Instance.m_reserveScreenType != LOBBY_RESERVE_UI_TYPE.UNIT_SCREEN_6 &&
            App.Instance.m_reserveScreenType != LOBBY_RESERVE_UI_TYPE.UNIT_SCREEN_7 &&
            App.Instance.m_reserveScreenType != LOBBY_RESERVE_UI_TYPE.UNIT_SCREEN_8 &&
            App.Instance.m_reserveScreenType != LOBBY_RESERVE_UI_TYPE.UNIT_SCREEN_9)
        {
            // Also ends an OpenQuestTalk left over from an earlier pass, since it runs on this
            // component too.
            StopAllCoroutines();
            
            m_isAlreadyCheckAutoScreens = true;
            // The flag is set before the start, so further calls are refused until FUNC_END or
            // StopAutoOpenScreen clears it.
            StartCoroutine(CheckAutoOpenScreensCoroutine());
        }  
    }

    // 자동출력 체크 시작 두번째. 로비 체크시. : 각종 알림팝업은 최소한으로 여기서 출력시키시는걸 권장합니다.
    public void CheckAutoOpenScreensSecond()
    {
        // Same gate as the first pass but without the first-pass flag; the coroutine itself waits
        // for that flag to clear. No StopAllCoroutines here, so a running first pass is kept.
        if (m_isAlreadyCheckAutoScreensSecond == false &&
            App.Instance.m_isHeroAwakenSlotOpened == false &&
            App.Instance.IsVisitFriendLobby == false &&
            App.Instance.SCENE == SCENE_STATE.Lobby &&
            App.Instance.m_reserveScreenType != LOBBY_RESERVE_UI_TYPE.UNIT_SCREEN_1 &&
            App.Instance.m_reserveScreenType != LOBBY_RESERVE_UI_TYPE.UNIT_SCREEN_2 &&
            App.Instance.m_reserveScreenType != LOBBY_RESERVE_UI_TYPE.UNIT_SCREEN_3 &&
            App.Instance.m_reserveScreenType != LOBBY_RESERVE_UI_TYPE.UNIT_SCREEN_4 &&
            App.Instance.m_reserveScreenType != LOBBY_RESERVE_UI_TYPE.UNIT_SCREEN_5 &&
            App.Instance.m_reserveScreenType != LOBBY_RESERVE_UI_TYPE.UNIT_SCREEN_6 && 
            App.Instance.m_reserveScreenType != LOBBY_RESERVE_UI_TYPE.UNIT_SCREEN_7 &&
            App.Instance.m_reserveScreenType != LOBBY_RESERVE_UI_TYPE.UNIT_SCREEN_8 &&
            App.Instance.m_reserveScreenType != LOBBY_RESERVE_UI_TYPE.UNIT_SCREEN_9)
        {
            StartCoroutine(CheckAutoOpenScreensCoroutineSecond());
        }
    }

    // 코루틴 중단.
    // 로드, 로비에서 서브 메뉴 전환. 클리어 화면 나가기(로비로) <- 코루틴이 중단되니 꼭 확인해주세요. 중단될 경우 다시 호출해주세요.
    public void StopAutoOpenScreen()
    {
        // Only ends the waiting; panels already shown stay open. Both flags are reset so the entry
        // points can run again.
        StopAllCoroutines();
        m_isAlreadyCheckAutoScreens = false;
        m_isAlreadyCheckAutoScreensSecond = false;
    }
    
    
    // 처음으로 로비에 들어올 때 자동 호출. 게임 접속시 로비 입장.
    // 용사 장비등의 조작성이 떨어질 거 같은 경우, ~~~CoroutineSecond 여기에 넣어주세요. (캡슐이나 퍼즐 등)
    private IEnumerator CheckAutoOpenScreensCoroutine()
    {
        // With the story map page present, waits frame by frame until the area, normal difficulty
        // and hard difficulty open flags are all false.
        if (PageMapStory.Instance != null)
        {
            while (true)
            {
                yield return new WaitForEndOfFrame();

                if (App.Instance.m_isOpenedArea == false && App.Instance.m_isOpenedStoryDifficultyNormal == false && App.Instance.m_isOpenedStoryDifficultyHard == false)
                    break;
            }
        }

        // Each hold waits for the screen to leave the stack; a screen that is not there costs one
        // frame.
        yield return StartCoroutine(HoldAutoScreen("MainQuestClear", "MainQuestClear"));
        yield return StartCoroutine(HoldAutoScreen("UnitCreatedConfirm", "UnitCreatedConfirm"));
        yield return StartCoroutine(HoldAutoScreen("EquipmentConfirm", "EquipmentConfirm"));

        // The quest talk is started without waiting for it, and the goto skips level-up and
        // alarms. FUNC_END then clears the flag at once, and the second pass stops itself on the
        // same condition.
        if (App.Instance.m_isFirstClearQuest == true)
        {
            if (App.Instance.m_isMainQuestMode == false || (App.Instance.m_isMainQuestMode == true && PageMapStory.Instance != null))
            {
                StartCoroutine(OpenQuestTalk());
                goto FUNC_END;
            }
        }

        // Level-up and content-found alarms are skipped while a tutorial is playing.
        if (App.Instance.m_userData.IsPlayingTutorial() == false)
        {
            if (App.Instance.m_isUserLevelUp == true)
            {
                // The screen is shown first so that GetPanelComponent can find the panel to fill
                // with the saved level-up info.
                sgs_PanelManager.ShowScreen("UserLevelUP", "UserLevelUP");
                
                PageUserLevelUp userLevelUpComponent = Util.GetPanelComponent<PageUserLevelUp>("UserLevelUP");
                if (userLevelUpComponent != null)
                    userLevelUpComponent.Set(App.Instance.m_tempLevelUpInfo);

                yield return StartCoroutine(HoldAutoScreen("UserLevelUP", "UserLevelUP"));
            }

            if (App.Instance.m_secretStoreFirstFind == true)
            {
                sgs_PanelManager.ShowScreen("ContentsOpenAlarm", "ContentsOpenAlarm");

                PageContentsOpen userContentsOpenAlarmComponent = Util.GetPanelComponent<PageContentsOpen>("ContentsOpenAlarm");
                if (userContentsOpenAlarmComponent != null)
                    userContentsOpenAlarmComponent.Set(CONTENTS_OPEN.FIND_SECRET);

                // Cleared before the hold, so a pass that starts again does not show the secret
                // store alarm twice.
                App.Instance.m_secretStoreFirstFind = false;
                yield return StartCoroutine(HoldAutoScreen("ContentsOpenAlarm", "ContentsOpenAlarm"));
            }

            if (App.Instance.m_bossFind == true)
            {
                // Reuses the ContentsOpenAlarm panel; it opens only after the secret store alarm
                // has left the stack, because the hold above waits for that.
                sgs_PanelManager.ShowScreen("ContentsOpenAlarm", "ContentsOpenAlarm");

                PageContentsOpen userContentsOpenAlarmComponent = Util.GetPanelComponent<PageContentsOpen>("ContentsOpenAlarm");
                if (userContentsOpenAlarmComponent != null)
                    userContentsOpenAlarmComponent.Set(CONTENTS_OPEN.FIND_BOSS);

                App.Instance.m_bossFind = false;
                yield return StartCoroutine(HoldAutoScreen("ContentsOpenAlarm", "ContentsOpenAlarm"));
            }
		}

        // An accepted and completed main quest with the story map open switches to main quest mode
        // and starts the talk without waiting for it.
        if (App.Instance.m_mainQuestData != null && 
            App.Instance.m_mainQuestData.m_isAccept == true && 
            App.Instance.m_mainQuestData.m_isComplete == true &&
            PageMapStory.Instance != null)
        {
            App.Instance.m_isMainQuestMode = true;
            StartCoroutine(OpenQuestTalk());
        }

    // Reached both by the goto and by normal flow; clearing the flag lets the waiting second pass
    // go on.
    FUNC_END:
        m_isAlreadyCheckAutoScreens = false;
    }

    private IEnumerator CheckAutoOpenScreensCoroutineSecond()
    {
        // Set before the wait, so a second call while this pass waits starts no other pass.
        m_isAlreadyCheckAutoScreensSecond = true;

        while(m_isAlreadyCheckAutoScreens == true)
            yield return new WaitForEndOfFrame();

        // Ends the pass at once if the current screen is not Lobby, for example after a sub menu
        // opened during the wait.
        sgs_Screen currentScreen = sgs_PanelManager.GetCurrentScreen();
        if (currentScreen == null || currentScreen.name != "Lobby")
        {
            m_isAlreadyCheckAutoScreensSecond = false;
            yield break;
        }

        // Mirrors the first pass: if it opened quest talk or the level-up screen, this pass ends
        // so it does not cover them.
        if (
            (App.Instance.m_isFirstClearQuest == true && 
            (App.Instance.m_isMainQuestMode == false || (App.Instance.m_isMainQuestMode == true && PageMapStory.Instance != null))) || 
            App.Instance.m_isUserLevelUp)
        {
            m_isAlreadyCheckAutoScreensSecond = false;
            yield break;
        }

        // The body runs at most once: each path ends in yield break or the break at the bottom.
        // The loop only gives a one-frame wait and an early exit.
        while (true)
        {
            yield return new WaitForEndOfFrame();

            // 용사 조각상 첫 느낌표.
            if (App.Instance.m_userData.GetConditionTutorialChack(TUTORIAL_CONDITION_PLAY.HeroQuestStart))
            {
                sgs_PanelManager.ShowScreen("UX12_SelectSoulQuest", "all");

                PageTutorialSoulListQuest tutorialHeroQuest = Util.GetPanelComponent<PageTutorialSoulListQuest>("UX12_SelectSoulQuest");
                if (tutorialHeroQuest != null)
                    tutorialHeroQuest.OnSoulListQuest();

                App.Instance.m_isContentsOpenBlockedEscapeKey = true;

                m_isAlreadyCheckAutoScreensSecond = false;
                yield break;
            }

            // 용사 변경 튜토리얼 첫 시작.
            currentScreen = sgs_PanelManager.GetCurrentScreen();
            if (currentScreen != null && currentScreen.name == "Lobby")
            {
                if (App.Instance.m_userData.GetConditionTutorialChack(TUTORIAL_CONDITION_PLAY.HeroChangeStart))
                {
                    sgs_PanelManager.ShowScreen("UX15_SoulistChange1", "all");
                    App.Instance.m_isContentsOpenBlockedEscapeKey = true;

                    m_isAlreadyCheckAutoScreensSecond = false;
                    yield break;
                }
            }
            
            // 컨텐츠 처음 진입시. : 꼭 체크할 항목만 한개씩 넣어주세요.
            if (App.Instance.m_openContentsTypeList.Count > 0)
            {
                sgs_PanelManager.ShowScreen("ContentsOpenLobby", "ContentsOpenLobby");

                PageContentsOpenLobby contentsOpen = Util.GetPanelComponent<PageContentsOpenLobby>("ContentsOpenLobby");
                if (contentsOpen != null)
                    contentsOpen.Set(App.Instance.m_openContentsTypeList[0]);

                m_isAlreadyCheckAutoScreensSecond = false;
                yield break;
            }
            
            // 소탕 진행중인 데일리 미션.
            if (App.Instance.m_missionState != MISSION_STATE.None)
            {
                // Reset so that the achievement check below sees only what happens from here on.
                m_isAchAchievement = false;
                sgs_PanelManager.ShowScreen("DailyMissionClearAlarm", "DailyMissionClearAlarm");
                yield return StartCoroutine(HoldAutoScreen("DailyMissionClearAlarm", "DailyMissionClearAlarm"));
            }
            
            // 업적 보상 대기열.
            yield return StartCoroutine(HoldAutoScreen("Achievement", "Achievement"));
            // A set flag ends the pass here, so the lobby events are skipped.
            if (m_isAchAchievement == true)
            {
                m_isAlreadyCheckAutoScreensSecond = false;
                yield break;
            }

            break;
        }

        // Awaited before the flag is cleared, so no new second pass starts while event popups are
        // still on screen.
        yield return StartCoroutine(CheckLobbyEvent());

        m_isAlreadyCheckAutoScreensSecond = false;
    }

    /// <summary>
    /// Uses main quest data in main quest mode, otherwise hero quest data. A completed quest with
    /// no finish dialog is closed out; otherwise the dialogue opens in quest mode unless its talk
    /// has ended. The input-block popup is removed at the end.
    /// </summary>
    public IEnumerator OpenQuestTalk()
    {
        yield return new WaitForEndOfFrame();

        // These defaults stand when the data is null: questIndex 0 skips the completion branch,
        // and isTalkEnd false still opens the dialogue in the last branch.
        int questIndex = 0;
        bool isAccept = false;
        bool isComplete = false;
        bool isTalkEnd = false;

        if (App.Instance.m_isMainQuestMode == true)
        {
            // In main quest mode nothing happens without the story map page, and the input-block
            // popup is kept.
            if (PageMapStory.Instance == null)
                yield break;

            if (App.Instance.m_mainQuestData != null)
            {
                questIndex = App.Instance.m_mainQuestData.QuestIndex;
                isAccept = App.Instance.m_mainQuestData.m_isAccept;
                isComplete = App.Instance.m_mainQuestData.m_isComplete;
                isTalkEnd = App.Instance.m_mainQuestData.IsTalkEnd;
            }
        }
        else
        {
            if (App.Instance.m_heroQuestData != null)
            {
                questIndex = App.Instance.m_heroQuestData.QuestIndex;
                isAccept = App.Instance.m_heroQuestData.m_isAccept;
                isComplete = App.Instance.m_heroQuestData.m_isComplete;
                isTalkEnd = App.Instance.m_heroQuestData.IsTalkEnd;
            }
        }

        if (questIndex > 0 && isAccept == true && isComplete == true)
        {
            // A null or empty finish dialog means the completed quest has no closing talk.
            string finishDialogName = DB.GetString(DF.TABLE.DB_quest, DF.DB_quest.finish_dialog, questIndex, false);
            if (finishDialogName == null || finishDialogName == string.Empty)
            {
                App.Instance.m_isFirstClearQuest = false;

                if (App.Instance.m_isMainQuestMode == true)
                {
                    // Safe to dereference: in main quest mode questIndex is above 0 only when
                    // m_mainQuestData was not null.
                    App.Instance.m_mainQuestData.IsTalkEnd = true;
                    PacketManager.Instance.gameClient.RequestMainQuestReward(questIndex);
                }
                else
                {
                    sgs_PanelManager.ShowScreen("SoulQuest", "all", false);
                }
            }
            else if (isTalkEnd == false)
            {
                if (App.Instance.m_isMainQuestMode == true)
                {
                    // The main quest dialogue is shown with two extra true arguments, and the hero
                    // quest dialogue with false.
                    sgs_PanelManager.ShowScreen("Dialogue", "Dialogue", true, true);
                }
                else
                {
                    sgs_PanelManager.ShowScreen("Dialogue", "Dialogue", false);
                }

                PageDialogue dialogueComponent = Util.GetPanelComponent<PageDialogue>("Dialogue");
                if (dialogueComponent != null)
			        dialogueComponent.StartQuestMode();
            }
        }
        else if (isTalkEnd == false)
        {
            if (App.Instance.m_isMainQuestMode == true)
            {
                sgs_PanelManager.ShowScreen("Dialogue", "Dialogue", true, true);
            }
            else
            {
                sgs_PanelManager.ShowScreen("Dialogue", "Dialogue", false);
            }

            PageDialogue dialogueComponent = Util.GetPanelComponent<PageDialogue>("Dialogue");
            if (dialogueComponent != null)
			    dialogueComponent.StartQuestMode();
        }

        // Reached on every path except the early exit for a missing story map.
        PopupManager.Instance.DestroyInputBlockPopup(true);
    }

    public IEnumerator CheckLobbyEvent()
    {
        sgs_Screen currentScreen = sgs_PanelManager.GetCurrentScreen();
        // Events show only on the Lobby screen and never during a tutorial.
        if (currentScreen == null || currentScreen.name != "Lobby")
        {
            yield break;
        }

        if (App.Instance.m_userData.IsPlayingTutorial())
        {
            yield break;
        }

        // 처음 진입시 이벤트 팝업.
        bool isFirstChack = false;
        // Login popups need a connection that is not the first one, arrival from the Login scene
        // and the availability flag. The flag is cleared afterwards, so they show once per login.
        if (App.Instance.m_userData.m_isFirstConnect == false &&
            App.Instance.SCENE_LAST == SCENE_STATE.Login &&
            GameEvent.Instance.IsLoginEventPopupAvailable == true)
        {
            // 전체 공지.
            if (GameEvent.Instance.CheckNoticeEventPopup())
                yield return StartCoroutine(HoldAutoScreen("Event_Update", "all"));

            // 첫구매.
            if (GameEvent.Instance.CheckFirstPurchaseEventPopup())
                yield return StartCoroutine(HoldAutoScreen("Event_Special", "all"));

            // 패키지 구매.
            if (GameEvent.Instance.CheckPackageEventPopup())
            {
                // The package check waits on two screens in order: Event_Special, then
                // Event_Monthly.
                yield return StartCoroutine(HoldAutoScreen("Event_Special", "all"));
                yield return StartCoroutine(HoldAutoScreen("Event_Monthly", "all"));
            }

            GameEvent.Instance.IsLoginEventPopupAvailable = false;
            isFirstChack = true;
        }

        // A one-frame gap before the growth package check.
        yield return new WaitForEndOfFrame();

        // 성장 패키지 알림 처리.
        if (GameEvent.Instance.CheckConditionPackageEventPopup())
        {
            // Waits in turn for the special event, the condition event and the Report2 panel.
            yield return StartCoroutine(HoldAutoScreen("Event_Special", "all"));
            yield return StartCoroutine(HoldAutoScreen("Event_Condition", "all"));
            yield return StartCoroutine(HoldAutoScreen("Report2", "Report2"));
        }

        yield return new WaitForEndOfFrame();

        // 포스팅.
        if (SocialPost.Instance.CheckCompletedPostCondition())
            yield return StartCoroutine(HoldAutoScreen("Report2", "Report2"));

        // 진입.
        if (isFirstChack == true && Lobby.Instance != null)
            Lobby.Instance.ChackDecoration();
    }

    /// <summary>
    /// Polls after each frame and waits at least one frame even when the pair is already gone. It
    /// never ends while the pair stays on the stack.
    /// </summary>
    private IEnumerator HoldAutoScreen(string screenName, string panelName)
    {
        while (true)
        {
            yield return new WaitForEndOfFrame();

            if (sgs_PanelManager.IsExistStackList(screenName, panelName) == false)
                break;
        }
    }
}
