/*
 * Drives the detail page shown before entering a story or explorer stage, built from the area,
 * stage and difficulty selected on App.Instance. OnShow shows the cleared stars, greys or hides
 * the clear-ticket buttons by VIP access and star count, caches the stamina cost, and fills the
 * reward slots, enemy slots, title and recommended power. Rewards and enemies come from the mode's
 * stage-result table: rows matching Util.IsMatchStageCondition with true are tried first, then
 * rows matching with false. StartClick routes to a quest dialogue or the team-setting screen. Both
 * clear-ticket buttons check VIP access, stamina, and equipment and unit limits, then either
 * request the clear at once or offer to buy the missing tickets with jewels through
 * CheckClearTicketNeedJewel. m_isAlreadyRequestClearTicket blocks repeat requests until
 * UpdateClearTicketCount or OnShow clears it, and the two page flags decide whether OnHide
 * restarts the map's unit animation.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;


public class PageStoryStage : UIBasePage
{
    // 스테이지 스타미나 구매
    const int STORYSTAGE_REFILL_JEWEL = 10;

    /// <summary>
    /// Only one of these two is loaded on each show, chosen by GameMode; the other keeps whatever
    /// it held before.
    /// </summary>
    private StoryStageInfo m_curStoryStage;
    private ExplorerStageInfo m_curExplorerStage;
    /// <summary>
    /// Number of clears in the pending request: 1 for the single button or STORYSTAGE_REFILL_JEWEL
    /// (10) for the max button, set just before RequestUseClearTicket sends it.
    /// </summary>
    int m_useClearTicketCountValue = 0;
    /// <summary>
    /// Per-run cost from Util.GetRequireStamina, cached in OnShow; the click handlers compare it
    /// against Stamina in story mode or StaminaKey in explorer mode.
    /// </summary>
    int m_requireStaminaValue = 0;
    /// <summary>
    /// Jewel price of the missing tickets. The click handlers set it before the confirm dialog
    /// opens, and CheckClearTicketNeedJewel reads it later when the player confirms.
    /// </summary>
    int m_clearTicketNeedJewel = 0;

    /// <summary>
    /// Both flags are reset in OnShow. If either is set when the page hides, the map's unit
    /// animation stays paused.
    /// </summary>
    bool m_isStartClick = false;
    bool m_isMoveAnotherPage = false;

    /// <summary>
    /// Guard against sending a second clear-ticket request while one is pending.
    /// RequestUseClearTicket sets it; OnShow and UpdateClearTicketCount clear it.
    /// </summary>
    public bool m_isAlreadyRequestClearTicket = false;

    public UILabel m_storyTitle;
    public GameObject m_stageStarView;
    /// <summary>
    /// Stars 0 to starCount-1 are switched on and the rest off.
    /// </summary>
    public GameObject[] m_stageStar;
    public UILabel m_clearTicketCount;

    public GameObject m_rewardGridObject;
    public GameObject m_enemyGridObject;

    /// <summary>
    /// Fixed slot arrays whose lengths cap how many rewards and enemies can be shown. Enemy slot 0
    /// is reserved for the boss.
    /// </summary>
    public ItemRewardInfo[] m_rewardList;
    public ItemRewardInfo[] m_enemyList;

    public UIButton m_useClearTicket;
    public UIButton m_useClearTicketMax;
    public UILabel m_useClearTicketCount;
    public UILabel m_useClearTicketMaxCount;

    public UISprite m_spriteStamina;
    public UILabel m_requireStamina;

    public UILabel m_recommendTeamPower;

    #region Mono
    

    /// <summary>
    /// Rebuilds the whole page from the current selection each time it opens, so no state from an
    /// earlier show carries over apart from the stage info fields.
    /// </summary>
    public override void OnShow()
    {
        base.OnShow();

        if (PageMapStory.Instance != null)
        {
            // Pauses the map's unit animation while this page is up; OnHide restarts it only when
            // the player simply closes the page.
            PageMapStory.Instance.DeactiveUnitAni();
        }

        m_isStartClick = false;
        m_isMoveAnotherPage = false;
        m_isAlreadyRequestClearTicket = false;

        m_rewardGridObject.SetActive(true);
        m_enemyGridObject.SetActive(true);

        bool isOpenUseClearTicket = false;
        bool isOpenUseClearTicketMax = false;

        int starCount = 0;

        // Only STORY_EP1 and EXPLORER are handled. In any other mode starCount stays 0, so both
        // ticket buttons end up grey and hidden.
        switch (App.Instance.GameMode)
        {
            case GAME_MODE.STORY_EP1:
                {
                    m_curStoryStage = App.Instance.GetStoryStageInfo(App.Instance.m_selected_area, App.Instance.m_selected_stage, App.Instance.m_selectedStageLevel);
                    // Each difficulty keeps its own star field. A level not listed here leaves
                    // starCount at 0.
                    switch (App.Instance.m_selectedStageLevel)
                    {
                        case BattleStageLevel.Easy:
                            {
                                starCount = m_curStoryStage.clearStarCount;
                            }
                            break;  // BattleStageLevel.Easy

                        case BattleStageLevel.Normal:
                            {
                                starCount = m_curStoryStage.clearStarCount_normal;
                            }
                            break;  // BattleStageLevel.Normal

                        case BattleStageLevel.Hard:
                            {
                                starCount = m_curStoryStage.clearStarCount_hard;
                            }
                            break;  // BattleStageLevel.Hard
                    }

                    isOpenUseClearTicket = Util.IsOpenVIPContents(DF.DB_VIP_Service.clear_ticket_1_usable);
                    isOpenUseClearTicketMax = Util.IsOpenVIPContents(DF.DB_VIP_Service.clear_ticket_10_usable);

                    m_spriteStamina.spriteName = "staminaIcon";
                    break;  // GAME_MODE.STORY_EP1
                }

            case GAME_MODE.EXPLORER:
                {
                    m_curExplorerStage = App.Instance.GetExplorerStageInfo(App.Instance.m_selected_area, App.Instance.m_selected_stage, App.Instance.m_selectedStageLevel);
                    // A null array means no stars are recorded. Otherwise the selected level, cast
                    // to int, is the index into the array.
                    if (m_curExplorerStage.clearStarCount != null)
                    {
                        starCount = m_curExplorerStage.clearStarCount[(int)App.Instance.m_selectedStageLevel];
                    }
                    else
                    {
                        starCount = 0;
                    }

                    isOpenUseClearTicket = Util.IsOpenVIPContents(DF.DB_VIP_Service.explorer_clear_ticket_1_usable);
                    // Explorer mode has no multi-clear, so the max button is always greyed there.
                    isOpenUseClearTicketMax = false;

                    m_spriteStamina.spriteName = "keyIcon";
                }
                break; // GAME_MODE.EXPLORER
        }

        // 소탕권 버튼 온/오프
        if (isOpenUseClearTicket)
        {
            // A locked button is only tinted, not disabled. The click handlers check VIP access
            // again and show the lock message.
            m_useClearTicket.defaultColor = Color.white;
            m_useClearTicket.hover = Color.white;
            m_useClearTicket.pressed = Color.white;
        }
        else
        {
            m_useClearTicket.defaultColor = Color.grey;
            m_useClearTicket.hover = Color.grey;
            m_useClearTicket.pressed = Color.grey;
        }
        if (isOpenUseClearTicketMax)
        {
            m_useClearTicketMax.defaultColor = Color.white;
            m_useClearTicketMax.hover = Color.white;
            m_useClearTicketMax.pressed = Color.white;
        }
        else
        {
            m_useClearTicketMax.defaultColor = Color.grey;
            m_useClearTicketMax.hover = Color.grey;
            m_useClearTicketMax.pressed = Color.grey;
        }

        // Cached for the label and for the stamina checks in the click handlers.
        m_requireStaminaValue = Util.GetRequireStamina(App.Instance.GameMode);
        m_requireStamina.text = m_requireStaminaValue.ToString();

        // Clear tickets need at least one star on this difficulty. With zero stars both buttons
        // are hidden, whatever the VIP level.
        m_useClearTicket.gameObject.SetActive(starCount >= 1);
        m_useClearTicketMax.gameObject.SetActive(starCount >= 1);

        // Tickets per clear by difficulty. For example, Hard gives 3, so the labels show 3 and 3 ×
        // 10 = 30.
        int perClearTickerCount = GetPerClearTickerCount();
        m_useClearTicketCount.text = perClearTickerCount.ToString();
        m_useClearTicketMaxCount.text = (perClearTickerCount * STORYSTAGE_REFILL_JEWEL).ToString();

        int i, count = m_stageStar.Length;
        for (i = 0; i < count; i++)
        {
            m_stageStar[i].SetActive(i < starCount);
        }
        // Owned tickets are shown with thousands separators here, while UpdateClearTicketCount
        // later writes the plain number.
        m_clearTicketCount.text = Util.GetNumberCommaString(App.Instance.m_userData.m_vipData.ClearTicket);

        // SetEnemyList also sets the stage title, so the title depends on the enemy query finding
        // a row.
        SetRewardList();
        SetEnemyList();
        SetRecommendTeamPower();
    }

    /// <summary>
    /// Restarts the map animation if needed and empties every slot, so the next OnShow fills them
    /// from scratch.
    /// </summary>
    public override void OnHide()
    {
        base.OnHide();

        // The animation restarts only when neither Start nor a jump to the shop or inventory
        // happened; in those cases the next screen takes over.
        if (m_isStartClick == false && m_isMoveAnotherPage == false)
        {
            if (PageMapStory.Instance != null)
            {
                PageMapStory.Instance.ActiveUnitAni();
            }
        }

        // Clears every reward and enemy slot so stale icons never show on the next open.
        int i, count = m_rewardList.Length;
        for (i = 0; i < count; i++)
        {
            m_rewardList[i].Clear();
        }

        count = m_enemyList.Length;
        for (i = 0; i < count; i++)
        {
            m_enemyList[i].Clear();
        }
    }

    #endregion

    #region SetReawardList
    /// <summary>
    /// Resolves the stage-result rows for the selected stage into reward slots through each row's
    /// result_list_id. Every matched row refills the slots from index 0, so with several matches
    /// the last row processed decides what is shown.
    /// </summary>
    public void SetRewardList()
    {
        // Each game mode has its own result table.
        DF.TABLE stageResultTable = Util.GetStageResultTable(App.Instance.GameMode);

        // 모든 보상 리스트를 조사한다.
        var enumerator =
            from i in DB.GetTable(stageResultTable)
            let list = i.Value as List<object>
            where Util.IsMatchStageCondition(list, true)
            select i;

        // 조건이 일치하지 않을 시 기본값으로 조사한다.
        if (enumerator.Count() == 0)
        {
            // Fallback query with the false condition. The LINQ query is lazy, so Count() and the
            // foreach below each walk the table again.
            enumerator =
                from i in DB.GetTable(stageResultTable)
                let list = i.Value as List<object>
                where Util.IsMatchStageCondition(list, false)
                select i;
        }

        // 보상을 추가한다.
        foreach (KeyValuePair<int, object> elem in enumerator)
        {
            List<object> list = elem.Value as List<object>;
            int resultId =
                    DB.GetInt
                    (
                        stageResultTable,
                        DF.DB_stage_columns_result.result_list_id,
                        elem.Key
                    );
            // A non-positive id stops the whole method, leaving slots filled by earlier rows as
            // they are and skipping any later rows.
            if (resultId <= 0)
            {
                Debug.Log("ResultID가 0보다 작거나 같습니다.");
                return;
            }

            // ItemRewardInfo가 보상들을 차례로 넣어준다.
            int temp = 0;
            // The result_list row holds id/count column pairs spaced three enum steps apart, one
            // pair per slot.
            int resultCountPerStage = m_rewardList.Length;
            for (int i = 0; i < resultCountPerStage; i++)
            {
                // For slot i, the id column is enum value i*3 and the count column i*3+1; for
                // example, i = 2 reads 6 and 7. Only positive ids are packed in at index temp, so
                // gaps in the table leave no gaps on screen.
                DF.DB_result_list baseTableKey = (DF.DB_result_list)(i * 3);

                int id = DB.GetInt(DF.TABLE.DB_result_list, baseTableKey, resultId);
                int count = DB.GetInt(DF.TABLE.DB_result_list, baseTableKey + 1, resultId);

                // 보상 목록 추가
                if (id > 0)
                {
                    m_rewardList[temp].Set(id, count);
                    temp++;
                }
            }

            // The id9/count9 pair is read on its own and used only if a slot is still free after
            // the loop.
            int id9 = DB.GetInt(DF.TABLE.DB_result_list, DF.DB_result_list.id9, resultId);
            int count9 = DB.GetInt(DF.TABLE.DB_result_list, DF.DB_result_list.count9, resultId);

            if (id9 > 0 && temp < resultCountPerStage)
            {
                // 보상 목록 추가
                m_rewardList[temp].Set(id9, count9);
                temp++;
            }

            // 비어있으면 Clear
            for (int i = 0; i < resultCountPerStage; i++)
            {
                // Clears the slots after the last filled one. For example, 3 rewards in 5 slots
                // leaves slots 3 and 4 empty.
                if (temp <= i)
                {
                    m_rewardList[i].Clear();
                }
            }
        }
    }
    #endregion

    #region SetEnemyList
    /// <summary>
    /// Uses the same row selection as SetRewardList, but the break at the end of the loop means
    /// only the first matched row counts. From that row it sets the title, then gathers the boss
    /// from the last wave and the distinct normal monsters from every wave.
    /// </summary>
    public void SetEnemyList()
    {
        DF.TABLE stageNameTable = Util.GetStageNameTable(App.Instance.GameMode);
        DF.TABLE stageResultTable = Util.GetStageResultTable(App.Instance.GameMode);

        // 모든 보상 리스트를 조사한다.
        var enumerator =
            from i in DB.GetTable(stageResultTable)
            let list = i.Value as List<object>
            where Util.IsMatchStageCondition(list, true)
            select i;

        // 조건이 일치하지 않을 시 기본값으로 조사한다.
        if (enumerator.Count() == 0)
        {
            enumerator =
                from i in DB.GetTable(stageResultTable)
                let list = i.Value as List<object>
                where Util.IsMatchStageCondition(list, false)
                select i;
        }

        // 몬스터 정보 추가
        foreach (KeyValuePair<int, object> elem in enumerator)
        {
            List<object> list = elem.Value as List<object>;

            // * 스테이지 이름 설정
            DF.TABLE stageTable = Util.GetStageTable(App.Instance.GameMode);

            // Elements 3 and 4 of the row are decrypted into the first and last wave row ids,
            // which are walked as an inclusive range.
            int waveFirst = DB.GetDecryptionValue<int>(list[3]);
            int waveLast = DB.GetDecryptionValue<int>(list[4]);

            // Story titles are format strings filled with the area and stage numbers; other modes
            // show the stored name as is.
            switch (App.Instance.GameMode)
            {
                case GAME_MODE.STORY_EP1:
                    {
                        // 1-1 형식으로 출력
                        m_storyTitle.text = string.Format(DB.GetString(stageNameTable, DF.DB_stage_columns_name.stage_name, elem.Key, true), App.Instance.m_selected_area, App.Instance.m_selected_stage);
                    }
                    break;  // GAME_MODE.STORY_EP1

                default:
                    {
                        m_storyTitle.text = DB.GetString(stageNameTable, DF.DB_stage_columns_name.stage_name, elem.Key, true);
                    }
                    break;  // default
            }
            // * 적 보스 몬스터 ID 설정
            int promotion_boss_id = 0;
            int boss_lv = 0;
            List<int> enemyNormalMonsterIdList = new List<int>();
            List<int> enemyNormalMonsterLvList = new List<int>();

            for (int i = waveFirst; i <= waveLast; i++) // 테이블은 0번에 nil 이 있다.
            {
                // One level per wave, shared by all of that wave's normal monsters.
                int normal_lv = DB.GetInt(stageTable, (DF.DB_stage_columns_wave)((int)DF.DB_stage_columns_wave.unit_lv), i);
                for (int j = 0; j < 6; j++)
                {
                    // For j = 0 to 5, this reads columns 7, 9, 11, 13, 15 and 17, giving up to six
                    // monster ids per wave. Ids of 0 or below are skipped.
                    DF.DB_stage_columns_wave elemNo = (DF.DB_stage_columns_wave)(7 + j * 2);

                    int normal_id = DB.GetInt(stageTable, elemNo, i);
                    if (normal_id > 0)
                    {
                        bool isAlreadyIn = false;

                        // Monsters with the same CardData.GetBaseIndex share one slot. The larger
                        // id replaces the stored one, and the level is raised only when that
                        // replacement happens and the new level is higher. For example, stored
                        // 1001 at level 5 plus 1003 at level 8 becomes 1003 at level 8; a later
                        // 1000 at level 9 changes nothing.
                        for (int k = 0; k < enemyNormalMonsterIdList.Count; k++)
                        {
                            if (CardData.GetBaseIndex(enemyNormalMonsterIdList[k]) == CardData.GetBaseIndex(normal_id))
                            {
                                isAlreadyIn = true;
                                if (normal_id > enemyNormalMonsterIdList[k])
                                {
                                    enemyNormalMonsterIdList[k] = normal_id;
                                    if (normal_lv > enemyNormalMonsterLvList[k])
                                    {
                                        enemyNormalMonsterLvList[k] = normal_lv;
                                    }
                                }
                            }
                        }

                        if (!isAlreadyIn)
                        {
                            enemyNormalMonsterIdList.Add(normal_id);
                            enemyNormalMonsterLvList.Add(normal_lv);
                        }
                    }
                }

                // The boss id and level come only from the last wave in the range.
                if (i == waveLast)
                {
                    promotion_boss_id = DB.GetInt(stageTable, (DF.DB_stage_columns_wave)((int)DF.DB_stage_columns_wave.promotion_boss_id), i);
                    boss_lv = DB.GetInt(stageTable, (DF.DB_stage_columns_wave)((int)DF.DB_stage_columns_wave.boss_lv), i);
                }
            }

            int temp, m_enemyCountPerStage;
            // 모두 비워준다.
            m_enemyCountPerStage = m_enemyList.Length;
            // Empties every slot first, so a shorter list than last time leaves no leftovers.
            for (temp = 0; temp < m_enemyCountPerStage; temp++)
            {
                m_enemyList[temp].Clear();
            }

            // 보스 몬스터 추가
            m_enemyList[0].SetEnemy(promotion_boss_id, boss_lv, true);

            // 일반 몬스터 추가
            m_enemyCountPerStage = enemyNormalMonsterIdList.Count;
            // Normal monster k goes into slot k+1. With 5 slots, at most 4 normal monsters are
            // shown and the rest are dropped.
            for (temp = 0; temp < m_enemyCountPerStage; temp++)
            {
                int lastIndex = temp + 1;
                if (lastIndex < m_enemyList.Length)
                {
                    m_enemyList[lastIndex].SetEnemy(enemyNormalMonsterIdList[temp], enemyNormalMonsterLvList[temp], false);
                }
            }

            // Stops after the first matched row.
            break;

        }
    }
    #endregion

    #region Button
    /// <summary>
    /// Does nothing while the clear-ticket result panel is open.
    /// </summary>
    public void StartClick()
    {
        if (sgs_PanelManager.IsShowedPanel("StoryStageClearTicket", "StoryStageClearTicket") == true)
        {
            return;
        }

        switch (App.Instance.GameMode)
        {
            case GAME_MODE.STORY_EP1:
                {
                    bool isShowTeamSettingScreen = true;

                    // A quest dialogue can take the place of team setting, but only while a main
                    // quest is active and its talk is not finished.
                    if (App.Instance.m_mainQuestData != null &&
                        App.Instance.m_mainQuestData.QuestIndex > 0 &&
                        App.Instance.m_mainQuestData.IsTalkEnd == false)
                    {
                        // These limits come from the current quest's row. The stage range is
                        // inclusive; for example, start 3 and end 5 matches stages 3, 4 and 5.
                        int limitArea = DB.GetInt(DF.TABLE.DB_quest, DF.DB_quest.limit_area, App.Instance.m_mainQuestData.QuestIndex);
                        int limitStageStart = DB.GetInt(DF.TABLE.DB_quest, DF.DB_quest.limit_stage_start, App.Instance.m_mainQuestData.QuestIndex);
                        int limitStageEnd = DB.GetInt(DF.TABLE.DB_quest, DF.DB_quest.limit_stage_end, App.Instance.m_mainQuestData.QuestIndex);

                        // NORMAL 레벨일때만 퀘스트 체크
                        if (App.Instance.m_selectedStageLevel == BattleStageLevel.Easy &&
                            App.Instance.m_selected_area == limitArea &&
                            App.Instance.m_selected_stage >= limitStageStart &&
                            App.Instance.m_selected_stage <= limitStageEnd)
                        {
                            // When the selection falls in the quest's area and stage range on
                            // Easy, the dialogue is shown and team setting is skipped.
                            isShowTeamSettingScreen = false;

                            // All screens are deactivated before the Dialogue screen is shown.
                            sgs_PanelManager.DeactiveAllScreens(false);
                            sgs_PanelManager.ShowScreen("Dialogue", "Dialogue", true, false, false, false, false);

                            PageDialogue tmpPageDialogue = Util.GetPanelComponent<PageDialogue>("Dialogue");
                            if (tmpPageDialogue != null)
                            {
                                // During the tutorial, the stage-ready callback is handed to the
                                // dialogue. On the team-setting path it is called directly
                                // instead.
                                if (App.Instance.m_userData.m_tutorialSeqPlay == TUTORIAL_SEQ_PLAY.InStage)
                                {
                                    // 튜토리얼 일때는 select stage ready 패킷 보내준다.
                                    tmpPageDialogue.StartQuestMode(null, TutorialManager.Instance.OnSetSelectStageReady, true);
                                }
                                else
                                {
                                    tmpPageDialogue.StartQuestMode(null, null, true);
                                }
                            }
                        }
                    }

                    if (isShowTeamSettingScreen)
                    {
                        sgs_PanelManager.ShowScreen("TeamSetting", "TeamSetting", true, true, false, false, false);

                        if (App.Instance.m_userData.m_tutorialSeqPlay == TUTORIAL_SEQ_PLAY.InStage)
                        {
                            // 튜토리얼 일때는 select stage ready 패킷 보내준다.
                            TutorialManager.Instance.OnSetSelectStageReady();
                        }
                    }
                }
                break;

            case GAME_MODE.EXPLORER:
                {
                    // Explorer mode checks StaminaKey before entering; story mode does no stamina
                    // check here.
                    if (App.Instance.m_userData.StaminaKey < m_requireStaminaValue)
                    {
                        Util.ShowOkCancelDialog("SYS_message_limitall_04", OpenShopStaminaTab);
                        return;
                    }
                    sgs_PanelManager.ShowScreen("TeamSetting", "TeamSetting", true, true, false, false, false);
                }
                break;
        }


        // Reached in both modes unless the explorer key check returned early. It keeps OnHide from
        // restarting the map animation.
        m_isStartClick = true;
    }

    /// <summary>
    /// Runs checks in order: pending request, level-up panel, VIP and stamina for one run,
    /// equipment limit, unit limit, and finally ticket count.
    /// </summary>
    public void OnClickUseClearTicket()
    {
        if (m_isAlreadyRequestClearTicket)
        {
            return;
        }
        if (sgs_PanelManager.IsShowedPanel("UserLevelUP", "UserLevelUP"))
        {
            return;
        }

        switch (App.Instance.GameMode)
        {
            case GAME_MODE.STORY_EP1:
                {
                    if (Util.IsOpenVIPContents(DF.DB_VIP_Service.clear_ticket_1_usable) == true)
                    {
                        // Only one run's worth of stamina is required here.
                        if (App.Instance.m_userData.Stamina < m_requireStaminaValue)
                        {
                            Util.ShowOkCancelDialog("SYS_stamina_need_01", OpenShopStaminaTab);
                            return;
                        }
                    }
                    else
                    {
                        PopupManager.Instance.InstSimpleMessagePopup("UI_adventure_autoclear_VIP_01");
                        return;
                    }
                }
                break;

            case GAME_MODE.EXPLORER:
                {
                    if (Util.IsOpenVIPContents(DF.DB_VIP_Service.explorer_clear_ticket_1_usable))
                    {
                        if (App.Instance.m_userData.StaminaKey < m_requireStaminaValue)
                        {
                            Util.ShowOkCancelDialog("SYS_message_limitall_04", OpenShopStaminaTab);
                            return;
                        }
                    }
                    else
                    {
                        // Explorer mode shows the VIP level needed instead of story mode's fixed
                        // message.
                        Util.ShowVipLevelNotice(Util.GetOpenedVIPContentsLevel(DF.DB_VIP_Service.explorer_clear_ticket_1_usable));
                        return;
                    }
                }
                break;
        }

        // 장비 한도 체크
        if (App.Instance.m_equipmentList.Count >= App.Instance.m_userData.m_equipmentLimitCount)
        {
            // The limit counts as reached when the count equals it. The flag keeps the map
            // animation paused while the player goes to the inventory.
            m_isMoveAnotherPage = true;
            Util.ShowOkDialog("SYS_equipment_slotfull_01", Util.OpenEquipmentPage);
            return;
        }

        // 영웅 한도 체크
        if (App.Instance.m_gameUnitList.Count >= App.Instance.m_userData.m_unitLimitCount)
        {
            m_isMoveAnotherPage = true;
            Util.ShowOkDialog("SYS_hero_slotfull_01", Util.OpenUnitListPage);
            return;
        }

        m_useClearTicketCountValue = 1;
        // For example, Normal needs 1 × 2 = 2 tickets.
        int clearTicketNeed = m_useClearTicketCountValue * GetPerClearTickerCount();
        if (App.Instance.m_userData.m_vipData.ClearTicket < clearTicketNeed)
        {
            // For example, needing 2 while owning 0 leaves 2 missing at 10 jewels each, so 20.
            // Both numbers fill the message, and confirming runs CheckClearTicketNeedJewel.
            int clearTicketNeedRealData = clearTicketNeed - App.Instance.m_userData.m_vipData.ClearTicket;
            m_clearTicketNeedJewel = STORYSTAGE_REFILL_JEWEL * clearTicketNeedRealData;

            string str = string.Format(LocalizationManager.Instance.GetString("SYS_ingame_autoclear_01"), clearTicketNeedRealData, m_clearTicketNeedJewel);
            Util.ShowOkCancelDialog(str, CheckClearTicketNeedJewel, null, false, false);
        }
        else
        {
            // With enough tickets, the request goes out without a dialog.
            RequestUseClearTicket();
        }
    }

    /// <summary>
    /// Same check order as the single button, but for ten clears and in story mode only.
    /// </summary>
    public void OnClickUseClearTicketMax()
    {
        if (m_isAlreadyRequestClearTicket)
        {
            return;
        }

        if (sgs_PanelManager.IsShowedPanel("UserLevelUP", "UserLevelUP"))
        {
            return;
        }



        switch (App.Instance.GameMode)
        {
            case GAME_MODE.STORY_EP1:
                {
                    if (Util.IsOpenVIPContents(DF.DB_VIP_Service.clear_ticket_10_usable))
                    {
                        // Stamina for ten runs; for example, a cost of 6 requires 60.
                        int requireStaminaMax = m_requireStaminaValue * STORYSTAGE_REFILL_JEWEL;
                        if (App.Instance.m_userData.Stamina < requireStaminaMax)
                        {
                            Util.ShowOkCancelDialog("SYS_stamina_need_01", OpenShopStaminaTab);
                            return;
                        }
                    }
                    else
                    {
                        PopupManager.Instance.InstSimpleMessagePopup("UI_adventure_autoclear_VIP_02");
                        return;
                    }
                }
                break;

            case GAME_MODE.EXPLORER:
                {
                    // Explorer mode always stops here with a message.
                    PopupManager.Instance.InstSimpleMessagePopup("SYS_contentsopen_update_01"); // 준비중
                    return;
                }
        }

        // 장비 한도 체크
        if (App.Instance.m_equipmentList.Count >= App.Instance.m_userData.m_equipmentLimitCount)
        {
            m_isMoveAnotherPage = true;
            Util.ShowOkDialog("SYS_equipment_slotfull_01", Util.OpenEquipmentPage);
            return;
        }

        // 영웅 한도 체크
        if (App.Instance.m_gameUnitList.Count >= App.Instance.m_userData.m_unitLimitCount)
        {
            m_isMoveAnotherPage = true;
            Util.ShowOkDialog("SYS_hero_slotfull_01", Util.OpenUnitListPage);
            return;
        }

        // For example, on Hard ten clears need 30 tickets. Owning 12 leaves 18 missing, priced at
        // 180 jewels.
        m_useClearTicketCountValue = STORYSTAGE_REFILL_JEWEL;
        int clearTicketNeed = m_useClearTicketCountValue * GetPerClearTickerCount();
        if (App.Instance.m_userData.m_vipData.ClearTicket < clearTicketNeed)
        {
            int clearTicketNeedRealData = clearTicketNeed - App.Instance.m_userData.m_vipData.ClearTicket;
            m_clearTicketNeedJewel = STORYSTAGE_REFILL_JEWEL * clearTicketNeedRealData;

            string str = string.Format(LocalizationManager.Instance.GetString("SYS_ingame_autoclear_01"), clearTicketNeedRealData, m_clearTicketNeedJewel);
            Util.ShowOkCancelDialog(str, CheckClearTicketNeedJewel, null, false, false);
        }
        else
        {
            RequestUseClearTicket();
        }
    }

    /// <summary>
    /// Confirm callback that relies on m_clearTicketNeedJewel and m_useClearTicketCountValue set by
    /// the click handler. If jewels are short, it sends the player to the shop; otherwise it closes
    /// the dialog and sends the request.
    /// </summary>
    public void CheckClearTicketNeedJewel()
    {
        if (m_clearTicketNeedJewel > App.Instance.m_userData.Jewel)
        {
            Util.ShowOkCancelDialog("SYS_dia_need_01", OpenShopJewelTab);
            return;
        }
        Util.HideOkCancelDialog();
        RequestUseClearTicket();
    }

    /// <summary>
    /// Sets the guard before sending, and nothing here clears it again. It stays set until
    /// UpdateClearTicketCount or the next OnShow.
    /// </summary>
    public void RequestUseClearTicket()
    {
        m_isAlreadyRequestClearTicket = true;
        switch (App.Instance.GameMode)
        {
            case GAME_MODE.STORY_EP1:
                {
                    PacketManager.Instance.gameClient.RequestStoryStageClearByClearTicket(App.Instance.m_selected_area, App.Instance.m_selected_stage, App.Instance.m_selectedStageLevel, m_useClearTicketCountValue);
                }
                break;  // GAME_MODE.STORY_EP1

            case GAME_MODE.EXPLORER:
                {
                    PacketManager.Instance.gameClient.RequestExplorerStageClearByClearTicke(App.Instance.m_selected_area, App.Instance.m_selected_stage, App.Instance.m_selectedStageLevel, m_useClearTicketCountValue);
                }
                break;  // GAME_MODE.EXPLORER
        }
    }

    /// <summary>
    /// Clears the request guard and rewrites the owned-ticket label from the current user data.
    /// </summary>
    public void UpdateClearTicketCount()
    {
        m_isAlreadyRequestClearTicket = false;
        m_clearTicketCount.text = App.Instance.m_userData.m_vipData.ClearTicket.ToString();
    }

    /// <summary>
    /// Marks the move so OnHide leaves the map animation paused, hides this page, then opens the
    /// gem tab.
    /// </summary>
    public void OpenShopJewelTab()
    {
        m_isMoveAnotherPage = true;
        sgs_PanelManager.HideScreen("StoryStage", "StoryStage", false, false, false);
        Util.OpenShopPage(SHOP_MENU.GEM);
    }

    /// <summary>
    /// Same as OpenShopJewelTab but opens the product tab; both stamina and key shortfalls lead
    /// here.
    /// </summary>
    public void OpenShopStaminaTab()
    {
        m_isMoveAnotherPage = true;
        sgs_PanelManager.HideScreen("StoryStage", "StoryStage", false, false, false);
        Util.OpenShopPage(SHOP_MENU.PRODUCT);
    }

    /// <summary>
    /// Ignored while the clear-ticket result panel is open; otherwise returns to the parent screen.
    /// </summary>
    public void OnClickClose()
    {
        if (sgs_PanelManager.IsShowedPanel("StoryStageClearTicket", "StoryStageClearTicket") == false)
        {
            sgs_PanelManager.ShowParentScreen();
        }
    }

    public void OnClickClearTicketIcon()
    {
        PopupManager.Instance.InstItemExplainPopup(40);
    }
    #endregion

    // 추천전투력
    private void SetRecommendTeamPower()
    {
        // The value is stored on App.Instance as well as shown on the label.
        App.Instance.m_currentRecommendTeamPower = Util.GetRecommendTeamPower(App.Instance.GameMode);
        m_recommendTeamPower.text = Util.GetNumberCommaString(App.Instance.m_currentRecommendTeamPower);
    }

    // 난이도 별 소탕권 횟수 가져오기
    private int GetPerClearTickerCount()
    {
        // Easy gives 1, Normal 2 and Hard 3. Any other level gives 0, which makes the ticket need
        // 0.
        int count = 0;
        switch (App.Instance.m_selectedStageLevel)
        {
            case BattleStageLevel.Easy:
                {
                    count = 1;
                }break;

            case BattleStageLevel.Normal:
                {
                    count = 2;
                }
                break;

            case BattleStageLevel.Hard:
                {
                    count = 3;
                }
                break;
        }

        return count;
    }
}
