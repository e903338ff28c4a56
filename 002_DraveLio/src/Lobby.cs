/*
 * Drives the main lobby page, both for the player's own lobby and for a visit to a friend's lobby;
 * other code reaches it through the static Instance. Awake decides whether a reserved screen opens
 * over the lobby on entry. Start sets up sound and once-a-second timers, and may call PacketStart
 * to reload the player's data from the server. OnShow then refreshes the buttons, red dots and
 * timer coroutines. Gold mine and soul spring amounts are simulated locally by two coroutines that
 * SetGatherInfoButton seeds and SetGather resets, while expiring decorations feed recovery bonuses
 * into them.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// 게임의 중심이 되는 로비 UI
/// 로비 입구 scene에서 실제 플레이로 넘어가면
/// 이 UI를 중심으로 실행된다.
/// </summary>
public class Lobby : UIBasePage
{
    /// <summary>
    /// Singleton backing field: Awake assigns the live instance and OnDestroy sets it back to null,
    /// so Instance reads null once the lobby is gone.
    /// </summary>
    static Lobby m_lobby;
    static public Lobby Instance { get { return m_lobby; } }

    /// <summary>
    /// Viewport rect of the camera tagged Camera_UnitSpace, saved in Start so ResetUnitAniViewport
    /// can restore it. It is only assigned when that camera existed at the time Start ran.
    /// </summary>
    private Rect m_originalViewPort;

    // 로그인 화면에서 들어왔을때 잠깐 보여지지만 사라지는 라인을 가릴 패널을 넣어둠.
    public GameObject m_blindLobby;

    // 일반 로비 정보 Object
    public GameObject m_defaultLobbyInfoObject;
    // 친구 로비 정보 Object
    public GameObject m_friendLobbyInfoObject;

    /// <summary>
    /// OnShow plays this from its start when a friend's lobby opens and stops it for the player's
    /// own lobby.
    /// </summary>
    public Animation m_friendLobbyButtonAni;

    //업적 Grid 컴포넌트
    public UIGrid m_achievementGrid;

    /// <summary>
    /// Most entries below group a building or button, a "Tex" part that UpdateLobbyButtons shows
    /// only once the content is unlocked and its opening presentation has finished, and a "New"
    /// red-dot object set by the Check...ButtonState methods.
    /// </summary>
    [Header("Right Buttons")]
    public GameObject m_heroButton;
    public GameObject m_heroButtonTex;
    public GameObject m_heroButtonNew;

    public GameObject m_guildButton;
    public GameObject m_guildButtonTex;
    public GameObject m_guildButtonNew;

    public GameObject m_soulStoneObject;
    public GameObject m_soulStoneObjectTex;
    public GameObject m_soulStoneButtonNew;

    public GameObject m_specialWeekButton;
    public GameObject m_specialWeekButtonTex;
    public GameObject m_specialWeekButtonNew;

    public GameObject m_specialExplorerButton;
    public GameObject m_specialExplorerButtonTex;
    public GameObject m_specialExplorerButtonNew;

    public GameObject m_unityStoneObject;
    public GameObject m_unityStoneObjectTex;
    public GameObject m_unityStoneButtonNew;

    public GameObject m_arenaButton;
    public GameObject m_arenaButtonTex;
    public GameObject m_arenaButtonNew;

    public GameObject m_infiniteTowerButton;
    public GameObject m_infiniteTowerButtonTex;
    public GameObject m_infiniteTowerButtonNew;

    public GameObject m_bossButton;
    public GameObject m_bossButtonTex;
    public GameObject m_bossButtonNew;

    public GameObject m_restaurantButton;
    public GameObject m_restaurantButtonTex;
    public GameObject m_restaurantButtonNew;

    public GameObject m_missionButton;
    public GameObject m_missionButtonNew;

    public GameObject m_secretShop;

    public GameObject m_normapShopButton;
    public GameObject m_normapShopButtonTex;
    public GameObject m_normapShopButtonNew;

    public GameObject m_soulGambleButton;
    public GameObject m_soulGambleButtonTex;
    public GameObject m_soulGambleButtonNew;

    public GameObject m_soulBookButton;
    public GameObject m_soulBookButtonNew;

    public GameObject m_calenderButton;
    public GameObject m_calenderButtonNew;

    public GameObject m_messageButton;
    public GameObject m_messageButtonNew;

    public GameObject m_friendButton;
    public GameObject m_friendButtonNew;

    [Header("Top Buttons")]
    public UIButton m_heroQuestButton;

    //메인
    public GameObject m_heroQuestNew;
    /// <summary>
    /// ResetHeroInfo loads this icon from the equipped hero's base ID plus its highest soul
    /// promotion.
    /// </summary>
    public UITexture m_heroQuestIcon;
    /// <summary>
    /// Shown in place of the red dot when the hero quest is complete; CheckHeroQuest never has both
    /// on at once.
    /// </summary>
    public GameObject m_heroQuestComplete;
    //퀘스트
    public GameObject m_unitButtonNew;
    //이벤트
    public GameObject m_rewardEventButtonNew;
    //업데이트 공지
    public GameObject m_updateNoticeButtonNew;
    //상점
    public GameObject m_moneyShopNew;
    //인벤토리
    public GameObject m_inventoryNew;

    public GameObject m_startButtonMainQuestNew;
    /// <summary>
    /// OnShow keeps this effect on only while the player's level is 2 or lower.
    /// </summary>
    public GameObject m_storyButtonEffect;
    public GameObject m_updateNoticeButton;

    /// <summary>
    /// CheckHotTimeEventButtonState shows this only while some buff event covers the current local
    /// time.
    /// </summary>
    public GameObject m_hotTimeEventButton;

    /// <summary>
    /// CheckDecorationButtonState keeps this visible only while at least one decoration entry is
    /// owned.
    /// </summary>
    public GameObject m_decorationButton;
    /// <summary>
    /// CheckGameCenterButtonState shows at most one of these two, chosen by runtime platform and by
    /// whether the session holds a channel ID for that platform's service.
    /// </summary>
    public GameObject m_googleGameCenterButton;
    public GameObject m_appleGameCenterButton;
    /// <summary>
    /// UpdateLobbyButtons hides this whenever it is assigned.
    /// </summary>
    public GameObject m_staminaKeyObject;

    //골드채굴기
    private int m_goldDecorationRecoveryValue;
    /// <summary>
    /// Seconds of gold accumulation counted locally. SetGatherInfoButton seeds it from the server's
    /// nextGatherTime, UpdateGoldGather adds 2 every 2 seconds and holds it still once storage is
    /// full, and SetGather resets it to 0 on collection.
    /// </summary>
    private int m_goldTime;
    /// <summary>
    /// Whole gold built up so far, floored from rate times m_goldTime; OnClickGoldmine checks it
    /// against the gold cap before asking to collect.
    /// </summary>
    private int m_goldMineCount;
    /// <summary>
    /// Mine building; SetGoldMineImage swaps its child texture as the level crosses 20 and 40.
    /// </summary>
    public GameObject m_goldMine;
    public GameObject m_goldMineTex;
    /// <summary>
    /// UpdateGatherMaxAlarm checks this position every fixed update to tell whether the mine is on
    /// screen.
    /// </summary>
    public Transform m_goldMineTrans;
    /// <summary>
    /// Collect button that appears once enough gold has built up; its child UILabel serves as the
    /// storage-full marker.
    /// </summary>
    public UIButton m_getGoldMine;
    /// <summary>
    /// GetGatherAni plays this collection effect, and OnHide hides it again.
    /// </summary>
    public Animation m_getGoldMineEff;
    /// <summary>
    /// SetGather writes the collected amount here, with thousands separators.
    /// </summary>
    public UILabel m_getGoldMineTex;
	
    //소울샘
    private int m_jewelDecorationRecoveryValue;
    /// <summary>
    /// Soul spring counterpart of m_goldTime: seconds accumulated, held at the storage cap and
    /// reset to 0 on collection.
    /// </summary>
    private int m_jewelTime;
    /// <summary>
    /// Whole jewels built up, compared against the jewel cap in OnClickSoulSpring.
    /// </summary>
    private int m_jewelSoulSpringCount;
    /// <summary>
    /// Spring building; SetSoulSpringImage swaps its child texture using the same level bounds of
    /// 20 and 40 as the mine.
    /// </summary>
    public GameObject m_soulSpring;
    public GameObject m_soulSpringTex;
    public Transform m_soulSpringTrans;
    /// <summary>
    /// Collect button for jewels, which appears once a single jewel has built up rather than after
    /// the 1000 used for gold.
    /// </summary>
    public UIButton m_getSoulSpring;
    public Animation m_getSoulSpringEff;
    public UILabel m_getSoulSpringTex;

    // 채집 수량 초과 알림 Left
    public GameObject m_goldMineMaxAlarm;
    // 채집 수량 초과 알림 Right
    public GameObject m_soulSpringMaxAlarm;

    /// <summary>
    /// 컨텐츠 열리는 연출에 사용되는 애니메이션 속도 값
    /// </summary>
    public float m_contentsOpenSpeed = 300.0f;

    //장식
    public GameObject m_decoGoblin;
    /// <summary>
    /// Only four decoration kinds have scene objects; SetActiveDecorationUnit ignores the rest.
    /// </summary>
    public GameObject m_decoRabbit;
    public GameObject m_decoBird;
    public GameObject m_decoDog;

    // 친구 소울스톤 Icon
    public UITexture m_friendSoullistIcon;
    // 친구 이름
    public UILabel m_friendName;
    // 친구 레벨
    public UILabel m_friendLevel;
    // 친구 유닛 버튼
    public GameObject m_friendUnitButton;
    // 추가 버튼
    public GameObject m_friendAddButton;
    // 비무 버튼
    public GameObject m_friendFightButton;

    /// <summary>
    /// Gather levels stay at 1 until SetGatherInfoButton receives server data. They select gather
    /// table rows as level plus 100 for gold and level plus 200 for jewels, so level 3 reads rows
    /// 103 and 203.
    /// </summary>
    private int m_goldLevel = 1;
    private int m_jewelLevel = 1;

    /// <summary>
    /// Runs before Start. Applies the saved sound switches and registers the singleton. Outside a
    /// friend's lobby it also decides whether m_blindLobby covers the lobby and whether a screen
    /// opens over it on entry.
    /// </summary>
    void Awake()
    {
        SoundManager.MuteMusic(!PrivateDBManager.Instance.m_gameSetting.m_isOnBGM);
        SoundManager.MuteSFX(!PrivateDBManager.Instance.m_gameSetting.m_isOnEffectSound);
		
        // Assigned before the friend-lobby return so Instance is set in both kinds of lobby.
        m_lobby = this;

        // A friend's lobby skips all reserved-screen and blind-panel handling.
        if (App.Instance.IsVisitFriendLobby == true)
            return;

        // A reserved screen type asks for a particular screen to open right after entering the
        // lobby. The blind panel and the main-screen flag are only set when that screen will
        // really open. For gated content below its level, IsOpenedContents runs with its popup
        // flag on, so the player sees the needed-level popup a frame later over the plain lobby.
        if (App.Instance.m_reserveScreenType != LOBBY_RESERVE_UI_TYPE.NONE)
        {
            bool blindlobby = true;

            switch (App.Instance.m_reserveScreenType)
            {
                case LOBBY_RESERVE_UI_TYPE.SOUL_GAMBLE:
                    StartCoroutine(OpenSoulGamble());
                    break;
                case LOBBY_RESERVE_UI_TYPE.SOUL_STONE:
                    if (IsOpenedContents(App.Instance.m_userData.Level, CONTENTS_OPEN.SOUL_PIECE) == false)
                    {
                        blindlobby = false;
                    }
                    else
                    {
                        StartCoroutine(OpenSoulStone());
                    }
                    break;
                case LOBBY_RESERVE_UI_TYPE.EXPLORER_STAGE:
                    if (IsOpenedContents(App.Instance.m_userData.Level, CONTENTS_OPEN.SPECIAL_EXPLORER_1) == false)
                    {
                        blindlobby = false;
                    }
                    else
                    {
                        StartCoroutine(OpenSpecialExplorer());
                    }
                    break;
                case LOBBY_RESERVE_UI_TYPE.WEEK_STAGE:
                    if (IsOpenedContents(App.Instance.m_userData.Level, CONTENTS_OPEN.SPECIAL_WEEK_1) == false)
                    {
                        blindlobby = false;
                    }
                    else
                    {
                        StartCoroutine(OpenSpecialWeek());
                    }
                    break;
                case LOBBY_RESERVE_UI_TYPE.UNITY_STONE:
                    if (IsOpenedContents(App.Instance.m_userData.Level, CONTENTS_OPEN.SPECIAL_UNITY_1) == false)
                    {
                        blindlobby = false;
                    }
                    else
                    {
                        StartCoroutine(OpenSpecialUnityStone());
                    }
                    break;
                case LOBBY_RESERVE_UI_TYPE.INFINITY_TOWER:
                    if (IsOpenedContents(App.Instance.m_userData.Level, CONTENTS_OPEN.SPECIAL_INFINITE) == false)
                    {
                        blindlobby = false;
                    }
                    else
                    {
                        StartCoroutine(OpenInfiniteTower());
                    }
                    break;
                case LOBBY_RESERVE_UI_TYPE.HERO:
                    StartCoroutine(OpenHero());
                    break;
                case LOBBY_RESERVE_UI_TYPE.ARENA:
                    if (IsOpenedContents(App.Instance.m_userData.Level, CONTENTS_OPEN.ARENA) == false)
                    {
                        blindlobby = false;
                    }
                    else
                    {
                        StartCoroutine(OpenArena());
                    }
                    break;
                case LOBBY_RESERVE_UI_TYPE.GUILDWAR:
                    if (IsOpenedContents(App.Instance.m_userData.Level, CONTENTS_OPEN.GUILD) == false)
                    {
                        blindlobby = false;
                    }
                    else
                    {
                        StartCoroutine(OpenGuildWarTerritory());
                    }
                    break;
                // All nine unit-screen reservations open the same unit screen.
                case LOBBY_RESERVE_UI_TYPE.UNIT_SCREEN_1:
                case LOBBY_RESERVE_UI_TYPE.UNIT_SCREEN_2:
                case LOBBY_RESERVE_UI_TYPE.UNIT_SCREEN_3:
                case LOBBY_RESERVE_UI_TYPE.UNIT_SCREEN_4:
                case LOBBY_RESERVE_UI_TYPE.UNIT_SCREEN_5:
                case LOBBY_RESERVE_UI_TYPE.UNIT_SCREEN_6:
                case LOBBY_RESERVE_UI_TYPE.UNIT_SCREEN_7:
                case LOBBY_RESERVE_UI_TYPE.UNIT_SCREEN_8:
                case LOBBY_RESERVE_UI_TYPE.UNIT_SCREEN_9:
                    StartCoroutine(OpenUnitScreen());
                    break;
                case LOBBY_RESERVE_UI_TYPE.STORY:
                    StartCoroutine(OpenStoryMap());
                    break;
                case LOBBY_RESERVE_UI_TYPE.GROW_GUIDE:
                    StartCoroutine(OpenGameGuide());
                    break;
                // OpenShopProduct also reads m_reserveScreenTypeNext to open a content screen
                // underneath the shop.
                case LOBBY_RESERVE_UI_TYPE.SHOP_PRODUCT:
                    StartCoroutine(OpenShopProduct());
                    break;
                case LOBBY_RESERVE_UI_TYPE.EQUIPMENT:
                    StartCoroutine(OpenEquipment());
                    break;
            }

            // OnShow reads m_isNoShowMainScreen and keeps both lobby info objects hidden while the
            // reserved screen opens.
            if (blindlobby)
            {
                m_blindLobby.SetActive(true);
                sgs_PanelManager.Instance.m_isNoShowMainScreen = true;
            }
        }
        else if (App.Instance.m_isReserveScreenHeroTrainingGround == true)
        {
            // A training-ground reservation hides the lobby and opens the hero screen, with no
            // level check.
            m_blindLobby.SetActive(true);
            sgs_PanelManager.Instance.m_isNoShowMainScreen = true;

            StartCoroutine(OpenHero());
        }
        else if (App.Instance.SCENE_LAST == SCENE_STATE.Game_Adventure &&
                 App.Instance.GameMode == GAME_MODE.HERO_STORY)
        {
            // After a hero story stage, a completed hero quest keeps the lobby covered and lets
            // AutoShowScreen choose what opens; otherwise the lobby shows normally.
            if (App.Instance.m_heroQuestData != null &&
                App.Instance.m_heroQuestData.m_isComplete == true)
            {
                m_blindLobby.SetActive(true);
                sgs_PanelManager.Instance.m_isNoShowMainScreen = true;

                AutoShowScreen.Instance.CheckAutoOpenScreens();
            }
            else
            {
                m_blindLobby.SetActive(false);
                sgs_PanelManager.Instance.m_isNoShowMainScreen = false;
            }
        }
        else if (App.Instance.m_userData.m_nickName == string.Empty)
        {
            // A player still without a nickname keeps the blind panel up; the main-screen flag is
            // left as it was in this case.
            m_blindLobby.SetActive(true);
        }
        else
        {
            m_blindLobby.SetActive(false);
        }

    }

    void OnDestroy()
    {
        // Clearing the singleton here makes Instance return null instead of a destroyed lobby.
        m_lobby = null;
    }

    /// <summary>
    /// Runs once after Awake as a coroutine. Frame rate, camera viewport and lobby music are set
    /// for every lobby. Only the player's own lobby then blocks input, may reload data, starts the
    /// stamina and decoration timers, and lifts the block after the frame ends.
    /// </summary>
    IEnumerator Start()
    {
        Application.targetFrameRate = Util.GetTargetFrameRate(false);

        GameObject unitSpaceCamera = GameObject.FindGameObjectWithTag("Camera_UnitSpace");

        if (unitSpaceCamera != null)
        {
            m_originalViewPort = unitSpaceCamera.GetComponent<Camera>().rect;
        }

        SoundManager.SetVolumeMusic(0.6f);
        SoundManager.SetVolumeSFX(1f);
        // Loads the clip and registers it under the connection name Lobby, which PlayConnection
        // then starts from its first entry.
        SoundManager.AddSoundConnection(SoundManager.CreateSoundConnection("Lobby", new AudioClip[] { Util.LoadAudioClip("Lobby_04", "Sounds/bgm", false) }));
        SoundManager.PlayConnection("Lobby", false, 0);
        AssetManager.Instance.Unload("Sounds/bgm/", "Lobby_04", false, false);

        // Time scale is forced back to 1 on every lobby entry.
        Time.timeScale = 1f;

        // A friend's lobby stops here, so it gets no input block, no data reload and no repeating
        // timers.
        if (App.Instance.IsVisitFriendLobby == true)
            yield break;

        // The block raised here is lifted at the end of this coroutine; AfterShow may also remove
        // one when no tutorial starts.
        PopupManager.Instance.InstInputBlockPopup(true, true);

        if (App.Instance.SCENE_LAST == SCENE_STATE.Login ||
            App.Instance.SCENE_LAST == SCENE_STATE.CutScene_Tutorial1 ||
            App.Instance.SCENE_LAST == SCENE_STATE.Game_Tutorial)
        {
            // 닉네임을 할당 받았을 때만 Packet Start 이후의 패킷(로비 UI 상태를 변경하는 어떠한 패킷들)을 보낸다.
            // (닉네임을 할당 받지 못한 상태로 Packet Start 이후의 패킷을 보낼 경우 닉네임 할당 후 로비 상태가 정확하게 보이지 않는 재현 불가 버그가 종종 발생함)
            if (App.Instance.m_userData.m_nickName != string.Empty)
            {
                PacketStart();
            }
        }

        if (App.Instance.SCENE_LAST == SCENE_STATE.Game_Adventure &&
            App.Instance.GameMode == GAME_MODE.STORY_EP1)
        {
            // The cursed state of the unit list is reset only on return from an episode 1 story
            // stage.
            App.Instance.ResetUnitListCursed();
        }

        // 스태미너 업데이트
        InvokeRepeating("UpdateStamina", 0.1f, 1.0f);

        // 채굴 업데이트
        InvokeRepeating("UpdateDecoration", 0.1f, 1.0f);

        // The two timers above are started by method name and run every second from 0.1 seconds
        // on. Renaming UpdateStamina or UpdateDecoration breaks them, and StopAllCoroutines in
        // OnHide does not cancel them.
        yield return new WaitForEndOfFrame();

        PopupManager.Instance.DestroyInputBlockPopup(true);
    }

    //로비 진입
    public void PacketStart()
    {
        // Empties every cached player collection in App.Instance, resets the equipped hero, stage
        // levels and quest data, and tears down the friend system before sending requests, so
        // replies land in fresh collections. Start calls this only after login or tutorial scenes
        // and only once a nickname exists.
        App.Instance.m_gameUnitList.Clear();
        App.Instance.m_gameTeamList.Clear();
        App.Instance.m_towerList.Clear();

        App.Instance.m_equipmentList.Clear();

        App.Instance.m_heroInfoList.Clear();

        App.Instance.m_storyStageInfoList.Clear();

        App.Instance.m_gameTeamList.Clear();

        App.Instance.m_itemList.Clear();

        App.Instance.m_heroInfoList.Clear();
        App.Instance.m_equippedHero = new HeroData();

        App.Instance.m_weekStagePossibleLevel = BattleStageLevel.None;
        App.Instance.m_unityStagePossibleLevel = BattleStageLevel.None;

        App.Instance.m_explorerStageInfoList.Clear();
        App.Instance.m_weekStageInfoList.Clear();
        App.Instance.m_unityStageInfoList.Clear();
        App.Instance.m_mainQuestData = null;
        App.Instance.m_heroQuestData = null;

        // Equipped tower slots are nulled in place, so the array keeps its length.
        for (int i = 0, iMax = App.Instance.m_equipedTowerList.Length; i < iMax; ++i)
        {
            App.Instance.m_equipedTowerList[i] = null;
        }

        App.Instance.m_friendSystem.Destroy();

        PacketManager.Instance.gameClient.RequestOwnGameUnitList();
        PacketManager.Instance.gameClient.RequestOwnEquipmentList();
        PacketManager.Instance.gameClient.RequestOwnGameItemList();
        PacketManager.Instance.gameClient.RequestOwnHeroList();
        PacketManager.Instance.gameClient.RequestOwnStoryStageList();
        PacketManager.Instance.gameClient.RequestFacebookPostingInfo();

        // 길드 정보를 요청한다
        if (App.Instance.m_userData.Level >= Util.GetNeedUserLevel(CONTENTS_OPEN.GUILD) && Util.GetContentsShow(CONTENTS_OPEN.GUILD))
        {
            // 길드에 가입한 상황이라면
            PacketManager.Instance.gameClient.RequestGuildOwnUserInfo();
        }


        PacketManager.Instance.gameClient.RequestAllGameTeamInfo();

        // Achievement info and coupon verification are requested only on mobile platforms, and the
        // achievement request only once the game center has initialized.
        if (Application.isMobilePlatform)
        {
            if (GameCenter.Instance.IsInitialized)

            {
                PacketManager.Instance.gameClient.RequestAchievementInfo();
            }
            Billing.Instance.RequestCouponVerify();
        }

        App.Instance.m_friendSystem.RequestGameFriendList();
        PacketManager.Instance.gameClient.RequestHeartBeat();

        // The equipped hero first: the hero quest's data reads it.
        PacketManager.Instance.gameClient.RequestCurrentEquippedHero();
        PacketManager.Instance.gameClient.RequestMainQuestInfo();
        PacketManager.Instance.gameClient.RequestCurrentHeroQuestInfo();
    }

    /// <summary>
    /// Runs each time the page is shown. A friend's lobby only fills in the friend's data. The
    /// player's own lobby refreshes hero art, server red dots, the secret shop timer, every button
    /// state and the gather alarm loop. It then either resets the scroll layers for queued content
    /// openings or turns on the lobby hero.
    /// </summary>
    public override void OnShow()
    {
        // The two info objects are never on together, and both stay hidden while a reserved screen
        // covers the lobby.
        m_defaultLobbyInfoObject.SetActive(!sgs_PanelManager.Instance.m_isNoShowMainScreen &&
                                           !App.Instance.IsVisitFriendLobby);

        m_friendLobbyInfoObject.SetActive(!sgs_PanelManager.Instance.m_isNoShowMainScreen &&
                                          App.Instance.IsVisitFriendLobby);

        if (App.Instance.IsVisitFriendLobby == true)
        {
            m_friendLobbyButtonAni.Rewind();
            m_friendLobbyButtonAni.Play();

            InitFriendLobby();
        }
        else
        {
            m_friendLobbyButtonAni.Stop();

            PopupManager.Instance.DestroySimpleMessagePopupPrefab();

            Util.HideGuideTooltip();
            Util.HideGuideInfo();

            m_storyButtonEffect.SetActive(App.Instance.m_userData.Level <= 2);

            // A base ID of 0 or below skips rebuilding the hero icon and animation.
            if (App.Instance.m_equippedHero.HeroBaseID > 0)
                ResetHeroInfo();

            PacketManager.Instance.gameClient.RequestOwnSpecialStageInfos();
            PacketManager.Instance.gameClient.RequestLobbyRedDot();

            // The VIP service always shows the secret shop. Otherwise the shop is shown only until
            // m_secretStoreCloseTime in local time, and UpdateSecretShop hides it when that
            // passes. The string form of StartCoroutine is what lets UpdateSecretShop stop itself
            // by name.
            if (Util.IsOpenVIPContents(DF.DB_VIP_Service.show_secret_store))
            {
                m_secretShop.gameObject.SetActive(true);
            }
            else if (App.Instance.m_userData.m_secretStoreCloseTime <= System.DateTime.Now)
            {
                m_secretShop.gameObject.SetActive(false);
            }
            else
            {
                m_secretShop.gameObject.SetActive(true);
                StartCoroutine("UpdateSecretShop");
            }

            // These set visibility from cached data only; the Check methods that take a count or
            // flag are not called here.
            UpdateLobbyButtons();
            CheckGuildButtonState();
            CheckSoulBookButtonState();
            CheckNormalShopButtonState();
            CheckSoulStoneButtonState();
            CheckArenaButtonState();
            CheckUnitButtonState();
            CheckGameCenterButtonState();
            CheckMoneyShopState();
            CheckInventoryState();
            CheckInfiniteTowerState();
            CheckPackageButtonState();
            CheckHotTimeEventButtonState();
            CheckUpdateNoticeState();

            GameEvent.Instance.CheckEventDataVailation();

            // Either condition resets the scroll layers. The hero animation is turned on only when
            // no content-opening presentation is queued, since SetLobbyContentOpen hides it during
            // that presentation.
            if (App.Instance.m_userData.GetConditionTutorialChack(TUTORIAL_CONDITION_PLAY.HeroChangeStart))
                ResetLobbyPosition();

            if (App.Instance.m_openContentsTypeList.Count > 0)
                ResetLobbyPosition();
            else
                LobbyUnitConteManager.Instance.SetActiveHero(true);

            // Loops every fixed update until OnHide stops all coroutines.
            StartCoroutine("UpdateGatherMaxAlarm");
        }
    }

    /// <summary>
    /// A starting tutorial sequence takes priority. Only when none starts does this remove the
    /// input block, flag the contents-open panel and let AutoShowScreen open any queued screens.
    /// </summary>
    public override void AfterShow()
    {
        base.AfterShow();

        if (App.Instance.IsVisitFriendLobby == true)
            return;

        if (App.Instance.StartTutorialSequence() == false)
        {
            PopupManager.Instance.DestroyInputBlockPopup(false);

            App.Instance.m_isContentsOpenPanel = true;

            AutoShowScreen.Instance.CheckAutoOpenScreens();
        }
    }

    /// <summary>
    /// Stopping all coroutines ends the secret-shop, gather and alarm loops, which OnShow and
    /// SetGatherInfoButton start again. The two effect objects are hidden here because
    /// GetGatherAni, which would hide them, is stopped as well.
    /// </summary>
    public override void OnHide()
    {
        base.OnHide();
        StopAllCoroutines();

        m_getGoldMineEff.gameObject.SetActive(false);
        m_getSoulSpringEff.gameObject.SetActive(false);
    }

    public override void OnEscape()
    {
        // With the back key, a friend's lobby is left; the player's own lobby asks whether to exit
        // the game.
        if (App.Instance.IsVisitFriendLobby == true)
        {
            OnClickExitFriendLobby();
        }
        else
        {
            Util.ShowOkCancelDialog("SYS_game_end_01", App.Instance.ExitGame, null, true, true);
        }
    }

    // 모험중 연출이 끊났을때 연출도중 위치가 원래 위치가 아닐수 있어서 초기화시켜줌
    public void ResetLobbyPosition() {
        // Moves each direct child named by its index to world origin; with three children it looks
        // up "0", "1" and "2", and children with other names are untouched. Afterwards any scroll
        // direction limit is lifted.
        for (int i = 0, count = this.transform.childCount; i < count; i++) 
        {
            Transform child = this.transform.FindChild(i.ToString());
            if (child != null) 
            {
                child.position = Vector3.zero;
            }
        }

        MultiLayerScrollView scroll = GetComponent<MultiLayerScrollView>();
        if (scroll != null)
        {
            scroll.SetLimitDirectionNone();
        }
    }

    /// <summary>
    /// Once per frame, checks whether the secret shop's close time has passed and hides the shop
    /// when it has. StopCoroutine by name only ends instances started with the string form, which
    /// is how OnShow starts this.
    /// </summary>
    public IEnumerator UpdateSecretShop()
    {
        while (true)
        {
            yield return new WaitForEndOfFrame();

            if (App.Instance.m_userData.m_secretStoreCloseTime <= System.DateTime.Now)
            {
                m_secretShop.gameObject.SetActive(false);
                StopCoroutine("UpdateSecretShop");
            }
        }
    }

    /// <summary>
    /// Calls OnShow on every PageTopInfo and PagePvpTopInfo that FindObjectsOfType returns (active
    /// objects only). SetGather uses this after adding collected currency so the top bars redraw.
    /// </summary>
    public void UpdateTopInfos()
    {
        PageTopInfo[] infos = FindObjectsOfType(typeof(PageTopInfo)) as PageTopInfo[];

        foreach (PageTopInfo info in infos)
        {
            if (info != null)
            {
                info.OnShow();
            }
        }

        PagePvpTopInfo[] infos2 = FindObjectsOfType(typeof(PagePvpTopInfo)) as PagePvpTopInfo[];

        foreach (PagePvpTopInfo info in infos2)
        {
            if (info != null)
            {
                info.OnShow();
            }
        }
    }

    /// <summary>
    /// Same search as UpdateTopInfos, but only the experience display of each PageTopInfo is
    /// updated.
    /// </summary>
    public void UpdateTopInfoUserExp()
    {
        PageTopInfo[] infos = FindObjectsOfType(typeof(PageTopInfo)) as PageTopInfo[];

        foreach (PageTopInfo info in infos)
        {
            if (info != null)
            {
                info.UpdateUserExp();
            }
        }
    }

    /// <summary>
    /// Same search again, updating only the VIP experience display.
    /// </summary>
    public void UpdateTopInfoUserVIPExp()
    {
        PageTopInfo[] infos = FindObjectsOfType(typeof(PageTopInfo)) as PageTopInfo[];

        foreach (PageTopInfo info in infos)
        {
            if (info != null)
            {
                info.UpdateUserVIPExp();
            }
        }
    }

    public void ResetHeroInfo()
    {
        // The icon ID is base ID plus highest promotion, so base 1000 with promotion 2 gives 1002.
        int promotionid = App.Instance.m_equippedHero.HeroBaseID + App.Instance.m_equippedHero.HighestSoulPromotion;

        m_heroQuestIcon.mainTexture = Util.LoadHeroIcon(promotionid, true);

        // Only the first tagged object carrying a PageTopInfo gets its hero icon reset, because of
        // the break below. The lobby hero animation is then rebuilt for the same ID.
        GameObject[] topInfos = GameObject.FindGameObjectsWithTag("PageTopInfo");

        foreach (GameObject topInfo in topInfos)
        {
            PageTopInfo page = topInfo.GetComponent<PageTopInfo>();

            if (page != null)
            {
                page.ResetHeroIcon();
                break;
            }
        }

        LobbyUnitConteManager.Instance.CreateHeroAni(promotionid);
    }

    public void ResetUnitAniViewport()
    {
        // Puts back the rect saved in Start; nothing happens if the camera cannot be found now.
        GameObject mainCamera = GameObject.FindGameObjectWithTag("Camera_UnitSpace");

        if (mainCamera != null)
        {
            mainCamera.GetComponent<Camera>().rect = m_originalViewPort;
        }
    }

    /// <summary>
    /// 채집소 UI
    /// </summary>
    /// <param name="type"></param>
    /// <param name="level"></param>
    public void OpenGatherPanel(ItemType type, int level = 0)
    {
        // A level of 0 means the current level: Gold takes m_goldLevel and Jewel m_jewelLevel,
        // while other types pass 0 on. SetGatherLevelUP instead passes the new level explicitly.
        if (level == 0)
        {
            switch (type)
            {
                case ItemType.Gold:
                    level = m_goldLevel;
                    break;
                case ItemType.Jewel:
                    level = m_jewelLevel;
                    break;
            }
        }

        // Set is called after the screen is shown; if the page component is not found, the panel
        // stays open without values.
        sgs_PanelManager.ShowScreen("Gather", "all", false, false, false, false, false);
        //채집소 UI에 넘겨줄 값

        PageGather gatherPage = Util.GetPanelComponent<PageGather>("Gather");
        if (gatherPage != null)
            gatherPage.Set(type, level);
    }

    //현재 스태미너 업데이트
    private void UpdateStamina()
    {
        // Runs every second through InvokeRepeating from Start. Every tagged PageTopInfo and every
        // active PagePvpTopInfo updates its stamina display.
        GameObject[] topInfos = GameObject.FindGameObjectsWithTag("PageTopInfo");

        foreach (GameObject topInfo in topInfos)
        {
            PageTopInfo page = topInfo.GetComponent<PageTopInfo>();

            if (page != null)
            {
                page.UpdateStamina();
            }
        }

        PagePvpTopInfo[] infos = FindObjectsOfType(typeof(PagePvpTopInfo)) as PagePvpTopInfo[];

        foreach (PagePvpTopInfo info in infos)
        {
            info.UpdatePvpStamina();
        }
    }

    private void UpdateDecoration()
    {
        // Runs every second. m_decorationTime becomes the seconds elapsed since
        // m_decorationClientCurrentTime. An entry is removed once its remainTimeToComplete minus
        // the truncated elapsed time goes below 0. For example, 100 remaining with 101.4 elapsed
        // gives 100 - 101 = -1, so the entry goes; at exactly 100 elapsed it stays for another
        // tick.
        bool removeTimeOver = false;

        App.Instance.m_decorationTime = Time.time - App.Instance.m_decorationClientCurrentTime;

        // Walking backward keeps the remaining indices valid while entries are removed.
        for (int i = App.Instance.OwnDecorationInfoList.Count - 1; i >= 0; --i)
        {
            int remainTime = (int)App.Instance.m_decorationTime;
            remainTime = ((App.Instance.OwnDecorationInfoList[i].remainTimeToComplete) - remainTime);

            if (remainTime < 0)
            {
                App.Instance.OwnDecorationInfoList.Remove(App.Instance.OwnDecorationInfoList[i]);
                removeTimeOver = true;
            }
        }

        // Decoration level and lobby objects are recomputed only on ticks where something expired.
        if (removeTimeOver)
        {
            App.Instance.m_decorationLevel = App.Instance.CalculateDecorationLevel(App.Instance.OwnDecorationInfoList);
            UpdateDecorationInfo(App.Instance.OwnDecorationInfoList);
        }
    }

    /// <summary>
    /// The popup shows one frame after the request rather than inside the calling method.
    /// </summary>
    private IEnumerator ShowNeedUserLevel(int needUserLevel)
    {
        yield return null;

        PopupManager.Instance.InstSimpleMessagePopup(needUserLevel);
    }

    /// <summary>
    /// Returns false for content that is not shown at all, with no popup. Otherwise it compares
    /// level with the needed level: with a needed level of 10, level 9 returns false and queues the
    /// popup unless isShowNeedLevel is false, and level 10 returns true. Callers that only set
    /// visibility pass false to avoid popups.
    /// </summary>
    bool IsOpenedContents(int level, CONTENTS_OPEN contentsType, bool isShowNeedLevel = true)
    {
        if (Util.GetContentsShow(contentsType))
        {
            int needUserLevel = Util.GetNeedUserLevel(contentsType);

            if (level < needUserLevel)
            {
                if (isShowNeedLevel)
                    StartCoroutine(ShowNeedUserLevel(needUserLevel));
                return false;
            }
            else
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// True when contentsType is absent from m_openContentsTypeList. Buttons and clicks treat
    /// content still in that list as closed even when the level allows it, and an empty list counts
    /// every content as done.
    /// </summary>
    bool IsEndOpenContentTutorial(CONTENTS_OPEN contentsType)
    {
        int listCount = App.Instance.m_openContentsTypeList.Count;

        for (int i = 0; i < listCount; ++i)
        {
            if (App.Instance.m_openContentsTypeList[i] == contentsType)
            {
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// Scans the experience table from the next level up to 100, counting levels that show a
    /// content opening. Returns false below level 3, false when the requested content is the third
    /// or later opening ahead, and true when it is among the first two or never appears. A level-5
    /// player with openings at levels 7, 9 and 12 gets false for the one at 12.
    /// </summary>
    bool IsPossiblePreviewContents(CONTENTS_OPEN contentsType)
    {
        if (App.Instance.m_userData.Level < 3)
            return false;

        int contentsIndex = 0;

        for (int i = App.Instance.m_userData.Level + 1; i <= 100; i++)
        {
            string open_content = string.Empty;

            // Only levels flagged to show content have their open_content read; other levels stay
            // empty and are not counted.
            if (DB.GetInt(DF.TABLE.DB_exp, DF.DB_exp.contents_show, i) == 1)
            {
                open_content = DB.GetString(DF.TABLE.DB_exp, DF.DB_exp.open_content, i, false);
            }

            if (open_content != string.Empty)
            {
                contentsIndex += 1;

                // The table string is converted to the enum for comparison.
                CONTENTS_OPEN cType = Util.GetEnumType<CONTENTS_OPEN>(open_content, true);

                if (contentsType == cType)
                {
                    if (contentsIndex > 2)
                        return false;
                    else
                        break;
                }
            }
        }

        return true;
    }

    #region 컨텐츠 자동 오픈 함수

    /// <summary>
    /// Each opener below waits until the end of the current frame before showing its screen, so the
    /// Awake or click handler that started it has already returned.
    /// </summary>
    IEnumerator OpenArena()
    {
        yield return new WaitForEndOfFrame();
        sgs_PanelManager.ShowScreen("Arena", "all", false, false, false, false, false);
    }

    IEnumerator OpenPvp()
    {
        yield return new WaitForEndOfFrame();
        sgs_PanelManager.ShowScreen("PVP", "all", false, false, false, false, false);
    }

    public IEnumerator OpenStoryMap()
    {
        yield return new WaitForEndOfFrame();
        sgs_PanelManager.ShowScreen("Story", "all", false, false, false, false, false);
    }

    IEnumerator OpenSpecialWeek()
    {
        yield return new WaitForEndOfFrame();
        sgs_PanelManager.ShowScreen("Special_Week", "all", false, false, false, false, false);
    }

    IEnumerator OpenSpecialExplorer()
    {
        yield return new WaitForEndOfFrame();
        sgs_PanelManager.ShowScreen("Special_explore", "all", false, false, false, false, false);
    }

    IEnumerator OpenSpecialUnityStone()
    {
        yield return new WaitForEndOfFrame();
        sgs_PanelManager.ShowScreen("Special_UnityStone", "all", false, false, false, false, false);
    }

    /// <summary>
    /// Opens the guild page and then switches it to the guild war lobby through PageGuild.Instance.
    /// </summary>
    IEnumerator OpenGuildWarTerritory()
    {
        yield return new WaitForEndOfFrame();
        sgs_PanelManager.ShowScreen("Guild", "all", false, false, false, false, false);
        PageGuild.Instance.ShowGuildWarLobby();
    }

    IEnumerator OpenUnitScreen()
    {
        yield return new WaitForEndOfFrame();
        sgs_PanelManager.ShowScreen("UnitScreen", "all", false, false, false, false, false);
    }

    IEnumerator OpenGameGuide()
    {
        yield return new WaitForEndOfFrame();
        Util.OpenGameGuide();
    }

    IEnumerator OpenHero()
    {
        yield return new WaitForEndOfFrame();
        sgs_PanelManager.ShowScreen("Hero", "all", false, false, false, false, false);
    }

    IEnumerator OpenSoulGamble()
    {
        yield return new WaitForEndOfFrame();
        sgs_PanelManager.ShowScreen("SoulGamble", "all", false, false, false, false, false);
    }

    IEnumerator OpenSoulStone()
    {
        yield return new WaitForEndOfFrame();
        sgs_PanelManager.ShowScreen("SoulStone", "all", false, false, false, false, false);
    }

    IEnumerator OpenInfiniteTower()
    {
        yield return new WaitForEndOfFrame();
        sgs_PanelManager.ShowScreen("InfinityTower", "all", false, false, false, false, false);
    }

    IEnumerator OpenEquipment()
    {
        yield return new WaitForEndOfFrame();
        Util.OpenEquipmentPage();
    }

    IEnumerator OpenShopProduct()
    {
        // The content screen named by m_reserveScreenTypeNext opens first and the product shop
        // page opens over it. Any other value opens only the shop.
        yield return new WaitForEndOfFrame();

        switch (App.Instance.m_reserveScreenTypeNext)
        {
            case LOBBY_RESERVE_UI_TYPE.INFINITY_TOWER:
                sgs_PanelManager.ShowScreen("InfinityTower", "all", false, false, false, false, false);
                break;
            case LOBBY_RESERVE_UI_TYPE.UNITY_STONE:
                sgs_PanelManager.ShowScreen("Special_UnityStone", "all", false, false, false, false, false);
                break;
            case LOBBY_RESERVE_UI_TYPE.EXPLORER_STAGE:
                sgs_PanelManager.ShowScreen("Special_explore", "all", false, false, false, false, false);
                break;
            case LOBBY_RESERVE_UI_TYPE.WEEK_STAGE:
                sgs_PanelManager.ShowScreen("Special_Week", "all", false, false, false, false, false);
                break;
        }

        Util.OpenShopPage(SHOP_MENU.PRODUCT);
    }

    #endregion

    #region 컨텐츠별 Update 관련 함수

    /// <summary>
    /// Ignored while the first-clear condition holds outside main-quest mode. A startable quest
    /// opens its screen directly if its talk is over, or the talk first. Otherwise a message names
    /// the equipped hero and the level the quest needs. If the select-quest screen is open, it is
    /// closed and the hero change tutorial is marked ended.
    /// </summary>
    public void OnClickHeroQuest()
    {
        if (!App.Instance.m_isMainQuestMode && App.Instance.m_isFirstClearQuest)
            return;

        if (App.Instance.m_heroQuestData == null)
        {
            Debug.LogError("영웅퀘스트 데이터가 없습니다.");
            return;
        }

        App.Instance.m_isMainQuestMode = false;

        if (App.Instance.m_heroQuestData.IsPossibleStart())
        {
            if (App.Instance.m_heroQuestData.IsTalkEnd)
            {
                sgs_PanelManager.ShowScreen("SoulQuest", "all", false, false, false, false, false);
            }
            else
            {
                StartCoroutine(OpenHeroQuestTalk());
            }
        }
        else
        {
            string heroName = DB.GetString(DF.TABLE.DB_soul_base,
                                         DF.DB_soul_base.npcname,
                                         App.Instance.m_equippedHero.HeroBaseID, true);


            int startLevel = App.Instance.m_heroQuestData.GetStartLevel();

            if (sgs_PanelManager.IsShowedPanel("UX12_SelectSoulQuest", "all") == true)
            {
                App.Instance.m_isContentsOpenBlockedEscapeKey = false;
                App.Instance.m_userData.SetConditionTutorial(TUTORIAL_CONDITION_PLAY.HeroChangeEnd);
                sgs_PanelManager.HideScreen("UX12_SelectSoulQuest", "all", false, false, false);
            }

            Util.ShowOkDialog(string.Format(LocalizationManager.Instance.GetString("SYS_hero_needlevel_01"), heroName, startLevel));
        }
    }

    /// <summary>
    /// A completed, accepted quest with an index above 0 and no finish dialogue clears the
    /// first-clear flag and opens the quest screen. The same kind of quest with a finish dialogue,
    /// and every other quest, opens Dialogue in quest mode.
    /// </summary>
    public IEnumerator OpenHeroQuestTalk()
    {
        yield return new WaitForEndOfFrame();

        if (App.Instance.m_heroQuestData.QuestIndex > 0 &&
            App.Instance.m_heroQuestData.m_isAccept &&
            App.Instance.m_heroQuestData.m_isComplete)
        {
            // A null or empty dialogue name both count as no finish dialogue.
            string finishDialogName = DB.GetString(DF.TABLE.DB_quest,
                                                      DF.DB_quest.finish_dialog,
                                                      App.Instance.m_heroQuestData.QuestIndex, false);

            if (finishDialogName == null ||
                finishDialogName == string.Empty)
            {
                App.Instance.m_isFirstClearQuest = false;
                sgs_PanelManager.ShowScreen("SoulQuest", "all", false, false, false, false, false);
            }
            else
            {
                sgs_PanelManager.ShowScreen("Dialogue", "Dialogue", false, false, false, false, false);
                PageDialogue dialogueComponent = Util.GetPanelComponent<PageDialogue>("Dialogue");
                if (dialogueComponent != null)
                    dialogueComponent.StartQuestMode(null, null, true);
            }
        }
        else
        {
            sgs_PanelManager.ShowScreen("Dialogue", "Dialogue", false, false, false, false, false);
            PageDialogue dialogueComponent = Util.GetPanelComponent<PageDialogue>("Dialogue");
            if (dialogueComponent != null)
                dialogueComponent.StartQuestMode(null, null, true);
        }
    }

    public void CheckHeroQuest()
    {
        // Missing quest data or no equipped hero hides the button and lays out the grid again.
        if (App.Instance.m_heroQuestData == null ||
            App.Instance.m_equippedHero == null)
        {
            m_heroQuestButton.gameObject.SetActive(false);
            m_achievementGrid.Reposition();
            return;
        }


        // The button shows only when the quest index is above 0 and the quest can start.
        if (App.Instance.m_heroQuestData.QuestIndex > 0 &&
            App.Instance.m_heroQuestData.IsPossibleStart())
        {
            m_heroQuestButton.gameObject.SetActive(true);

            if (App.Instance.m_heroQuestData.IsPossibleStart())
            {
                m_heroQuestButton.defaultColor = Color.white;
                m_heroQuestButton.hover = Color.white;
                m_heroQuestButton.pressed = Color.white;

                // A complete quest shows its complete mark; otherwise the red dot shows until the
                // talk has been read.
                if (App.Instance.m_heroQuestData.m_isComplete)
                {
                    m_heroQuestNew.SetActive(false);
                    m_heroQuestComplete.SetActive(true);
                }
                else
                {
                    // 톡을 읽은 상태에서의 빨간 느낌표는 안보여줌
                    m_heroQuestNew.SetActive(!App.Instance.m_heroQuestData.IsTalkEnd);
                    m_heroQuestComplete.SetActive(false);
                }
            }
            else
            {
                m_heroQuestButton.defaultColor = Color.gray;
                m_heroQuestButton.hover = Color.gray;
                m_heroQuestButton.pressed = Color.gray;

                m_heroQuestNew.SetActive(false);
                m_heroQuestComplete.SetActive(false);
            }
        }
        else
        {
            m_heroQuestButton.gameObject.SetActive(false);
            m_heroQuestNew.SetActive(false);
            m_heroQuestComplete.SetActive(false);
        }

        // The first time that red dot is visible on the lobby main screen, the HeroQuestStart
        // tutorial condition is recorded once.
        if (sgs_PanelManager.Instance.IsActivedLobbyMainScreen() &&
            !App.Instance.m_userData.GetConditionTutorialChack(TUTORIAL_CONDITION_PLAY.HeroQuestStart) &&
            m_heroQuestNew.activeSelf)
        {
            App.Instance.m_userData.SetConditionTutorial(TUTORIAL_CONDITION_PLAY.HeroQuestStart);
        }

        // The grid lays out its buttons again after every visibility change above.
        m_achievementGrid.Reposition();
    }

    public void CheckMainQuest()
    {
        m_startButtonMainQuestNew.gameObject.SetActive(false);
    }

    public void CheckUpdateNoticeState()
    {
        m_updateNoticeButtonNew.SetActive(false);
    }

    public void CheckHeroButtonState()
    {
        // The red dot turns on if any hero in m_heroInfoList is flagged new; the loop stops at the
        // first one.
        m_heroButtonNew.SetActive(false);

        for (int i = 0, iMax = App.Instance.m_heroInfoList.Count; i < iMax; i++)
        {
            if (App.Instance.m_heroInfoList[i].m_isNewHero)
            {
                m_heroButtonNew.SetActive(true);
                break;
            }
        }
    }
    
    public void CheckGuildButtonState()
    {
        m_guildButtonNew.SetActive(false);
    }

    public void CheckSoulBookButtonState()
    {
        m_soulBookButtonNew.SetActive(false);
    }

    public void CheckNormalShopButtonState()
    {
        // The current local time is formatted as yyMMddHH and parsed to an int; eight digits
        // always fit. Dividing by 100 below drops the hour to leave yyMMdd, and modulo 100 keeps
        // the hour.
        string nowdatetime = System.DateTime.Now.ToString("yyMMddHH");
        int nowdatetimeint = System.Convert.ToInt32(nowdatetime);

        // The stored shop red-dot time divided by 100 is compared as a day value with today's. A
        // stored 0 shows the dot whenever the shop is open and its opening presentation is done.
        int normalshopredtime = PrivateDBManager.Instance.m_gameGuideUIData.m_shopRedTime/100;

        if (normalshopredtime == 0)
        {
            m_normapShopButtonNew.SetActive(IsOpenedContents(App.Instance.m_userData.Level, CONTENTS_OPEN.SHOP, false) && IsEndOpenContentTutorial(CONTENTS_OPEN.SHOP));
            return;
        }

        int currentdatedatetimeint = nowdatetimeint / 100;
        int currentdatedateint = nowdatetimeint % 100;

        // This is plain subtraction of yyMMdd numbers: a difference of 2 or more shows the dot. A
        // stored day one less than today gives 1 and falls through, while across a month boundary
        // the difference is far above 2.
        int timecompare = currentdatedatetimeint - normalshopredtime;
        if (timecompare >= 2)
        {
            m_normapShopButtonNew.SetActive(IsOpenedContents(App.Instance.m_userData.Level, CONTENTS_OPEN.SHOP, false) && IsEndOpenContentTutorial(CONTENTS_OPEN.SHOP));
            return;
        }
        else if (normalshopredtime < 21 && currentdatedateint >= 21)
        {
            // The dot also shows when the stored value is below 21 and the current hour is 21 or
            // later.
            m_normapShopButtonNew.SetActive(IsOpenedContents(App.Instance.m_userData.Level, CONTENTS_OPEN.SHOP, false) && IsEndOpenContentTutorial(CONTENTS_OPEN.SHOP));
            return;
        }

        // In any other case the dot is hidden.
        m_normapShopButtonNew.SetActive(false);
    }

    public void CheckSoulStoneButtonState()
    {
    }

    public void CheckSoulGambleButtonState()
    {
        // While soul gamble is locked or its opening is still queued, the red dot is left
        // unchanged. Otherwise it shows when a free or free premium coupon is held and that
        // coupon's server cooldown has reached 0.
        if (IsOpenedContents(App.Instance.m_userData.Level, CONTENTS_OPEN.SOULGAMBLE, false) == false ||
            IsEndOpenContentTutorial(CONTENTS_OPEN.SOULGAMBLE) == false)
            return;

        bool activated = false;

        if (App.Instance.m_userData.FreeCouponCount > 0 &&
            App.Instance.m_userData.m_freeCouponServerRemainTime <= 0)
        {
            activated = true;
        }
        else if (App.Instance.m_userData.FreePremiumCountCouponCount > 0 &&
                 App.Instance.m_userData.m_freePremiunCouponServerRemainTime <= 0)
        {
            activated = true;
        }

        m_soulGambleButtonNew.SetActive(activated);
    }

    public void CheckSpecialUnityButtonState()
    {
        m_unityStoneButtonNew.SetActive(false);
    }

    public void CheckSpecialWeekButtonState()
    {
        m_specialWeekButtonNew.SetActive(false);
    }

    public void CheckSpecialExplorerButtonState()
    {
        m_specialExplorerButtonNew.SetActive(false);
    }

    #region BOSS
    public void CheckBossButtonState()
    {
        // The "Texture_Enable" child and the red dot both follow IsEnabledBoss; a missing child is
        // skipped.
        Transform display = m_bossButton.transform.FindChild("Texture_Enable");
        if (display != null)
        {
            display.gameObject.SetActive(IsEnabledBoss());
        }

        m_bossButtonNew.SetActive(IsEnabledBoss());
    }

    public void OnClickOpenBossRaid()
    {
        // With no active boss, a not-found message replaces the boss screen.
        if (IsEnabledBoss() == true)
        {
            sgs_PanelManager.ShowScreen("Boss", "all", false, false, false, false, false);
        }
        else
        {
            PopupManager.Instance.InstSimpleMessagePopup("SYS_bossbattle_notfound_01");
        }
    }

    bool IsEnabledBoss()
    {
        // A boss counts as active only when area, stage, promotion ID, database key and remaining
        // time are all above 0; any one at 0 or below disables it.
        if (App.Instance.m_selected_area_boss <= 0)
            return false;

        if (App.Instance.m_selected_stage_boss <= 0)
            return false;

        if (App.Instance.m_activatedBossPromotionID <= 0)
            return false;

        if (App.Instance.m_activatedBossDBKey <= 0)
            return false;

        if (App.Instance.m_boss_remain_time <= 0)
            return false;

        return true;
    }
    #endregion

    #region Package
    public void CheckPackageButtonState()
    {
        // Each tagged PageTopInfo updates its own package event display.
        GameObject[] topInfos = GameObject.FindGameObjectsWithTag("PageTopInfo");

        foreach (GameObject topInfo in topInfos)
        {
            PageTopInfo page = topInfo.GetComponent<PageTopInfo>();

            if (page != null)
            {
                page.SetPackageEvent();
            }
        }
    }
    #endregion

    #region 이벤트 공지
    public void CheckEventButtonState()
    {
        if (GameEvent.Instance.CheckRewardEventAll() == true)
        {
            m_rewardEventButtonNew.SetActive(true);
        }
        else
        {
            m_rewardEventButtonNew.SetActive(false);
        }
    }

    public void CheckHotTimeEventButtonState()
    {
        // Start time is inclusive and end time exclusive. The button shows when any buff event
        // covers the current local time, and the grid is laid out again either way.
        m_hotTimeEventButton.gameObject.SetActive(false);

        System.DateTime nowDateTime = System.DateTime.Now;

        for (int i = 0, iMax = GameEvent.Instance.BuffEvents.Count; i < iMax; ++i)
        {
            EventData eventData = GameEvent.Instance.BuffEvents[i];
            if (eventData.beginTime <= nowDateTime && eventData.endTime > nowDateTime)
            {
                m_hotTimeEventButton.gameObject.SetActive(true);
                break;
            }
        }

        m_achievementGrid.Reposition();
    }
    #endregion

    #region decoration
    public void CheckDecorationButtonState()
    {
        m_decorationButton.SetActive(App.Instance.OwnDecorationInfoList.Count > 0);
        m_achievementGrid.Reposition();
    }
    #endregion

    public void CheckCalenderButtonState(bool active)
    {
        m_calenderButtonNew.SetActive(active);
    }

    public void CheckAchieveButtonState()
    {
        // The mission red dot follows four flags. When it is on, the mission screen is aimed at
        // the first achievement if there are any, else at the first mission. "First" means
        // whatever entry the dictionary enumerates first. With the dot off, or nothing listed,
        // state and ID are cleared.
        bool activebutton = App.Instance.m_userData.m_misstionCheck.bAchievement ||
                            App.Instance.m_userData.m_misstionCheck.bMonthlyMission ||
                            App.Instance.m_userData.m_misstionCheck.bWeeklyMission ||
                            App.Instance.m_userData.m_misstionCheck.bDailyMission;

        m_missionButtonNew.SetActive(activebutton);

        if (activebutton)
        {
            if (App.Instance.m_userData.m_missionDataList.achievementData.Count > 0)
            {
                App.Instance.m_missionState = MISSION_STATE.Achievements;

                foreach (KeyValuePair<int, AchievementData> data in App.Instance.m_userData.m_missionDataList.achievementData)
                {
                    App.Instance.m_missionID = data.Key;
                    break;
                }
            }
            else if (App.Instance.m_userData.m_missionDataList.missionData.Count > 0)
            {
                // Mission IDs are split by LobbyValues bounds: up to DailyMAXID is daily, then
                // weekly up to WeeklyMAXID, then monthly. An ID above MonthlyMAXID leaves
                // m_missionState as it was but still sets m_missionID.
                foreach (KeyValuePair<int, MissionData> data in App.Instance.m_userData.m_missionDataList.missionData)
                {
                    // Dailymisstionid 18
                    // Weekmissionid 12
                    // Monthmissionid 12

                    if (data.Key <= LobbyValues.DailyMAXID)
                    {
                        App.Instance.m_missionState = MISSION_STATE.Daily;
                    }
                    else if (data.Key <= LobbyValues.WeeklyMAXID)
                    {
                        App.Instance.m_missionState = MISSION_STATE.Weekly;
                    }
                    else if (data.Key <= LobbyValues.MonthlyMAXID)
                    {
                        App.Instance.m_missionState = MISSION_STATE.Monthly;
                    }

                    App.Instance.m_missionID = data.Key;
                    break;
                }
            }
            else
            {
                App.Instance.m_missionState = MISSION_STATE.None;
                App.Instance.m_missionID = 0;
            }
        }
        else
        {
            App.Instance.m_missionState = MISSION_STATE.None;
            App.Instance.m_missionID = 0;
        }
    }

    public void CheckMessageButtonState(int count)
    {
        m_messageButtonNew.SetActive(count > 0);
    }

    public void CheckUnitButtonState()
    {
        // The red dot turns on when any owned unit card is flagged as a new arrival.
        bool checkredpoit = false;

        foreach (KeyValuePair<string, CardData> card in App.Instance.m_gameUnitList)
        {
            if (card.Value.m_isNewArrival)
            {
                checkredpoit = true;
                break;
            }
        }

        m_unitButtonNew.SetActive(checkredpoit);
    }

    public void CheckRestaurantButtonState(bool active)
    {
        m_restaurantButtonNew.SetActive(active);
    }

    public void CheckSoulStoneButtonState(int count)
    {
        m_soulStoneButtonNew.SetActive(count > 0);
    }

    public void CheckArenaButtonState()
    {
        m_arenaButtonNew.SetActive(false);
    }

    public void CheckGameCenterButtonState()
    {
        // Both buttons start hidden. Once the game center has initialized, Android with a Google
        // Plus channel ID shows the Google one, and iPhone with an Apple Game Center channel ID
        // shows the Apple one.
        m_googleGameCenterButton.SetActive(false);
        m_appleGameCenterButton.SetActive(false);

        if (GameCenter.Instance.IsInitialized)
        {
            if (Application.platform == RuntimePlatform.Android &&
                string.IsNullOrEmpty(NMSession.GetInstance().GetChannelID(NMChannel.GooglePlus)) == false)
            {
                m_googleGameCenterButton.SetActive(true);
            }
            else if (Application.platform == RuntimePlatform.IPhonePlayer &&
                string.IsNullOrEmpty(NMSession.GetInstance().GetChannelID(NMChannel.AppleGameCenter)) == false)
            {
                m_appleGameCenterButton.SetActive(true);
            }
        }
    }

    public void CheckMoneyShopState()
    {
        // With monthly VIP days left and fewer than 100 monthly VIP jewels recorded, the dot
        // shows; 5 days and 40 jewels give 100 - 40 = 60 > 0. Otherwise the dot follows the VIP
        // level change flag.
        if (App.Instance.m_userData.m_vipData.MonthVipDay > 0 &&
            100 - App.Instance.m_userData.m_vipData.MonthVipJewel > 0)
        {
            m_moneyShopNew.SetActive(true);
        }
        else
        {
            m_moneyShopNew.SetActive(App.Instance.m_isVipLevelChange);
        }
    }

    public void CheckInventoryState()
    {
        m_inventoryNew.SetActive(false);
    }

    public void CheckInfiniteTowerState()
    {
        m_infiniteTowerButtonNew.SetActive(false);
    }

    public void CheckFriendButtonState(int requestCount)
    {
        m_friendButtonNew.SetActive(0 < requestCount);
    }

    #endregion

    #region 로비 업데이트 관련 함수

    public void UpdateLobbyButtons()
    {
        // Each lobby building is kept active so it stays visible while locked. Its "Tex" part
        // shows only when the content is open at the player's level and its opening presentation
        // has finished. Passing false to IsOpenedContents keeps these checks from raising popups.
        m_goldMine.SetActive(true);
        m_goldMineTex.SetActive(IsOpenedContents(App.Instance.m_userData.Level, CONTENTS_OPEN.GOLDMINE, false) && IsEndOpenContentTutorial(CONTENTS_OPEN.GOLDMINE));

        m_soulSpring.SetActive(true);
        m_soulSpringTex.SetActive(IsOpenedContents(App.Instance.m_userData.Level, CONTENTS_OPEN.SOULSPRING, false) && IsEndOpenContentTutorial(CONTENTS_OPEN.SOULSPRING));

        m_normapShopButton.SetActive(true);
        m_normapShopButtonTex.SetActive(IsOpenedContents(App.Instance.m_userData.Level, CONTENTS_OPEN.SHOP, false) && IsEndOpenContentTutorial(CONTENTS_OPEN.SHOP));

        m_arenaButton.SetActive(true);
        m_arenaButtonTex.SetActive(IsOpenedContents(App.Instance.m_userData.Level, CONTENTS_OPEN.ARENA, false) && IsEndOpenContentTutorial(CONTENTS_OPEN.ARENA));

        m_unityStoneObject.SetActive(true);
        m_unityStoneObjectTex.SetActive(IsOpenedContents(App.Instance.m_userData.Level, CONTENTS_OPEN.SPECIAL_UNITY_1, false) && IsEndOpenContentTutorial(CONTENTS_OPEN.SPECIAL_UNITY_1));

        m_specialWeekButton.SetActive(true);
        m_specialWeekButtonTex.SetActive(IsOpenedContents(App.Instance.m_userData.Level, CONTENTS_OPEN.SPECIAL_WEEK_1, false) && IsEndOpenContentTutorial(CONTENTS_OPEN.SPECIAL_WEEK_1));

        m_specialExplorerButton.SetActive(true);
        m_specialExplorerButtonTex.SetActive(IsOpenedContents(App.Instance.m_userData.Level, CONTENTS_OPEN.SPECIAL_EXPLORER_1, false) && IsEndOpenContentTutorial(CONTENTS_OPEN.SPECIAL_EXPLORER_1));

        m_soulStoneObject.SetActive(true);
        m_soulStoneObjectTex.SetActive(IsOpenedContents(App.Instance.m_userData.Level, CONTENTS_OPEN.SOUL_PIECE, false) && IsEndOpenContentTutorial(CONTENTS_OPEN.SOUL_PIECE));

        m_soulGambleButton.SetActive(true);
        m_soulGambleButtonTex.SetActive(IsOpenedContents(App.Instance.m_userData.Level, CONTENTS_OPEN.SOULGAMBLE, false) && IsEndOpenContentTutorial(CONTENTS_OPEN.SOULGAMBLE));

        m_restaurantButton.SetActive(true);
        m_restaurantButtonTex.SetActive(IsOpenedContents(App.Instance.m_userData.Level, CONTENTS_OPEN.RESTAURANT, false) && IsEndOpenContentTutorial(CONTENTS_OPEN.RESTAURANT));

        // Guild and infinite tower are hidden outright when their content is not shown at all.
        if (Util.GetContentsShow(CONTENTS_OPEN.GUILD))
        {
            m_guildButton.SetActive(true);
            m_guildButtonTex.SetActive(IsOpenedContents(App.Instance.m_userData.Level, CONTENTS_OPEN.GUILD, false) && IsEndOpenContentTutorial(CONTENTS_OPEN.GUILD));
        }
        else
        {
            m_guildButton.SetActive(false);
        }

        if (Util.GetContentsShow(CONTENTS_OPEN.SPECIAL_INFINITE))
        {
            m_infiniteTowerButton.SetActive(true);
            m_infiniteTowerButtonTex.SetActive(IsOpenedContents(App.Instance.m_userData.Level, CONTENTS_OPEN.SPECIAL_INFINITE, false) && IsEndOpenContentTutorial(CONTENTS_OPEN.SPECIAL_INFINITE));
        }
        else
        {
            m_infiniteTowerButton.SetActive(false);
        }

        // The boss button disappears entirely while boss content is locked, unlike the buildings
        // above.
        m_bossButton.SetActive(IsOpenedContents(App.Instance.m_userData.Level, CONTENTS_OPEN.BOSS, false) && IsEndOpenContentTutorial(CONTENTS_OPEN.BOSS));
        m_bossButtonTex.SetActive(IsOpenedContents(App.Instance.m_userData.Level, CONTENTS_OPEN.BOSS, false) && IsEndOpenContentTutorial(CONTENTS_OPEN.BOSS));

        // Unity's bool conversion skips an unassigned or destroyed object.
        if (m_staminaKeyObject)
        {
            m_staminaKeyObject.SetActive(false);
        }
    }

    /// <summary>
    /// 컨텐츠 열리는 연출중 앞쪽에 UI 가 보이는 순서가 꼬이기때문에 int 값을 조절해줌
    /// </summary>
    /// <param name="move"></param>
    /// <returns></returns>
    IEnumerator SetContentOpenMove(float move)
    {
        // Direction comes from the sign of move and speed from m_contentsOpenSpeed, so move -600
        // at speed 300 scrolls at 300 units per second in the negative x direction. The loop adds
        // each absolute step and stops once the total reaches 600, about two seconds, possibly
        // overshooting by one step. The ContentsOpenLobby screen then opens and plays its content.
        float _move = move / System.Math.Abs(move) * m_contentsOpenSpeed;
        float movecount = 0;

        MultiLayerScrollView LayerScroll = GetComponent<MultiLayerScrollView>();

        while (true)
        {
            yield return new WaitForFixedUpdate();
            float movex = _move * Time.deltaTime;
            LayerScroll.MoveRelative(new Vector3(movex, 0, 0));

            movecount += System.Math.Abs(movex);
            if (System.Math.Abs(move) <= movecount)
                break;
        }

        sgs_PanelManager.ShowScreen("ContentsOpenLobby", "ContentsOpenLobby", true);

        PageContentsOpenLobby contentsOpen = Util.GetPanelComponent<PageContentsOpenLobby>("ContentsOpenLobby");
        if (contentsOpen != null)
            contentsOpen.PlayContents();
        
        yield break;
    }

    public void SetLobbyContentOpen(float move)
    {
        // Lobby info and hero are hidden before scrolling; the coroutine is started by name with
        // move as its argument.
        m_defaultLobbyInfoObject.SetActive(false);
        LobbyUnitConteManager.Instance.SetActiveHero(false);
        StartCoroutine("SetContentOpenMove", move);
    }

    /// <summary>
    /// 채굴소 tutorial 을 위해 버튼을 제거함
    /// </summary>
    public void SetLobbyGoldMineButtonHide()
    {
        m_goldMine.SetActive(false);
    }

    public IEnumerator UpdateGatherMaxAlarm()
    {
        // Runs every fixed update while shown. For the mine and the spring alike, the side alarm
        // shows only when the building is off the main camera and the collect button's full-marker
        // label is found and active. While the building is on screen, the alarm is hidden.
        while (true)
        {
            yield return new WaitForFixedUpdate();

            // 미노출 상태인 경우만 알림 보이기
            if (false == Util.IsObjectInMainCamera(m_goldMineTrans))
            {
                UILabel maxLabel = m_getGoldMine.GetComponentInChildren<UILabel>();
                m_goldMineMaxAlarm.SetActive(maxLabel != null && maxLabel.gameObject.activeInHierarchy == true);
            }
            else
            {
                m_goldMineMaxAlarm.SetActive(false);
            }

            // 미노출 상태인 경우만 알림 보이기
            if (false == Util.IsObjectInMainCamera(m_soulSpringTrans))
            {
                UILabel maxLabel = m_getSoulSpring.GetComponentInChildren<UILabel>();
                m_soulSpringMaxAlarm.SetActive(maxLabel != null && maxLabel.gameObject.activeInHierarchy == true);
            }
            else
            {
                m_soulSpringMaxAlarm.SetActive(false);
            }
        }
    }

    public IEnumerator UpdateJewelGather()
    {
        // Simulates jewel accumulation locally. While the soul spring is locked or its opening is
        // queued, the collect button is hidden and the coroutine ends at once.
        if (IsOpenedContents(App.Instance.m_userData.Level, CONTENTS_OPEN.SOULSPRING, false) == false ||
            IsEndOpenContentTutorial(CONTENTS_OPEN.SOULSPRING) == false)
        {
            m_getSoulSpring.gameObject.SetActive(false);
            yield break;
        }

        // The storage cap is read once here from row m_jewelLevel + 200, while the recovery speed
        // is read again every 2 seconds.
        float jewelStorageVolum = DB.GetFloat(DF.TABLE.DB_gather, DF.DB_gather.storage_volum, m_jewelLevel + 200);

        while (true)
        {
            yield return new WaitForSeconds(2);

            float jewelRecoverySpeed = DB.GetFloat(DF.TABLE.DB_gather, DF.DB_gather.recovery_speed, m_jewelLevel + 200);

            // A decoration value adds speed / value, so 8640 per day with value 10 becomes 9504; a
            // value of 0 adds nothing and avoids dividing by zero. Dividing by 86400 then turns
            // the daily amount into a per-second rate.
            jewelRecoverySpeed = jewelRecoverySpeed + (m_jewelDecorationRecoveryValue > 0 ? jewelRecoverySpeed / m_jewelDecorationRecoveryValue : 0);

            jewelRecoverySpeed /= 86400;
            // Two seconds are added per tick, matching the wait above.
            m_jewelTime += 2;

            // At least one whole jewel must have built up before the collect button shows.
            if (jewelRecoverySpeed * m_jewelTime > 1f) 
            {
                m_getSoulSpring.gameObject.SetActive(true);
                UILabel maxLabel = m_getSoulSpring.GetComponentInChildren<UILabel>();

                // At or above the storage cap, the full marker shows and the 2 seconds just added
                // are taken back, so time and count stop growing.
                if (jewelRecoverySpeed * m_jewelTime >= jewelStorageVolum)
                {
                    if (maxLabel != null)
                    {
                        maxLabel.gameObject.SetActive(true);
                    }

                    m_jewelTime -= 2;
                }
                else if (maxLabel != null)
                {
                    maxLabel.gameObject.SetActive(false);
                }
            }
            else
            {
                m_getSoulSpring.gameObject.SetActive(false);
            }

            // The rate times time is floored to whole jewels; 0.1 per second over 35 seconds gives
            // 3.
            m_jewelSoulSpringCount = (int)(jewelRecoverySpeed * m_jewelTime);
        }
    }

    /// <summary>
    /// Same simulation for gold, using rows at m_goldLevel + 100 and requiring more than 1000 gold
    /// before the collect button shows. With 86400 per day, the rate is 1 per second, so the button
    /// appears once m_goldTime passes 1000.
    /// </summary>
    public IEnumerator UpdateGoldGather()
    {
        if (IsOpenedContents(App.Instance.m_userData.Level, CONTENTS_OPEN.GOLDMINE, false) == false ||
            IsEndOpenContentTutorial(CONTENTS_OPEN.GOLDMINE) == false)
        {
            m_getGoldMine.gameObject.SetActive(false);
            yield break;
        }

        float goldStorageVolum = DB.GetFloat(DF.TABLE.DB_gather, DF.DB_gather.storage_volum, m_goldLevel + 100);

        while (true)
        {
            yield return new WaitForSeconds(2);

            float goldRecoverySpeed = DB.GetFloat(DF.TABLE.DB_gather, DF.DB_gather.recovery_speed, m_goldLevel + 100);

            // A decoration value adds speed / value here as well, and 0 disables the bonus.
            goldRecoverySpeed = goldRecoverySpeed + (m_goldDecorationRecoveryValue > 0 ? goldRecoverySpeed / m_goldDecorationRecoveryValue : 0);

            goldRecoverySpeed /= 86400;
            m_goldTime+=2;

            if (goldRecoverySpeed * m_goldTime > 1000f)
            {
                m_getGoldMine.gameObject.SetActive(true);
                UILabel maxLabel = m_getGoldMine.GetComponentInChildren<UILabel>();

                if (goldRecoverySpeed * m_goldTime >= goldStorageVolum)
                {
                    if(maxLabel != null)
                    {
                        maxLabel.gameObject.SetActive(true);
                    }

                    // Holding the time steady at the cap stops m_goldMineCount from growing
                    // further.
                    m_goldTime -= 2;
                }
                else if (maxLabel != null)
                {
                    maxLabel.gameObject.SetActive(false);
                }
            }
            else
            {
                m_getGoldMine.gameObject.SetActive(false);
            }

            m_goldMineCount = (int)(goldRecoverySpeed * m_goldTime);
        }
    }

    /// <summary>
    /// 채집소 초기화 
    /// </summary>
    /// <param name="gatherDatas"></param>
    public void SetGatherInfoButton(List<UserGatherData> gatherDatas)
    {
        // Seeds the local gather simulation from server data. Both gather coroutines are stopped
        // by name first. Each Gold or Jewel entry then sets level, accumulated seconds and
        // building image, and its gatherStatus decides the collect button. The coroutines restart
        // only when the lobby is active in the hierarchy, since StartCoroutine fails on an
        // inactive object.
        int count = gatherDatas.Count;

        StopCoroutine("UpdateGoldGather");
        StopCoroutine("UpdateJewelGather");

        for (int i = 0; i < count; i++)
        {
            switch (gatherDatas[i].type)
            {
                case ItemType.Gold:
                    m_goldMineCount = 0;

                    m_goldLevel = gatherDatas[i].level;
                    m_goldTime = gatherDatas[i].nextGatherTime;

                    SetGoldMineImage(m_goldLevel);

                    // Status 0, or a locked gold mine, hides the collect button. Status 1 shows it
                    // only above 1000 gold, with the full marker off. Status 2 shows it with the
                    // full marker on. The counts seeded here leave out the decoration bonus, which
                    // the coroutine adds on its next tick.
                    if (gatherDatas[i].gatherStatus == 0 ||
                        IsOpenedContents(App.Instance.m_userData.Level, CONTENTS_OPEN.GOLDMINE, false) == false)
                    {
                        m_getGoldMine.gameObject.SetActive(false);
                    }
                    else if (gatherDatas[i].gatherStatus == 1)
                    {
                        float goldRecoverySpeed = DB.GetFloat(DF.TABLE.DB_gather, DF.DB_gather.recovery_speed, m_goldLevel + 100);
                        goldRecoverySpeed /= 86400;
                        m_goldMineCount = (int)(goldRecoverySpeed * m_goldTime);

                        if (goldRecoverySpeed * m_goldTime > 1000f)
                        {
                            m_getGoldMine.gameObject.SetActive(true);
                            UILabel maxLabel = m_getGoldMine.GetComponentInChildren<UILabel>();

                            if (maxLabel != null)
                            {
                                maxLabel.gameObject.SetActive(false);
                            }
                        }
                        else
                        {
                            m_getGoldMine.gameObject.SetActive(false);
                        }
                    }
                    else if (gatherDatas[i].gatherStatus == 2)
                    {
                        float goldRecoverySpeed = DB.GetFloat(DF.TABLE.DB_gather, DF.DB_gather.recovery_speed, m_goldLevel + 100);
                        goldRecoverySpeed /= 86400;
                        m_goldMineCount = (int)(goldRecoverySpeed * m_goldTime);

                        m_getGoldMine.gameObject.SetActive(true);
                        UILabel maxLabel = m_getGoldMine.GetComponentInChildren<UILabel>();

                        if (maxLabel != null)
                        {
                            maxLabel.gameObject.SetActive(true);
                        }
                    }
                    break;
                case ItemType.Jewel:
                    m_jewelSoulSpringCount = 0;

                    m_jewelLevel = gatherDatas[i].level;
                    m_jewelTime = gatherDatas[i].nextGatherTime;

                    SetSoulSpringImage(m_jewelLevel);

                    // The jewel branches mirror gold, except that status 1 shows the collect
                    // button without any threshold.
                    if (gatherDatas[i].gatherStatus == 0 ||
                        IsOpenedContents(App.Instance.m_userData.Level, CONTENTS_OPEN.SOULSPRING, false) == false)
                    {
                        m_getSoulSpring.gameObject.SetActive(false);
                    }
                    else if (gatherDatas[i].gatherStatus == 1)
                    {
                        float jewelRecoverySpeed = DB.GetFloat(DF.TABLE.DB_gather, DF.DB_gather.recovery_speed, m_jewelLevel + 200);
                        jewelRecoverySpeed /= 86400;
                        m_jewelSoulSpringCount = (int)(jewelRecoverySpeed * m_jewelTime);

                        m_getSoulSpring.gameObject.SetActive(true);
                        UILabel maxLabel = m_getSoulSpring.GetComponentInChildren<UILabel>();

                        if (maxLabel != null)
                        {
                            maxLabel.gameObject.SetActive(false);
                        }
                    }
                    else if (gatherDatas[i].gatherStatus == 2)
                    {
                        float jewelRecoverySpeed = DB.GetFloat(DF.TABLE.DB_gather, DF.DB_gather.recovery_speed, m_jewelLevel + 200);
                        jewelRecoverySpeed /= 86400;
                        m_jewelSoulSpringCount = (int)(jewelRecoverySpeed * m_jewelTime);

                        m_getSoulSpring.gameObject.SetActive(true);
                        UILabel maxLabel = m_getSoulSpring.GetComponentInChildren<UILabel>();

                        if (maxLabel != null)
                        {
                            maxLabel.gameObject.SetActive(true);
                        }
                    }
                    break;
            }
        }

        if (this.gameObject.activeInHierarchy)
        {
            StartCoroutine("UpdateGoldGather");
            StartCoroutine("UpdateJewelGather");
        }
    }

    /// <summary>
    /// 채집소 수령할 때 조절
    /// </summary>
    /// <param name="type"></param>
    public void SetGather(ItemType type, int addValue)
    {
        // Applies a collection locally. The accumulated time restarts at 0 and the collect button
        // hides. The amount is added to the player's currency, and the effect plays with the
        // amount as its text plus a sound. Afterwards the top bars refresh and gather info is
        // requested from the server again; other item types only refresh and request.
        switch (type)
        {
            case ItemType.Gold:
                m_goldTime = 0;
                m_getGoldMine.gameObject.SetActive(false);

                App.Instance.m_userData.Gold += addValue;

                m_getGoldMineTex.text = Util.GetNumberCommaString(addValue);

                StartCoroutine("GetGatherAni", m_getGoldMineEff);
                SoundManager.PlaySFX(Util.LoadAudioClip("buy_gold01", "Sounds/UISound", false));
                break;
            case ItemType.Jewel:
                m_jewelTime = 0;
                m_getSoulSpring.gameObject.SetActive(false);

                App.Instance.m_userData.UpdateJewel(App.Instance.m_userData.Jewel + addValue, false);

                m_getSoulSpringTex.text = Util.GetNumberCommaString(addValue);

                StartCoroutine("GetGatherAni", m_getSoulSpringEff);
                SoundManager.PlaySFX(Util.LoadAudioClip("buy_diamond01", "Sounds/UISound", false));
                break;
        }
        // Goes through the static Instance, which is this lobby while it exists.
        Instance.UpdateTopInfos();
        PacketManager.Instance.gameClient.RequestGatherInfo();
    }

    private void SetGoldMineImage(int level)
    {
        // Levels below 20 use the first image, 20 to 39 the second, and 40 and above the third, so
        // level 25 loads goldmine_02. A building without a child UITexture keeps its image.
        UITexture image = m_goldMine.GetComponentInChildren<UITexture>();

        if (image != null)
        {
            if (level < 20) 
            {
                image.mainTexture = Util.LoadContentsImage("goldmine_01");
            }
            else if(level >= 20 && level < 40)
            {
                image.mainTexture = Util.LoadContentsImage("goldmine_02");
            }
            else 
            {
                image.mainTexture = Util.LoadContentsImage("goldmine_03");
            }
        }
    }

    private void SetSoulSpringImage(int level)
    {
        // Same level bounds as SetGoldMineImage, applied to soul spring images.
        UITexture image = m_soulSpring.GetComponentInChildren<UITexture>();

        if (image != null)
        {
            if (level < 20)
            {
                image.mainTexture = Util.LoadContentsImage("soulspring_01");
            }
            else if (level >= 20 && level < 40)
            {
                image.mainTexture = Util.LoadContentsImage("soulspring_02");
            }
            else
            {
                image.mainTexture = Util.LoadContentsImage("soulspring_03");
            }
        }
    }

    private IEnumerator GetGatherAni(Animation gatherAniObject)
    {
        // Plays the effect from its start and polls at each frame end until it stops, then hides
        // it. It next advances whichever content-open page is showing, checking the soul spring
        // page before the gold mine page. A null animation ends at once.
        if (gatherAniObject != null)
        {
            gatherAniObject.gameObject.SetActive(true);
            gatherAniObject.Rewind();
            gatherAniObject.Play();

            while (true)
            {
                yield return new WaitForEndOfFrame();
                if (gatherAniObject.isPlaying == false)
                {
                    gatherAniObject.gameObject.SetActive(false);
                    if (sgs_PanelManager.IsShowedPanel("ContentsOpen_Soulspring", "all") == true)
                    {
                        PageContentsOpen_SoulSpring soulSpringConentsOpen = Util.GetPanelComponent<PageContentsOpen_SoulSpring>("ContentsOpen_Soulspring");
                        if (soulSpringConentsOpen != null)
                            soulSpringConentsOpen.ShowOne();
                    }
                    else if (sgs_PanelManager.IsShowedPanel("ContentsOpen_Goldmine", "all") == true)
                    {
                        PageContentsOpen_GoldMine goldMineConentsOpen = Util.GetPanelComponent<PageContentsOpen_GoldMine>("ContentsOpen_Goldmine");
                        if (goldMineConentsOpen != null)
                            goldMineConentsOpen.ShowOne();
                    }
                    

                    break;

                }
            }
        }
        yield break;
    }
    
    /// <summary>
    /// 채집소 레벨업할 때 조절
    /// </summary>
    /// <param name="type"></param>
    /// <param name="level"></param>
    public void SetGatherLevelUP(ItemType type, short level)
    {
        // Hides the confirm screen, then reopens the gather panel at the new level for gold or
        // jewels; the level-up sound plays for any type.
        sgs_PanelManager.HideScreen("GatherConfirm", "GatherConfirm", false, false, false);
        switch (type)
        {
            case ItemType.Gold:
                OpenGatherPanel(ItemType.Gold, level);
                break;
            case ItemType.Jewel:
                OpenGatherPanel(ItemType.Jewel, level);
                break;
        }
        SoundManager.PlaySFX(Util.LoadAudioClip("levelup02", "Sounds/UISound", false));
    }
    #endregion

    #region 로비 버튼 콜백 함수

    public void OnClickMainQuestBoard()
    {
        if (App.Instance.IsVisitFriendLobby == true)
            return;

        sgs_PanelManager.ShowScreen("MainQuestBoard", "all", false, false, false, false, false);
    }

    public void OnClickGoldmine()
    {
        if (App.Instance.IsVisitFriendLobby == true)
            return;

        // With its flag on, IsOpenedContents shows the needed-level popup while the gold mine is
        // locked. When the collect button is up, collection is requested unless gold plus
        // m_goldMineCount would pass 999,999,999. For example, 999,999,000 gold with 1,500 pending
        // is refused with a message. Without the collect button, the gather panel opens.
        if (IsOpenedContents(App.Instance.m_userData.Level, CONTENTS_OPEN.GOLDMINE, true) &&
            IsEndOpenContentTutorial(CONTENTS_OPEN.GOLDMINE))
        {
            if (m_getGoldMine.gameObject.activeSelf)
            {
                if (App.Instance.m_userData.Gold + m_goldMineCount > 999999999L)
                {
                    PopupManager.Instance.InstSimpleMessagePopup("SYS_full_have_01");
                    return;
                }

                PacketManager.Instance.gameClient.RequestGatherStart(ItemType.Gold);
            }
            else
            {
                OpenGatherPanel(ItemType.Gold, m_goldLevel);
            }
        }
    }

    public void OnClickSoulSpring()
    {
        if (App.Instance.IsVisitFriendLobby == true)
            return;

        // Same flow for jewels, with the same cap checked against m_jewelSoulSpringCount.
        if (IsOpenedContents(App.Instance.m_userData.Level, CONTENTS_OPEN.SOULSPRING, true) &&
            IsEndOpenContentTutorial(CONTENTS_OPEN.SOULSPRING))
        {
            if (m_getSoulSpring.gameObject.activeSelf)
            {
                if (App.Instance.m_userData.Jewel + m_jewelSoulSpringCount > 999999999)
                {
                    PopupManager.Instance.InstSimpleMessagePopup("SYS_full_have_01");
                    return;
                }

                PacketManager.Instance.gameClient.RequestGatherStart(ItemType.Jewel);
            }
            else
            {
                OpenGatherPanel(ItemType.Jewel, m_jewelLevel);
            }
        }
    }

    public void OnClickRestaurant()
    {
        if (App.Instance.IsVisitFriendLobby == true)
            return;

        // Also ignored while AutoShowScreen is still working through its screens.
        if (AutoShowScreen.Instance.IsAlreadyCheckAutoScreens == true)
            return;

        if (IsOpenedContents(App.Instance.m_userData.Level, CONTENTS_OPEN.RESTAURANT, true) == false ||
            IsEndOpenContentTutorial(CONTENTS_OPEN.RESTAURANT) == false)
            return;

        sgs_PanelManager.ShowScreen("Restautrant", "all", false, false, false, false, false);
    }

    public void OnClickNormalShop()
    {
        if (App.Instance.IsVisitFriendLobby == true)
            return;

        if (IsOpenedContents(App.Instance.m_userData.Level, CONTENTS_OPEN.SHOP, true) &&
            IsEndOpenContentTutorial(CONTENTS_OPEN.SHOP))
        {
            // Shop_goods is shown first and then switched to its normal shop tab.
            sgs_PanelManager.ShowScreen("Shop_goods", "all", false, false, false, false, false);
            PageShopGoods shopGoods = Util.GetPanelComponent<PageShopGoods>("Shop_goods");
            if (shopGoods != null)
                shopGoods.OnClickNormalShop();
        }
    }

    public void OnClickHero()
    {
        if (App.Instance.IsVisitFriendLobby == true)
            return;

        sgs_PanelManager.ShowScreen("Hero", "all", false, false, false, false, false);
    }

    public void OnClickArena()
    {
        if (App.Instance.IsVisitFriendLobby == true)
            return;

        if (IsOpenedContents(App.Instance.m_userData.Level, CONTENTS_OPEN.ARENA, true) &&
            IsEndOpenContentTutorial(CONTENTS_OPEN.ARENA))
        {
            sgs_PanelManager.ShowScreen("Arena", "all", false, false, false, false, false);
        }
    }

    public void OnClickSoulBook()
    {
        if (App.Instance.IsVisitFriendLobby == true)
            return;

        sgs_PanelManager.ShowScreen("SoulBook", "all", false, false, false, false, false);
    }

    public void OnClickAchievement()
    {
        if (App.Instance.IsVisitFriendLobby == true)
            return;

        sgs_PanelManager.ShowScreen("Achievement", "all", false, false, false, false, false);
    }

    public void OnClickSoulStone()
    {
        if (App.Instance.IsVisitFriendLobby == true)
            return;

        if (IsOpenedContents(App.Instance.m_userData.Level, CONTENTS_OPEN.SOUL_PIECE, true) &&
            IsEndOpenContentTutorial(CONTENTS_OPEN.SOUL_PIECE))
        {
            StartCoroutine(OpenSoulStone());
        }
    }

    public void OnClickUnitScreen()
    {
        if (App.Instance.IsVisitFriendLobby == true)
            return;

        sgs_PanelManager.ShowScreen("UnitScreen", "all", false, false, false, false, false);
    }

    public void OnClickStory()
    {
        if (App.Instance.IsVisitFriendLobby == true)
            return;

        // Blocked by the same first-clear condition as OnClickHeroQuest.
        if (!App.Instance.m_isMainQuestMode && App.Instance.m_isFirstClearQuest)
            return;

        StartCoroutine(OpenStoryMap());
    }

    public void OnClickEvent()
    {
        if (App.Instance.IsVisitFriendLobby == true)
            return;

        sgs_PanelManager.ShowScreen("Event_Special2", "all", true, false, false, false, false);
    }

    public void OnClickPackageNotice()
    {
        if (App.Instance.IsVisitFriendLobby == true)
            return;

        // With no seasonal events, a no-notice message shows instead.
        if (GameEvent.Instance.SeasonalEvents.Count > 0)
        {
            sgs_PanelManager.ShowScreen("Event_Seasonal", "all", false, false, false, false, false);
        }
        else
        {
            PopupManager.Instance.InstSimpleMessagePopup("SYS_event_nonotice_01");
        }
    }

    public void OnClickHotTimeEvent()
    {
        if (App.Instance.IsVisitFriendLobby == true)
            return;

        if (GameEvent.Instance.BuffEvents.Count > 0)
        {
            sgs_PanelManager.ShowScreen("HotTime", "all", true, false, false, false, false);
        }
        else
        {
            PopupManager.Instance.InstSimpleMessagePopup("SYS_event_nothottime_01");
        }
    }

    public void OnClickDecoration()
    {
        if (App.Instance.OwnDecorationInfoList.Count > 0)
        {
            sgs_PanelManager.ShowScreen("Decoration", "all", true, false, false, false, false);
        }
    }

    public void OnClickCalender()
    {
        if (App.Instance.IsVisitFriendLobby == true)
            return;

        sgs_PanelManager.ShowScreen("Calender", "all", true, false, false, false, false);
    }

    public void OnClickCalenderNR()
    {
        if (App.Instance.IsVisitFriendLobby == true)
            return;

        sgs_PanelManager.ShowScreen("Calender_Return", "all", true, false, false, false, false);
    }

    public void OnClickMessage()
    {
        if (App.Instance.IsVisitFriendLobby == true)
            return;

        sgs_PanelManager.ShowScreen("Message", "all", false, false, false, false, false);
    }

    public void OnClickSoulGamble()
    {
        if (App.Instance.IsVisitFriendLobby == true)
            return;

        if (IsOpenedContents(App.Instance.m_userData.Level, CONTENTS_OPEN.SOULGAMBLE, true) &&
            IsEndOpenContentTutorial(CONTENTS_OPEN.SOULGAMBLE))
        {
            StartCoroutine(OpenSoulGamble());
        }
    }

    public void OnClickShopSecret()
    {
        if (App.Instance.IsVisitFriendLobby == true)
            return;

        // Opens the shared goods page and switches it to the secret shop tab.
        sgs_PanelManager.ShowScreen("Shop_goods", "all", false, false, false, false, false);
        PageShopGoods shopGoods = Util.GetPanelComponent<PageShopGoods>("Shop_goods");
        if (shopGoods != null)
            shopGoods.OnClickSecretShop();
    }

    public void OnClickPvp()
    {
        if (App.Instance.IsVisitFriendLobby == true)
            return;

        if (IsOpenedContents(App.Instance.m_userData.Level, CONTENTS_OPEN.PVP, true) &&
            IsEndOpenContentTutorial(CONTENTS_OPEN.PVP))
        {
            sgs_PanelManager.ShowScreen("PVP", "all", false, false, false, false, false);
        }
    }

    public void OnClickSpecialWeek()
    {
        if (App.Instance.IsVisitFriendLobby == true)
            return;

        if (IsOpenedContents(App.Instance.m_userData.Level, CONTENTS_OPEN.SPECIAL_WEEK_1, true) &&
            IsEndOpenContentTutorial(CONTENTS_OPEN.SPECIAL_WEEK_1))
        {
            StartCoroutine(OpenSpecialWeek());
        }
    }

    public void OnClickSpecialExplorer()
    {
        if (App.Instance.IsVisitFriendLobby == true)
            return;

        if (IsOpenedContents(App.Instance.m_userData.Level, CONTENTS_OPEN.SPECIAL_EXPLORER_1, true) &&
                IsEndOpenContentTutorial(CONTENTS_OPEN.SPECIAL_EXPLORER_1))
        {
            StartCoroutine(OpenSpecialExplorer());
        }
    }

    public void OnClickSpecialUnityStone()
    {
        if (App.Instance.IsVisitFriendLobby == true)
            return;

        if (IsOpenedContents(App.Instance.m_userData.Level, CONTENTS_OPEN.SPECIAL_UNITY_1, true) &&
            IsEndOpenContentTutorial(CONTENTS_OPEN.SPECIAL_UNITY_1))
        {
            StartCoroutine(OpenSpecialUnityStone());
        }
    }

    public void OnClickGuild()
    {
        if (App.Instance.IsVisitFriendLobby == true)
            return;

        if (IsOpenedContents(App.Instance.m_userData.Level, CONTENTS_OPEN.GUILD, true) &&
            IsEndOpenContentTutorial(CONTENTS_OPEN.GUILD))
        {
            sgs_PanelManager.ShowScreen("Guild", "all", false, false, false, false, false);
        }
    }

    public void OnClickOption()
    {
        if (App.Instance.IsVisitFriendLobby == true)
            return;

        sgs_PanelManager.ShowScreen("UserInfo", "all", true, false, false, false, false);
    }

    public void OnClickInventory()
    {
        if (App.Instance.IsVisitFriendLobby == true)
            return;

        sgs_PanelManager.ShowScreen("Inventory", "Inventory", true, false, false, false, false);
    }

    public void OnClickInfiniteTower()
    {
        if (App.Instance.IsVisitFriendLobby == true)
            return;

        if (IsOpenedContents(App.Instance.m_userData.Level, CONTENTS_OPEN.SPECIAL_INFINITE, true) &&
            IsEndOpenContentTutorial(CONTENTS_OPEN.SPECIAL_INFINITE))
        {
            // The selected area is set to 1 before the tower screen opens.
            App.Instance.m_selected_area = 1;
            sgs_PanelManager.ShowScreen("InfinityTower", "all", false, false, false, false, false);
        }
    }

    public void OnClickRoulette()
    {
        if (App.Instance.IsVisitFriendLobby == true)
            return;

        sgs_PanelManager.ShowScreen("Roulette", "all", false, false, false, false, false);
    }

    public void OnClickUpdateNotice()
    {
        if (App.Instance.IsVisitFriendLobby == true)
            return;

        if (GameEvent.Instance.UpdateNotices.Count > 0)
        {
            sgs_PanelManager.ShowScreen("Event_Update", "all", true, false, false, false, false);
        }
        else
        {
            PopupManager.Instance.InstSimpleMessagePopup("SYS_event_nonotice_01");
        }
    }

    public void OnClickFriend()
    {
        if (App.Instance.IsVisitFriendLobby == true)
            return;

        // On mobile, a Facebook channel ID selects the Facebook friend tab; otherwise, or off
        // mobile, the game friend tab opens.
        string facebookID = Application.isMobilePlatform ? NMSession.GetInstance().GetChannelID(NMChannel.Facebook) : string.Empty;

        Util.OpenFriendPage(string.IsNullOrEmpty(facebookID) ? FRIEND_MENU.GAME : FRIEND_MENU.FACEBOOK);
    }

    public void InitFriendLobby()
    {
        // Fills the visited lobby from VisitFriendLobbyInfo. Hero icon and animation come from the
        // friend's promotion ID, and the level is computed from the friend's experience. Buttons
        // follow the friend's level, and the friend's decorations are shown. Finally the scroll
        // layers are reset.
        m_friendSoullistIcon.mainTexture = Util.LoadHeroIcon(App.Instance.m_friendSystem.VisitFriendLobbyInfo.promotionID, false);

        m_friendName.text = App.Instance.m_friendSystem.VisitFriendLobbyInfo.Nickname;
        m_friendLevel.text = UserData.CalculateLevel(App.Instance.m_friendSystem.VisitFriendLobbyInfo.Exp).ToString();

        LobbyUnitConteManager.Instance.CreateHeroAni(App.Instance.m_friendSystem.VisitFriendLobbyInfo.promotionID);

        UpdateFriendLobbyButton();

        UpdateDecorationInfo(App.Instance.m_friendSystem.VisitFriendLobbyInfo.decoration);

        ResetLobbyPosition();
    }

    public void OnClickAddFriend()
    {
        if (App.Instance.IsVisitFriendLobby == true)
        {
            // Sends a friend request for the visited player.
            App.Instance.m_friendSystem.RequestFriendRequest(App.Instance.m_friendSystem.VisitFriendLobbyInfo.UUID,
                                                             App.Instance.m_friendSystem.VisitFriendLobbyInfo.Nickname,
                                                             0);
        }
    }

    public void OnClickFightFriend()
    {
        if (App.Instance.IsVisitFriendLobby == true)
        {
            // Asks for the visited player's arena details; OpenFightFriendPage takes such opponent
            // info to open the friendly battle page.
            PacketManager.Instance.gameClient.RequestArenaOpponentDetailInfo(App.Instance.m_friendSystem.VisitFriendLobbyInfo.UUID);
        }
    }

    public void OpenFightFriendPage(OpponentInfo oppInfo)
    {
        if (App.Instance.IsVisitFriendLobby == true)
        {
            sgs_PanelManager.ShowScreen("FriendlyBattle", "FriendlyBattle", false, false, false, false, false);
            PageFriendBattle friendBat = Util.GetPanelComponent<PageFriendBattle>("FriendlyBattle");
            if (friendBat != null)
                friendBat.Set(oppInfo);
        }
    }

    public void OnClickFriendUnitList()
    {
        if (App.Instance.IsVisitFriendLobby == true)
        {
            // Asks for the visited player's units; SuccessFriendUnitList shows such a list on the
            // other-player unit page.
            PacketManager.Instance.gameClient.RequestOtherUserGameUnitList(App.Instance.m_friendSystem.VisitFriendLobbyInfo.UUID);
        }
    }

    public void OnClickExitFriendLobby()
    {
        // A visit that came from the guild member list clears that flag and returns there.
        // Otherwise the friend page reopens on the remembered tab when it is game, recommend or
        // Facebook, and falls back to the game tab.
        if (App.Instance.IsVisitFriendLobby == true)
        {
            if (App.Instance.m_isVisitGuildMember)
            {
                App.Instance.m_isVisitGuildMember = false;
                sgs_PanelManager.ShowScreen("Guild", "all", false, false, false, false, false);
                PageGuild.Instance.OnClickGuildMemberList();
            }
            else if (App.Instance.m_friendMenuIndex.Equals(FRIEND_MENU.GAME) ||
                     App.Instance.m_friendMenuIndex.Equals(FRIEND_MENU.RECOMMEND) ||
                     App.Instance.m_friendMenuIndex.Equals(FRIEND_MENU.FACEBOOK))
            {
                Util.OpenFriendPage(App.Instance.m_friendMenuIndex);
            }
            else
            {
                Util.OpenFriendPage(FRIEND_MENU.GAME);
            }
        }
    }

    public void SuccessFriendUnitList(List<GameUnitInfo> unitList)
    {
        sgs_PanelManager.ShowScreen("OtherPlayerUnitList", "all", true, true, false, false, false);
        PageOtherPlayerUnitList sponScreen = Util.GetPanelComponent<PageOtherPlayerUnitList>("OtherPlayerUnitList");
        if (sponScreen != null)
            sponScreen.SetUnitList(unitList);
    }

    public void UpdateFriendButton()
    {
        FriendSystem fSystem = App.Instance.m_friendSystem;
        VisitLobbyInfo vLobbyInfo = fSystem.VisitFriendLobbyInfo;

        // Someone who is not a friend gets the add button, and a friend gets the fight button.
        bool isFriend = fSystem.IsGameFriend(vLobbyInfo.UUID.ToString());

        m_friendAddButton.SetActive(!isFriend);
        m_friendFightButton.SetActive(isFriend);

        if (isFriend)
        {
            UIButton fightButton = m_friendFightButton.GetComponent<UIButton>();
            if (fightButton != null)
            {
                // The &= keeps fighting disabled unless arena is open at both the player's level
                // and the friend's level.
                fightButton.isEnabled = IsOpenedContents(App.Instance.m_userData.Level, CONTENTS_OPEN.ARENA, false);
                fightButton.isEnabled &= IsOpenedContents(UserData.CalculateLevel(App.Instance.m_friendSystem.VisitFriendLobbyInfo.Exp), CONTENTS_OPEN.ARENA, false);
            }
        }
    }

    private void UpdateFriendLobbyButton()
    {
        UpdateFriendButton();

        // Each building shows whenever its content is open at the friend's level, with its Tex
        // part matching; no opening-tutorial check applies here.
        int friendLevel = UserData.CalculateLevel(App.Instance.m_friendSystem.VisitFriendLobbyInfo.Exp);

        m_secretShop.SetActive(false);

        m_goldMine.SetActive(IsOpenedContents(friendLevel, CONTENTS_OPEN.GOLDMINE, false));
        m_goldMineTex.SetActive(m_goldMine.activeSelf);

        m_soulSpring.SetActive(IsOpenedContents(friendLevel, CONTENTS_OPEN.SOULSPRING, false));
        m_soulSpringTex.SetActive(m_soulSpring.activeSelf);

        m_normapShopButton.SetActive(IsOpenedContents(friendLevel, CONTENTS_OPEN.SHOP, false));
        m_normapShopButtonTex.SetActive(m_normapShopButton.activeSelf);

        m_arenaButton.SetActive(IsOpenedContents(friendLevel, CONTENTS_OPEN.ARENA, false));
        m_arenaButtonTex.SetActive(m_arenaButton.activeSelf);

        m_unityStoneObject.SetActive(IsOpenedContents(friendLevel, CONTENTS_OPEN.SPECIAL_UNITY_1, false));
        m_unityStoneObjectTex.SetActive(m_unityStoneObject.activeSelf);

        m_specialWeekButton.SetActive(IsOpenedContents(friendLevel, CONTENTS_OPEN.SPECIAL_WEEK_1, false));
        m_specialWeekButtonTex.SetActive(m_specialWeekButton.activeSelf);

        m_specialExplorerButton.SetActive(IsOpenedContents(friendLevel, CONTENTS_OPEN.SPECIAL_EXPLORER_1, false));
        m_specialExplorerButtonTex.SetActive(m_specialExplorerButton.activeSelf);

        m_soulStoneObject.SetActive(IsOpenedContents(friendLevel, CONTENTS_OPEN.SOUL_PIECE, false));
        m_soulStoneObjectTex.SetActive(m_soulStoneObject.activeSelf);

        m_soulGambleButton.SetActive(IsOpenedContents(friendLevel, CONTENTS_OPEN.SOULGAMBLE, false));
        m_soulGambleButtonTex.SetActive(m_soulGambleButton.activeSelf);

        m_restaurantButton.SetActive(IsOpenedContents(friendLevel, CONTENTS_OPEN.RESTAURANT, false));
        m_restaurantButtonTex.SetActive(m_restaurantButton.activeSelf);

        m_guildButton.SetActive(IsOpenedContents(friendLevel, CONTENTS_OPEN.GUILD, false));
        m_guildButtonTex.SetActive(m_guildButton.activeSelf);


        m_infiniteTowerButton.SetActive(IsOpenedContents(friendLevel, CONTENTS_OPEN.SPECIAL_INFINITE, false));
        m_infiniteTowerButtonTex.SetActive(m_infiniteTowerButton.activeSelf);

        m_bossButton.SetActive(IsOpenedContents(friendLevel, CONTENTS_OPEN.BOSS, false));
        m_bossButtonTex.SetActive(m_bossButton.activeSelf);

        // All red dots and both collect buttons are hidden in a friend's lobby, and the building
        // images follow the friend's gather levels.
        m_heroButtonNew.SetActive(false);
        m_guildButtonNew.SetActive(false);
        m_soulStoneButtonNew.SetActive(false);
        m_specialWeekButtonNew.SetActive(false);
        m_specialExplorerButtonNew.SetActive(false);
        m_unityStoneButtonNew.SetActive(false);
        m_arenaButtonNew.SetActive(false);
        m_infiniteTowerButtonNew.SetActive(false);
        m_bossButtonNew.SetActive(false);
        m_restaurantButtonNew.SetActive(false);
        m_missionButtonNew.SetActive(false);
        m_normapShopButtonNew.SetActive(false);
        m_soulGambleButtonNew.SetActive(false);

        m_getGoldMine.gameObject.SetActive(false);
        m_getSoulSpring.gameObject.SetActive(false);

        if (m_goldMine.activeSelf == true)
        {
            SetGoldMineImage(App.Instance.m_friendSystem.VisitFriendLobbyInfo.gatherGoldLevel);
        }

        if (m_soulSpring.activeSelf == true)
        {
            SetSoulSpringImage(App.Instance.m_friendSystem.VisitFriendLobbyInfo.gatherJewelLevel);
        }
    }
    #endregion

    //장식 정보 보기 상점으로 이동
    public void OpenShopPageDecorate()
    {
        Util.OpenShopPage(SHOP_MENU.DECORATE);
    }

    //장식 시간 남았는지 체크
    public void ChackDecoration()
    {
        for (int i = 0; i < App.Instance.OwnDecorationInfoList.Count; i++)
        {
            // Remaining time is remainTimeToComplete minus the elapsed decoration time.
            // TimeSpan.Days is 0 for anything under 24 hours and negative once the time has
            // passed, so both pass the check. Only the first such decoration prompts the discount
            // dialog.
            System.TimeSpan time = System.TimeSpan.FromSeconds(App.Instance.OwnDecorationInfoList[i].remainTimeToComplete - App.Instance.m_decorationTime);
            if (time.Days < 1)
            {
                string temp = string.Format(LocalizationManager.Instance.GetString("SYS_decorate_discount_01"),
                                            DB.GetString(DF.TABLE.DB_item_info, DF.DB_item_info.item_name, App.Instance.OwnDecorationInfoList[i].ItemIndex, true));
                Util.ShowOkCancelDialog(temp, OpenShopPageDecorate, null, false, true);
                break;
            }
        }
    }

    //장식 UI에 출력
    public void UpdateDecorationInfo(List<DecorationInfo> decorationInfoList)
    {
        // Converts the list to per-kind levels indexed by DECORATION_KIND values 0 to 8, so the
        // array needs at least nine entries. Kinds at level 0 are hidden, and the rest are shown.
        // A recovery bonus keeps its previous value when its kind drops to 0.
        int[] decolevel = App.Instance.CalculateDecorationLevel(decorationInfoList);

        for (int i = 0; i < 9; ++i)
        {

            DECORATION_KIND di = (DECORATION_KIND)i;

            if (decolevel[i] == 0)
            {
                SetActiveDecorationUnit(di, false);
                continue;
            }

            SetActiveDecorationUnit(di, true);

            switch (di)
            {
                case DECORATION_KIND.Goblin:
                    // The Goblin level selects the decorate table row whose value becomes the gold
                    // recovery divisor used by UpdateGoldGather.
                    m_goldDecorationRecoveryValue = DB.GetInt(DF.TABLE.DB_item_decorate, DF.DB_item_decorate.value, decolevel[i]);
                    break;
                case DECORATION_KIND.Rabbit:
                    break;
                case DECORATION_KIND.Bird:
                    break;
                case DECORATION_KIND.Dog:
                    break;
                case DECORATION_KIND.Fox:
                    // This value becomes the jewel recovery divisor used by UpdateJewelGather.
                    m_jewelDecorationRecoveryValue = DB.GetInt(DF.TABLE.DB_item_decorate, DF.DB_item_decorate.value, decolevel[1]);
                    break;
                case DECORATION_KIND.Secretary:
                    break;
                case DECORATION_KIND.Pig:
                    break;
                case DECORATION_KIND.Devil:
                    break;
                case DECORATION_KIND.Cat:
                    break;
            }
        }
    }

    public void SetActiveDecorationUnit(DECORATION_KIND decoIndex, bool isActive)
    {
        // Toggles the scene object for Goblin, Rabbit, Bird or Dog; other kinds have no object
        // here and are ignored.
        switch (decoIndex)
        {
            case DECORATION_KIND.Goblin:
                m_decoGoblin.SetActive(isActive);
                break;
            case DECORATION_KIND.Rabbit:
                m_decoRabbit.SetActive(isActive);
                break;
            case DECORATION_KIND.Bird:
                m_decoBird.SetActive(isActive);
                break;
            case DECORATION_KIND.Dog:
                m_decoDog.SetActive(isActive);
                break;
        }
    }
}
