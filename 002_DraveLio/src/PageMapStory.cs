/*
 * Drives the story map page, which shows one area of stages at a time for the selected difficulty,
 * with the hero animation on the last played stage, an optional boss animation, area buttons, and
 * the equipment mission and perfect clear marks. OnShow restores the saved difficulty into
 * App.Instance.m_selectedStageLevel and calls UpdateStoryMap. That method picks an area index and
 * hands it to CreateArea, which clamps the index, rebuilds the area prefab and its widgets, and
 * starts the unlock alarm coroutine. Navigation and difficulty handlers all route back through
 * CreateArea. The reward callbacks funnel through ProcessMissionClear, which opens the matching
 * confirm screen. OnHide releases the animations and arrow marks but keeps the remembered area,
 * difficulty and area object.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;

using HelperExtensions;

public class PageMapStory : UIBasePage
{
    /// <summary>
    /// Backing field for Instance; Awake sets it and OnDestroy clears it unconditionally, so the
    /// last page awakened wins and destroying any page leaves it null.
    /// </summary>
    private static PageMapStory m_this;

    /// <summary>
    /// Boss promotion ID that m_lastBossAniObject was created for; 0 means no boss has been built
    /// since the last OnHide. CreateArea compares it with App.Instance.m_activatedBossPromotionID
    /// to choose between recreating the boss and only moving it.
    /// </summary>
    private int m_prevBossPromotionID = 0;
    private int m_prevDropInfoAreaID = 0;
    /// <summary>
    /// Highest area open for the selected difficulty, refreshed at the top of every CreateArea; it
    /// caps area navigation and decides how many area buttons are visible.
    /// </summary>
    private int m_maxAreaIndex = 0;
    /// <summary>
    /// Area last built by CreateArea, or 0 before the first build. UpdateStoryMap prefers it over
    /// the saved last-played area. Nothing in this class resets it, so it survives hide and show
    /// and difficulty changes.
    /// </summary>
    private int m_prevAreaIndex = 0;
    /// <summary>
    /// True while ProcessingOpenAlarm is running. It stops CreateArea from starting a second copy,
    /// and it makes OnEscape spend the key on the alarm.
    /// </summary>
    private bool m_isAlreadyProcessOpenAlram = false;

    private List<GameObject> m_questMarkList = new List<GameObject>();
    /// <summary>
    /// Arrow objects created by FollowGetUnitMaterial; OnHide destroys them all and empties the
    /// list.
    /// </summary>
    private List<GameObject> m_materialMarkList = new List<GameObject>();

    /// <summary>
    /// Hero animation standing on the last played stage; created and deleted through UnitAniForNGUI
    /// rather than Destroy.
    /// </summary>
    private CharacterAnimation m_unitAniObject = null;
    private CharacterAnimation m_lastBossAniObject = null;

    /// <summary>
    /// Difficulty the current area was built for; together with m_prevAreaIndex and
    /// m_prevBossPromotionID it is the key CreateArea checks before rebuilding.
    /// </summary>
    private BattleStageLevel m_prevDifficulty = BattleStageLevel.None;

    /// <summary>
    /// Area instance currently parented under m_stageView. Navigation, info and state handlers read
    /// it directly, so they require CreateArea to have built an area first.
    /// </summary>
    ItemStoryArea m_currentArea = null;
    /// <summary>
    /// Stage button the hero was last placed on, as found by CreateUnitAni; null when the last
    /// played stage is not in the shown area.
    /// </summary>
    ItemStoryStage m_lastPlayedStage = null;

    public GameObject m_stageView;
    public UILabel m_storyAreaName;

    public UIButton m_prevAreaButton;
    public UIButton m_nextAreaButton;

    public UIToggle m_difficultyPopupButton;
    public UIToggle m_difficultyNormal;
    public UIToggle m_difficultyChallenge;
    public UIToggle m_difficultyLegend;
    public UILabel m_difficultyText;

    public UITexture m_equipmentSetIcon;
    public GameObject m_completeEquipmentMission;
    public GameObject m_nonCompleteEquipmentMission;

    public UILabel m_currentStarCount;
    public GameObject m_completePerfectClear;
    public GameObject m_nonCompletePerfectClear;
    public GameObject m_perfectClearText;

    public GameObject m_mainQuestInfoButton;
    public GameObject m_possibleStartMainQuest;

    public StoryDropInfo m_dropInfoView;
    public StoryPerfectClearInfo m_perfectClearInfoView;
    public StoryMainQuestInfo m_mainQuestInfoView;

    public UIGrid m_areaButtonGrid;
    /// <summary>
    /// Button i stands for area i + 1; CreateArea shows it only while i &lt; m_maxAreaIndex and
    /// ticks its CheckMark child for the current area.
    /// </summary>
    public GameObject[] m_areaButtons;

    /// <summary>
    /// One popup shared by all three unlock messages. Deactivating it, as OnClickCloseAreaAlarm
    /// does, is what lets ProcessingOpenAlarm move to the next message.
    /// </summary>
    public GameObject m_openAreaAlarm;
    public UILabel m_openAreaAlarmLabel;

    public static PageMapStory Instance
    {
        get { return m_this; }
    }

    void Awake()
    {
        m_this = this;
    }

    void OnDestroy()
    {
        m_this = null;
    }

    /// <summary>
    /// Unity calls Start once, on the first enabled frame, unlike OnShow which runs on every show.
    /// The input block is raised only when a first-clear quest is pending or the main quest is both
    /// accepted and complete.
    /// </summary>
    public void Start()
    {
        if (App.Instance.m_isFirstClearQuest ||
            (App.Instance.m_mainQuestData != null &&
            App.Instance.m_mainQuestData.m_isAccept &&
            App.Instance.m_mainQuestData.m_isComplete))
        {
            PopupManager.Instance.InstInputBlockPopup(true, true);
        }
    }

    public override void OnShow()
    {
        base.OnShow();

        // Each show asks the server for a heartbeat and fresh perfect clear data before the map is
        // rebuilt.
        PacketManager.Instance.gameClient.RequestHeartBeat();
        PacketManager.Instance.gameClient.RequestPerfectClear();

        // Sub views left open from an earlier visit are closed before anything else is drawn.
        OnClickCloseSubView();

        m_openAreaAlarm.SetActive(false);
        // Cleared before UpdateStoryMap below, because CreateArea starts the alarm coroutine only
        // while this flag is false.
        m_isAlreadyProcessOpenAlram = false;

        App.Instance.GameMode = GAME_MODE.STORY_EP1;
        App.Instance.m_isMainQuestMode = true;

        AutoShowScreen.Instance.CheckAutoOpenScreens();

        // The stored difficulty becomes the global selection first; UpdateStoryMap, CreateArea and
        // the toggles below all read it.
        App.Instance.m_selectedStageLevel = PrivateDBManager.Instance.m_playedStoryDifficulty.Difficulty;
        // Toggle names differ from the levels: the Normal toggle means Easy, Challenge means
        // Normal and Legend means Hard. Any other level sets no toggle, but the text is still
        // updated.
        if (App.Instance.m_selectedStageLevel == BattleStageLevel.Easy)
        {
            m_difficultyNormal.value = true;
        }
        else if (App.Instance.m_selectedStageLevel == BattleStageLevel.Normal)
        {
            m_difficultyChallenge.value = true;
        }
        else if (App.Instance.m_selectedStageLevel == BattleStageLevel.Hard)
        {
            m_difficultyLegend.value = true;
        }
        m_difficultyText.text = Util.GetDifficultyString(App.Instance.m_selectedStageLevel);

        UpdateStoryMap();
        UpdateMainQuestState();
    }

    /// <summary>
    /// Releases only what OnHide owns outright: the hero and boss animations and the material
    /// arrows. The area object and the remembered area and difficulty stay, so the next show can
    /// reuse them.
    /// </summary>
    public override void OnHide()
    {
        base.OnHide();

        if (m_unitAniObject != null)
        {
            UnitAniForNGUI.Instance.Delete(m_unitAniObject, false);
            m_unitAniObject = null;
        }

        if (m_lastBossAniObject != null)
        {
            UnitAniForNGUI.Instance.Delete(m_lastBossAniObject, false);
            m_lastBossAniObject = null;
        }

        for (int i = 0, count = m_materialMarkList.Count; i < count; i++)
        {
            Destroy(m_materialMarkList[i]);
        }
        m_materialMarkList.Clear();

        m_prevBossPromotionID = 0;
        m_prevDropInfoAreaID = 0;
    }

    /// <summary>
    /// Back key handling peels one layer per press, in priority order: item explain popup, any open
    /// sub view, the unlock alarm, and only then the parent screen. Each branch returns so a single
    /// press never closes two layers.
    /// </summary>
    public override void OnEscape()
    {
        if (PopupManager.Instance.IsIncetancedItemExplainPopup())
        {
            PopupManager.Instance.DestroyItemExplainPopup();
            return;
        }

        if (m_dropInfoView.gameObject.activeSelf ||
            m_perfectClearInfoView.gameObject.activeSelf ||
            m_mainQuestInfoView.gameObject.activeSelf)
        {
            OnClickCloseSubView();
            return;
        }

        // Between two alarms the popup is briefly inactive while the flag is still set; checking
        // the flag too keeps the back key from leaving the page mid-sequence.
        if (m_openAreaAlarm.activeSelf || m_isAlreadyProcessOpenAlram)
        {
            OnClickCloseAreaAlarm();
            return;
        }

        // 원래 화면으로
        sgs_PanelManager.ShowParentScreen();
    }

    public void PrologueLobbyBack()
    {
        sgs_PanelManager.ShowScreen("UX09_Back(Lobby)", "all", true, false, false, false, false);
    }

    /// <summary>
    /// Picks the area to show: the remembered m_prevAreaIndex when it is nonzero, otherwise the
    /// last played area saved for the selected difficulty. An unknown difficulty leaves 0, which
    /// CreateArea raises to 1. For example, area 5 shown on Easy, then a switch to Hard where the
    /// maximum area is 2: CreateArea(5) is called and clamps to 2.
    /// </summary>
    public void UpdateStoryMap()
    {
        int areaIndex = 0;

        // 진행했던 스테이지가 남아 있을 경우
        if (m_prevAreaIndex == 0)
        {
            if (App.Instance.m_selectedStageLevel == BattleStageLevel.Easy)
            {
                areaIndex = PrivateDBManager.Instance.m_playedEasyStoryStage.m_areaSeq;
            }
            else if (App.Instance.m_selectedStageLevel == BattleStageLevel.Normal)
            {
                areaIndex = PrivateDBManager.Instance.m_playedNormalStoryStage.m_areaSeq;
            }
            else if (App.Instance.m_selectedStageLevel == BattleStageLevel.Hard)
            {
                areaIndex = PrivateDBManager.Instance.m_playedHardStoryStage.m_areaSeq;
            }
        }
        else
        {
            areaIndex = m_prevAreaIndex;
        }

        // When the scene was entered with the STORY scene type, this call builds nothing. The type
        // is reset to NONE either way, so only one call is skipped.
        if (App.Instance.m_dailyMissionSceneType != SCENECHANGE_ADDTYPE.STORY)
        {
            CreateArea(areaIndex);
        }
        App.Instance.m_dailyMissionSceneType = SCENECHANGE_ADDTYPE.NONE;
    }

    /// <summary>
    /// Closes the difficulty popup and stores the chosen area and stage on App.Instance before the
    /// StoryStage screen is shown.
    /// </summary>
    public void SelectStoryStage(int areaID, int stageID)
    {
        m_difficultyPopupButton.value = false;

        App.Instance.m_selected_area = areaID;
        App.Instance.m_selected_stage = stageID;

        sgs_PanelManager.ShowScreen("StoryStage", "StoryStage", true, false, false, false, false);
    }

    /// <summary>
    /// Animations are re-shown only when Util.UpdateUnitAniCamera returns true; the stage effect is
    /// re-enabled regardless. The string-named coroutine is stopped before it is restarted so only
    /// one copy runs.
    /// </summary>
    public void ActiveUnitAni()
    {
        if (Util.UpdateUnitAniCamera(this, new Rect()))
        {
            if (m_unitAniObject != null)
            {
                m_unitAniObject.gameObject.SetActive(true);

                StopCoroutine("ChangeAnimationClip");
                StartCoroutine("ChangeAnimationClip");
            }

            if (m_lastBossAniObject != null)
            {
                m_lastBossAniObject.gameObject.SetActive(true);
            }
        }

        if (m_currentArea != null)
        {
            m_currentArea.ActiveStageEffect();
        }
    }

    /// <summary>
    /// Hides the animations without deleting them, as the counterpart of ActiveUnitAni;
    /// CreateUnitAni(false) uses it to build the hero hidden.
    /// </summary>
    public void DeactiveUnitAni()
    {
        if (m_unitAniObject != null)
        {
            m_unitAniObject.gameObject.SetActive(false);
        }

        if (m_lastBossAniObject != null)
        {
            m_lastBossAniObject.gameObject.SetActive(false);
        }

        if (m_currentArea != null)
        {
            m_currentArea.DeactiveStageEffect();
        }
    }

    /// <summary>
    /// Waits until the end of the frame before asking the hero to play its stand action, then plays
    /// it only if it is not already playing.
    /// </summary>
    IEnumerator ChangeAnimationClip()
    {
        if (m_unitAniObject != null)
        {
            //은근히 잘 늦게읽힘..
            yield return new WaitForEndOfFrame();

            CharacterAnimation ani = m_unitAniObject.GetComponent<CharacterAnimation>();
            if (ani != null)
            {
                ani.PlayIfNotPlaying(TYPE_ANI_ACTION.stand);
            }
        }
    }

    /// <summary>
    /// Moves one area forward by AreaID; at the maximum it changes nothing but still plays the page
    /// sound. For example, with AreaID 3 and m_maxAreaIndex 3 the area stays at 3.
    /// </summary>
    public void OnNextArea()
    {
        if (m_currentArea.AreaID < m_maxAreaIndex)
        {
            m_difficultyPopupButton.value = false;
            CreateArea(m_currentArea.AreaID + 1);
        }

        SoundManager.PlaySFX(Util.LoadAudioClip("page01", "Sounds/UISound"), false);
    }

    /// <summary>
    /// Mirror of OnNextArea with area 1 as the lower bound.
    /// </summary>
    public void OnPrevArea()
    {
        if (m_currentArea.AreaID > 1)
        {
            m_difficultyPopupButton.value = false;
            CreateArea(m_currentArea.AreaID - 1);
        }

        SoundManager.PlaySFX(Util.LoadAudioClip("page01", "Sounds/UISound"), false);
    }

    public void OnClickBuyStamina()
    {
        // Purchases are refused while a first-clear quest is pending.
        if (App.Instance.m_isFirstClearQuest)
        {
            return;
        }

        Util.OpenShopPage(SHOP_MENU.PRODUCT);
    }

    /// <summary>
    /// Each of the ten area handlers ignores a click on the area already shown or on an area above
    /// m_maxAreaIndex. Unlike OnNextArea and OnPrevArea, they neither close the difficulty popup
    /// nor play a sound.
    /// </summary>
    public void OnClickMoveArea1()
    {
        if (m_currentArea.AreaID != 1 && m_maxAreaIndex >= 1)
        {
            CreateArea(1);
        }
    }

    public void OnClickMoveArea2()
    {
        if (m_currentArea.AreaID != 2 && m_maxAreaIndex >= 2)
        {
            CreateArea(2);
        }
    }

    public void OnClickMoveArea3()
    {
        if (m_currentArea.AreaID != 3 && m_maxAreaIndex >= 3)
        {
            CreateArea(3);
        }
    }

    public void OnClickMoveArea4()
    {
        if (m_currentArea.AreaID != 4 && m_maxAreaIndex >= 4)
        {
            CreateArea(4);
        }
    }

    public void OnClickMoveArea5()
    {
        if (m_currentArea.AreaID != 5 && m_maxAreaIndex >= 5)
        {
            CreateArea(5);
        }
    }

    public void OnClickMoveArea6()
    {
        if (m_currentArea.AreaID != 6 && m_maxAreaIndex >= 6)
        {
            CreateArea(6);
        }
    }

    public void OnClickMoveArea7()
    {
        if (m_currentArea.AreaID != 7 && m_maxAreaIndex >= 7)
        {
            CreateArea(7);
        }
    }

    public void OnClickMoveArea8()
    {
        if (m_currentArea.AreaID != 8 && m_maxAreaIndex >= 8)
        {
            CreateArea(8);
        }
    }

    public void OnClickMoveArea9()
    {
        if (m_currentArea.AreaID != 9 && m_maxAreaIndex >= 9)
        {
            CreateArea(9);
        }
    }

    public void OnClickMoveArea10()
    {
        if (m_currentArea.AreaID != 10 && m_maxAreaIndex >= 10)
        {
            CreateArea(10);
        }
    }

    public void OnClickCloseAreaAlarm()
    {
        m_openAreaAlarm.SetActive(false);
        SoundManager.PlaySFX(Util.LoadAudioClip("button01", "Sounds/UISound"), false);
    }

    public void OnClickDifficultyNormal()
    {
        ChangeDifficulty(BattleStageLevel.Easy);
    }

    public void OnClickDifficultyChallenge()
    {
        ChangeDifficulty(BattleStageLevel.Normal);
    }

    public void OnClickDifficultyLegend()
    {
        ChangeDifficulty(BattleStageLevel.Hard);
    }

    public void OnClickDropInfo()
    {
        m_dropInfoView.gameObject.SetActive(true);
        m_dropInfoView.SetData(m_currentArea.AreaID);
    }

    /// <summary>
    /// The view is activated before the lookup. When no record exists for this area and difficulty
    /// (areaIndex 0), the error is logged and SetData is not called.
    /// </summary>
    public void OnClickPerfectClearInfo()
    {
        m_perfectClearInfoView.gameObject.SetActive(true);
        PerfectClearInfo info = App.Instance.m_userData.GetPerfectClearInfo(m_currentArea.AreaID, App.Instance.m_selectedStageLevel);
        if (info.areaIndex == 0)
        {
            Debug.LogError("Not Found PerfectClearInfo");
            return;
        }

        m_perfectClearInfoView.SetData(info, m_currentArea.GetTotalStarCount());
    }

    public void OnClickMainQuestInfo()
    {
        m_mainQuestInfoView.gameObject.SetActive(true);
        m_mainQuestInfoView.SetData();
    }

    public void OnClickCloseSubView()
    {
        m_dropInfoView.gameObject.SetActive(false);
        m_perfectClearInfoView.gameObject.SetActive(false);
        m_mainQuestInfoView.gameObject.SetActive(false);
    }

    /// <summary>
    /// Easy is always open; Normal and Hard count as open only when stage 1-1 exists at that level.
    /// modeName stays null for Easy, but it is used only in the locked branch, which Easy never
    /// reaches.
    /// </summary>
    public void ChangeDifficulty(BattleStageLevel difficulty)
    {
        m_difficultyPopupButton.value = false;

        string modeName = null;
        string difficultyName = Util.GetDifficultyString(difficulty);
        bool isOpened = true;
        if (difficulty == BattleStageLevel.Normal)
        {
            // 챌린지 모드 체크
            isOpened = App.Instance.IsExistStoryStage(1, 1, BattleStageLevel.Normal);
            modeName = LocalizationManager.Instance.GetString("SYS_stage_mode_01");
        }
        else if (difficulty == BattleStageLevel.Hard)
        {
            // 레전드 모드 체크
            isOpened = App.Instance.IsExistStoryStage(1, 1, BattleStageLevel.Hard);
            modeName = LocalizationManager.Instance.GetString("SYS_stage_mode_02");
        }

        if (isOpened == true)
        {
            // Picking the level already selected, or picking one before any area exists, only
            // closes the popup.
            if (App.Instance.m_selectedStageLevel != difficulty && m_currentArea != null)
            {
                // SetDifficulty also sets App.Instance.m_selectedStageLevel, which UpdateStoryMap reads.
                PrivateDBManager.Instance.m_playedStoryDifficulty.SetDifficulty(difficulty);
                UpdateStoryMap();
                m_difficultyText.text = difficultyName;
            }
        }
        else
        {
            // The clicked toggle is already on, so the toggle for the still-selected level is
            // switched back on, and a message naming the locked mode is shown.
            if (App.Instance.m_selectedStageLevel == BattleStageLevel.Easy)
            {
                m_difficultyNormal.value = true;
            }
            else if (App.Instance.m_selectedStageLevel == BattleStageLevel.Normal)
            {
                m_difficultyChallenge.value = true;
            }
            else if (App.Instance.m_selectedStageLevel == BattleStageLevel.Hard)
            {
                m_difficultyLegend.value = true;
            }
            
            PopupManager.Instance.InstSimpleMessagePopup(string.Format(LocalizationManager.Instance.GetString(
                "SYS_message_stageclearcheck_01"), modeName), false);
        }
    }

    /// <summary>
    /// Clamps the request to [1, m_maxAreaIndex], with 1 winning when the maximum is 0. For
    /// example, with a maximum of 4, a request for 7 builds area 4, and any request when the
    /// maximum is 0 builds area 1.
    /// </summary>
    public void CreateArea(int areaIndex)
    {
        m_maxAreaIndex = App.Instance.GetMaxAreaIndex(App.Instance.m_selectedStageLevel);

        int targetArea = m_maxAreaIndex < areaIndex ? m_maxAreaIndex : areaIndex;

        if (targetArea <= 0)
        {
            targetArea = 1;
        }

        // Nothing is rebuilt when the same area, difficulty and boss are asked for again. Only the
        // hero, which OnHide deletes, is recreated, so the saved indices must stay intact across
        // hide and show for this path to be reached; an active boss, whose ID OnHide resets, is
        // rebuilt below.
        if (m_prevAreaIndex == targetArea && m_prevDifficulty == App.Instance.m_selectedStageLevel &&
            m_prevBossPromotionID == App.Instance.m_activatedBossPromotionID)
        {
            if (m_unitAniObject == null)
            {
                CreateUnitAni();
                m_currentArea.ActiveStageEffect();
            }

            return;
        }

        // The key is recorded before the prefab loads, so it reflects this request even if a load
        // below fails.
        m_prevAreaIndex = targetArea;
        m_prevDifficulty = App.Instance.m_selectedStageLevel;

        // The old area is destroyed before the new one loads, so m_stageView never holds two
        // areas.
        if (m_currentArea != null)
        {
            Destroy(m_currentArea.gameObject);
            m_currentArea = null;
        }

        // Prefab name is the plain area number appended, so area 3 loads "StoryArea3".
        GameObject instArea = Util.InstPrefab("StoryArea" + targetArea, "ui/prefabs/Lobby/Renderer/StoryArea/", false);

        if (instArea == null)
        {
            Debug.LogError("StoryArea" + targetArea + " 가 생성되지 않았습니다.");
            return;
        }

        instArea.transform.parent = m_stageView.transform;
        instArea.transform.localPosition = Vector3.zero;
        instArea.transform.localScale = Vector3.one;

        // 배경
        Transform backgroundTrans = instArea.transform.FindChild("Texture");
        if (backgroundTrans != null)
        {
            UITexture background = backgroundTrans.gameObject.GetComponent<UITexture>();
            // Background name pads the area to three digits: area 3 gives "Stage003" and area 10
            // gives "Stage010".
            background.mainTexture = Util.LoadBackgroundImage(string.Format("{0}{1:000}", "Stage", targetArea), "ui/image/background/StageMap/");
        }

        m_currentArea = instArea.GetComponent<ItemStoryArea>();
        if (m_currentArea == null)
        {
            Debug.LogError("storyArea" + targetArea + " - ItemStoryArea 컴포넌트가 존재하지 않습니다.");
            return;
        }

        // With m_maxAreaIndex 3 and target area 2, buttons 0 to 2 are shown, the rest are hidden,
        // and only button 1 is ticked.
        for (int i = 0, count = m_areaButtons.Length; i < count; i++)
        {
            m_areaButtons[i].SetActive(i < m_maxAreaIndex);
            m_areaButtons[i].transform.FindChild("CheckMark").gameObject.SetActive((i == targetArea - 1));
        }
        m_areaButtonGrid.Reposition();

        // Previous is hidden on area 1 and Next on the last open area, matching the bounds
        // OnPrevArea and OnNextArea enforce.
        if (targetArea == 1)
        {
            m_prevAreaButton.gameObject.SetActive(false);
        }
        else
        {
            m_prevAreaButton.gameObject.SetActive(true);
        }

        if (targetArea == m_maxAreaIndex)
        {
            m_nextAreaButton.gameObject.SetActive(false);
        }
        else
        {
            m_nextAreaButton.gameObject.SetActive(true);
        }

        // Stage buttons are initialised first; the boss and hero placement below read button
        // transforms from this area.
        m_currentArea.InitStageButton(targetArea);

        UIOverModel overModel = GetComponent<UIOverModel>();

        UIButton boss = m_currentArea.GetBossButton();
        // A boss is handled only when the area has a boss button, the page has a UIOverModel and a
        // boss promotion ID above 0 is active. Otherwise any existing boss animation is left
        // untouched.
        if (boss != null && overModel != null && App.Instance.m_activatedBossPromotionID > 0)
        {
            // 보스 갱신
            if (m_prevBossPromotionID != App.Instance.m_activatedBossPromotionID)
            {
                if (m_lastBossAniObject != null)
                {
                    UnitAniForNGUI.Instance.Delete(m_lastBossAniObject, false);
                    m_lastBossAniObject = null;
                }
                // The boss is placed 0.07 above its button at a scale of 0.3; the first argument
                // is the base index derived from the promotion ID.
                m_lastBossAniObject = UnitAniForNGUI.Instance.Create(CardData.GetBaseIndex(App.Instance.m_activatedBossPromotionID),
                                                        App.Instance.m_activatedBossPromotionID, overModel.m_unitAniParent,
                                                        boss.transform.position + new Vector3(0.0f, 0.07f, 0.0f), Vector3.zero, new Vector3(0.3f, 0.3f, 0.0f),
                                                        overModel.m_viewportRect, false, false, false);

                m_prevBossPromotionID = App.Instance.m_activatedBossPromotionID;
            }
            else // 위치만 갱신
            {
                if (m_lastBossAniObject != null)
                {
                    m_lastBossAniObject.transform.localPosition = boss.transform.position + new Vector3(0.0f, 0.07f, 0.0f);
                }
            }
        }

        // First stage row of the area, ten rows per area: area 3 gives 21. The name lookup is
        // skipped only when AreaID is 0 or less.
        int stageIndex = (m_currentArea.AreaID - 1) * 10 + 1;

        if (stageIndex > 0)
        {
            DF.TABLE stageNameTable = Util.GetStageNameTable(GAME_MODE.STORY_EP1);

            m_storyAreaName.text = DB.GetString(stageNameTable, DF.DB_stage_columns_name.area_name, stageIndex, true);
        }

        // The area gets its difficulty before the hero is placed and the mission states are drawn.
        m_currentArea.SetDifficulty(App.Instance.m_selectedStageLevel);

        CreateUnitAni();

        UpdateQuestAlarmMark();

        UpdateEquipmentMissionState();
        UpdatePerfectClearState();

        // Started last because the area-open message formats m_storyAreaName.text, which is set
        // above.
        if (!m_isAlreadyProcessOpenAlram)
        {
            StartCoroutine(ProcessingOpenAlarm());
        }
    }

    /// <summary>
    /// Finds the last played area and stage for the selected difficulty and asks the current area
    /// for that stage's button. If the button exists and the page has a UIOverModel, the hero is
    /// rebuilt there and the stage's boss icon is hidden. If the stage is not in this area, the
    /// hero is deleted.
    /// </summary>
    public void CreateUnitAni(bool isVisible = true)
    {
        int areaNum = 0;
        int stageNum = 0;

        if (App.Instance.m_selectedStageLevel == BattleStageLevel.Easy)
        {
            areaNum = PrivateDBManager.Instance.m_playedEasyStoryStage.m_areaSeq;
            stageNum = PrivateDBManager.Instance.m_playedEasyStoryStage.m_stageSeq;
        }
        else if (App.Instance.m_selectedStageLevel == BattleStageLevel.Normal)
        {
            areaNum = PrivateDBManager.Instance.m_playedNormalStoryStage.m_areaSeq;
            stageNum = PrivateDBManager.Instance.m_playedNormalStoryStage.m_stageSeq;
        }
        else if (App.Instance.m_selectedStageLevel == BattleStageLevel.Hard)
        {
            areaNum = PrivateDBManager.Instance.m_playedHardStoryStage.m_areaSeq;
            stageNum = PrivateDBManager.Instance.m_playedHardStoryStage.m_stageSeq;
        }

        Debug.Log("playedArea = " + areaNum);
        Debug.Log("playedStage = " + stageNum);
        UIOverModel overModel = GetComponent<UIOverModel>();

        m_lastPlayedStage = m_currentArea.GetStageButton(areaNum, stageNum);

        if (m_lastPlayedStage != null)
        {
            if (overModel != null)
            {
                if (m_unitAniObject != null)
                {
                    UnitAniForNGUI.Instance.Delete(m_unitAniObject, false);
                    m_unitAniObject = null;
                }
                // The model ID adds the highest soul promotion to the hero base ID; the hero
                // stands 0.04 above the stage button, with rotation, scale and viewport taken from
                // the UIOverModel.
                m_unitAniObject = UnitAniForNGUI.Instance.Create(App.Instance.m_equippedHero.HeroBaseID, App.Instance.m_equippedHero.HeroBaseID + App.Instance.m_equippedHero.HighestSoulPromotion, overModel.m_unitAniParent,
                    m_lastPlayedStage.transform.position + new Vector3(0.0f, 0.04f, 0.0f), overModel.m_unitAniRot, overModel.m_unitAniScale,
                    overModel.m_viewportRect, false, false, false);

                StopCoroutine("ChangeAnimationClip");
                StartCoroutine("ChangeAnimationClip");
                m_lastPlayedStage.SetActiveBossIcon(false);

                // Passing false builds the hero and then hides it at once through DeactiveUnitAni.
                if (!isVisible)
                {
                    DeactiveUnitAni();
                }
            }
        }
        else
        {
            if (m_unitAniObject != null)
            {
                UnitAniForNGUI.Instance.Delete(m_unitAniObject, false);
                m_unitAniObject = null;
            }
        }
    }

    /// <summary>
    /// Parents an arrow at the local origin of the given stage button; the stage must belong to the
    /// current area. The arrow is tracked so OnHide can destroy it.
    /// </summary>
    public void FollowGetUnitMaterial(int areaID, int stageID)
    {
        ItemStoryStage stage = m_currentArea.GetStageButton(areaID, stageID);

        GameObject markObj = Util.InstPrefab("MaterialMarkArrow", "ui/prefabs/Lobby/Common/", false);
        markObj.transform.parent = stage.transform;
        markObj.transform.localPosition = Vector3.zero;
        markObj.transform.localScale = Vector3.one;

        m_materialMarkList.Add(markObj);
    }

    public void ReceiveMailDialog(string type, int content)
    {
        // Message is the type, a space, the amount formatted by Util.GetNumberCommaString, then a
        // localized suffix.
        Util.ShowOkDialog(type + " " + Util.GetNumberCommaString(content) + LocalizationManager.Instance.GetString("SYS_ingame_recieve_01"), null, false, true, null, true);
    }

    public void SuccessReceiveHero(int baseID, int ratingID)
    {
        // The screen is shown before its component is fetched and filled; OnConfirmReceiveHero
        // hides it again.
        sgs_PanelManager.ShowScreen("UnitCreatedConfirm", "UnitCreatedConfirm", true, false, false, false, false);

        PageUnitCreatedConfirm unitCreatedConfirm = Util.GetPanelComponent<PageUnitCreatedConfirm>("UnitCreatedConfirm");

        unitCreatedConfirm.Set(new CardData(CardData.PLAYER_TYPE.CURRENT_PLAYER, "none", baseID, 0, ratingID, 1, true, null),
            new EventDelegate.Callback(OnConfirmReceiveHero), null, true, true, false, true);
    }

    public void OnConfirmReceiveHero()
    {
        sgs_PanelManager.HideScreen("UnitCreatedConfirm", "UnitCreatedConfirm", false, false, false);
    }

    public void SuccessReceiveEquipment(int seq, int enhance, int exp, int defaultOptionValue, EquipmentData.RandomOptionInfo[] randomOptions)
    {
        // Same show, fetch and fill order as SuccessReceiveHero; OnConfirmReceiveEquipment hides
        // the screen.
        sgs_PanelManager.ShowScreen("EquipmentConfirm", "EquipmentConfirm", true, false, false, false, false);

        PageEquipmentConfirm equipmentConfirm = Util.GetPanelComponent<PageEquipmentConfirm>("EquipmentConfirm");

        equipmentConfirm.Set(new EquipmentData("none", seq, enhance, exp, defaultOptionValue, randomOptions, true),
            new EventDelegate.Callback(OnConfirmReceiveEquipment), null);
    }

    public void OnConfirmReceiveEquipment()
    {
        sgs_PanelManager.HideScreen("EquipmentConfirm", "EquipmentConfirm", false, false, false);
    }

    /// <summary>
    /// Closes the sub views, marks the reward as received in the perfect clear view and asks the
    /// server for fresh perfect clear data before showing the reward itself.
    /// </summary>
    public void SetPerfactClearAchievementItem(ItemResultInfo info)
    {
        OnClickCloseSubView();

        m_perfectClearInfoView.SuccessReceiveReward();
        PacketManager.Instance.gameClient.RequestPerfectClear();

        ProcessMissionClear(info);
    }

    public void SetEquipmentMissionClear(ItemResultInfo info)
    {
        // The equipment mission marks are redrawn before the reward is processed and displayed.
        OnClickCloseSubView();

        UpdateEquipmentMissionState();
        ProcessMissionClear(info);
    }

    /// <summary>
    /// Applies the result to app state, then shows a screen by reward type: hero confirm for a soul
    /// gamble, equipment confirm for equipment, otherwise the generic mission complete screen. The
    /// top bar is refreshed in every case.
    /// </summary>
    void ProcessMissionClear(ItemResultInfo info)
    {
        App.Instance.ProcessItemResultInfo(info);

        switch (info.type)
        {
            case ItemType.Gamble_Soul:
            {
                SuccessReceiveHero(info.gambleResContent, (int)info.ratingLevel);
                break;
            }
            case ItemType.Equipment:
            {
                // Enhance and exp start at 0. The seven random options pair the skill ID and
                // option value at indexes 0 to 6 of two parallel arrays, so both arrays need at
                // least seven entries.
                SuccessReceiveEquipment(info.content, 0, 0, info.defaultEquipmentOption,
                    new EquipmentData.RandomOptionInfo[7] {
                        new EquipmentData.RandomOptionInfo(info.addEquipmentPassiveSKillID[0], info.addEquipmentOption[0]),
                        new EquipmentData.RandomOptionInfo(info.addEquipmentPassiveSKillID[1], info.addEquipmentOption[1]),
                        new EquipmentData.RandomOptionInfo(info.addEquipmentPassiveSKillID[2], info.addEquipmentOption[2]),
                        new EquipmentData.RandomOptionInfo(info.addEquipmentPassiveSKillID[3], info.addEquipmentOption[3]),
                        new EquipmentData.RandomOptionInfo(info.addEquipmentPassiveSKillID[4], info.addEquipmentOption[4]),
                        new EquipmentData.RandomOptionInfo(info.addEquipmentPassiveSKillID[5], info.addEquipmentOption[5]),
                        new EquipmentData.RandomOptionInfo(info.addEquipmentPassiveSKillID[6], info.addEquipmentOption[6])
                    }
                    );
                break;
            }
            default:
            {
                sgs_PanelManager.ShowScreen("MissionComplete", "MissionComplete", true, false, false, false, false);

                PageMissionComplete missionComplete = Util.GetPanelComponent<PageMissionComplete>("MissionComplete");

                if (missionComplete != null)
                {
                    missionComplete.Set(info);
                }
                break;
            }
        }

        Lobby.Instance.UpdateTopInfos();
    }

    /// <summary>
    /// Forces Easy: the saved difficulty, its text and its toggle are set before CreateArea builds
    /// the quest's area, and the stage screen opens right after.
    /// </summary>
    public void OnClickMoveMainQuest(int areaID, int stageID)
    {
        OnClickCloseSubView();

        // 조건 : 일반 모드만, 없으면 생성, 바로 진입
        App.Instance.m_selected_area = areaID;
        App.Instance.m_selected_stage = stageID;

        PrivateDBManager.Instance.m_playedStoryDifficulty.SetDifficulty(BattleStageLevel.Easy);
        m_difficultyText.text = Util.GetDifficultyString(BattleStageLevel.Easy);
        m_difficultyNormal.value = true;

        CreateArea(areaID);

        sgs_PanelManager.ShowScreen("StoryStage", "StoryStage", true, false, false, false, false);
    }

    /// <summary>
    /// When no record exists, the previous marks stay as they were. Exactly 30 stars shows the
    /// perfect text, fewer shows the incomplete mark, and above 30 neither is shown. The complete
    /// mark follows rewardLevel &gt; 0 on its own.
    /// </summary>
    public void UpdatePerfectClearState()    // 스토리 퍼펙트 클리어
    {
        PerfectClearInfo info = App.Instance.m_userData.GetPerfectClearInfo(m_currentArea.AreaID, App.Instance.m_selectedStageLevel);
        if (info.areaIndex == 0)
        {
            return;
        }

        int lastStarCount = m_currentArea.GetTotalStarCount();

        m_perfectClearText.SetActive(lastStarCount == 30);
        m_nonCompletePerfectClear.SetActive(lastStarCount < 30);

        if (info.rewardLevel > 0)
        {
            m_completePerfectClear.SetActive(true);
        }
        else
        {
            m_completePerfectClear.SetActive(false);
        }

        m_currentStarCount.text = lastStarCount.ToString();
    }

    public void UpdateEquipmentMissionState()
    {
        int areaIndex = m_currentArea.AreaID;
        int progress = 0;
        int reward = 0;

        // The icon row is the plain area number, read before any difficulty branch below.
        m_equipmentSetIcon.mainTexture = Util.LoadNonUnitIcon("Set", DB.GetString(DF.TABLE.DB_equipment_mission, DF.DB_equipment_mission.mission_icon, areaIndex, true), false);

        // Easy, Normal and Hard each read their own progress and reward masks; any other level
        // leaves both at 0, which shows the incomplete mark.
        switch (App.Instance.m_selectedStageLevel)
        {
            case BattleStageLevel.Easy:
                {
                    progress = App.Instance.m_userData.m_equipmentMissionAchievement.progressStageLevel1;
                    reward = App.Instance.m_userData.m_equipmentMissionAchievement.rewardStageLevel1;
                    break;
                }
            case BattleStageLevel.Normal:
                {
                    areaIndex += 10;
                    progress = App.Instance.m_userData.m_equipmentMissionAchievement.progressStageLevel2;
                    reward = App.Instance.m_userData.m_equipmentMissionAchievement.rewardStageLevel2;
                    break;
                }
            case BattleStageLevel.Hard:
                {
                    areaIndex += 20;
                    progress = App.Instance.m_userData.m_equipmentMissionAchievement.progressStageLevel3;
                    reward = App.Instance.m_userData.m_equipmentMissionAchievement.rewardStageLevel3;
                    break;
                }
        }

        // Area N uses bit N, so bit 0 is never tested: area 3 masks with 8. Progress unset shows
        // incomplete; progress set with reward unset shows the complete mark; both set hides both
        // marks.
        if ((progress & (1 << m_currentArea.AreaID)) == 0)   // first bit checking
        {
            m_completeEquipmentMission.SetActive(false);
            m_nonCompleteEquipmentMission.SetActive(true);
        }
        else
        {
            if ((reward & (1 << m_currentArea.AreaID)) == 0)  // second bit checking. 
            {
                m_completeEquipmentMission.gameObject.SetActive(true);
                m_nonCompleteEquipmentMission.gameObject.SetActive(false);
            }
            else
            {
                m_completeEquipmentMission.gameObject.SetActive(false);
                m_nonCompleteEquipmentMission.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// The info button shows whenever a main quest with an index above 0 exists. The start marker
    /// also needs the quest's limit area and start stage to resolve to a real Easy stage, with both
    /// indices above 0, and the quest to be incomplete.
    /// </summary>
    public void UpdateMainQuestState()
    {
        if (App.Instance.m_mainQuestData != null &&
            App.Instance.m_mainQuestData.QuestIndex > 0)
        {
            m_mainQuestInfoButton.SetActive(true);

            int areaIndex = TableExtensions.GetInt(DF.TABLE.DB_quest, DF.DB_quest.limit_area, App.Instance.m_mainQuestData.QuestIndex);
            int stageIndex = TableExtensions.GetInt(DF.TABLE.DB_quest, DF.DB_quest.limit_stage_start, App.Instance.m_mainQuestData.QuestIndex);

            StoryStageInfo info = App.Instance.GetStoryStageInfo(areaIndex, stageIndex, BattleStageLevel.Easy);

            bool isActive = info.area_index > 0 && info.stage_index > 0 && !App.Instance.m_mainQuestData.m_isComplete;
            m_possibleStartMainQuest.SetActive(isActive);
        }
        else
        {
            m_mainQuestInfoButton.SetActive(false);
        }
    }

    public void UpdateQuestAlarmMark()
    {
    }

    /// <summary>
    /// Shows up to three unlock messages in a fixed order: new area, then Normal mode, then Hard
    /// mode. Each message waits, polling every fixed update, until the popup is closed, and then
    /// clears its App flag so it is not shown again. The running flag is set for the whole
    /// sequence.
    /// </summary>
    IEnumerator ProcessingOpenAlarm()
    {
        m_isAlreadyProcessOpenAlram = true;

        // 챕터 개방
        if (App.Instance.m_isOpenedArea)
        {
            m_openAreaAlarm.SetActive(true);
            m_openAreaAlarmLabel.text = string.Format(LocalizationManager.Instance.GetString("SYS_adventure_open_01"), m_storyAreaName.text);
            SoundManager.PlaySFX(Util.LoadAudioClip("levelup03", "Sounds/UISound"), false);

            // Only deactivation of m_openAreaAlarm ends the wait; OnClickCloseAreaAlarm and
            // OnEscape both do that.
            while (m_openAreaAlarm.activeSelf == true)
            {
                yield return new WaitForFixedUpdate();
            }

            App.Instance.m_isOpenedArea = false;
        }

        // 노말 모드 개방
        if (App.Instance.m_isOpenedStoryDifficultyNormal)
        {
            m_openAreaAlarm.SetActive(true);
            m_openAreaAlarmLabel.text = LocalizationManager.Instance.GetString("SYS_message_storyopen_01");
            SoundManager.PlaySFX(Util.LoadAudioClip("levelup03", "Sounds/UISound"), false);

            while (m_openAreaAlarm.activeSelf == true)
            {
                yield return new WaitForFixedUpdate();
            }

            App.Instance.m_isOpenedStoryDifficultyNormal = false;
        }
    
        // 하드 모드 개방
        if (App.Instance.m_isOpenedStoryDifficultyHard)
        {
            m_openAreaAlarm.SetActive(true);
            m_openAreaAlarmLabel.text = LocalizationManager.Instance.GetString("SYS_message_storyopen_02");
            SoundManager.PlaySFX(Util.LoadAudioClip("levelup03", "Sounds/UISound"), false);

            while (m_openAreaAlarm.activeSelf == true)
            {
                yield return new WaitForFixedUpdate();
            }

            App.Instance.m_isOpenedStoryDifficultyHard = false;
        }

        // Cleared at the end so the next CreateArea can run the sequence again.
        m_isAlreadyProcessOpenAlram = false;
    }
}
