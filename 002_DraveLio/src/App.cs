using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DF;

/// <summary>
/// Holds the game's state across scenes: the signed-in user, the lists the server sends, the
/// selected mode/stage/team, and the scene flow. Made on first use and kept alive on its own
/// object; DB tables are loaded when it wakes.
/// </summary>
public class App : MonoBehaviour
{
	#region - Singleton
	static App _instance = null;

	public static App Instance
	{
		get
		{
			if (_instance == null)
			{
				var obj = new GameObject("App");
				_instance = obj.AddComponent<App>();
			}
			return _instance;
		}
	}
	#endregion

	#region - Scene / mode
	public SCENE_STATE SCENE = SCENE_STATE.NONE;
	public SCENE_STATE SCENE_LAST = SCENE_STATE.NONE;
	public GAME_MODE GameMode = GAME_MODE.STORY_EP1;
	public TRAINING_GROUND_STEP TrainingGroundStep = TRAINING_GROUND_STEP.FIRST;
	public LOBBY_RESERVE_UI_TYPE m_reserveScreenType = LOBBY_RESERVE_UI_TYPE.NONE;
	public LOBBY_RESERVE_UI_TYPE m_reserveScreenTypeNext = LOBBY_RESERVE_UI_TYPE.NONE;
	public SHOP_MENU m_reserveMenuIndex = SHOP_MENU.NONE;
	public FRIEND_MENU m_friendMenuIndex = FRIEND_MENU.NONE;
	public SCENECHANGE_ADDTYPE m_dailyMissionSceneType = SCENECHANGE_ADDTYPE.NONE;
	public bool m_isReserveScreenHeroTrainingGround = false;
	public LAST_BATTLE_RESULT_AT_LOBBY m_last_battle_result_at_lobby = LAST_BATTLE_RESULT_AT_LOBBY.NONE;
	public float m_last_battle_playTime_at_lobby = 0f;
	#endregion

	#region - User, social, guild
	public UserData m_userData = new UserData();
	public WorldInfoManager.WorldInfo m_worldInfo = new WorldInfoManager.WorldInfo();
	public FriendSystem m_friendSystem = new FriendSystem();
	public ConnectionCheckWrapper m_connectionChecker = null;
	public IngameStateManager m_ingameStateManager = new IngameStateManager();
	public GuildInfo m_ownGuildInfo;
	public GuildMemberInfo m_ownGuildMemberInfo;
	public bool m_isVisitGuildMember = false;
	public bool m_isBlockChat = false;
	public float m_blockChatRemainSec = 0f;
	public UserLevelUpInfo m_tempLevelUpInfo;
	public bool m_isUserLevelUp = false;
	public bool m_isVipLevelChange = false;
	public bool m_isShowReviewView = false;
	public List<long> m_recommendedNoticeIndexList = new List<long>();
	public Vector3 m_epmgr_viewport_pos = Vector3.zero;

	public bool IsVisitFriendLobby { get { return m_friendSystem.IsVisitFriendLobby; } }
	#endregion

	#region - Owned things (filled by the server's replies)
	// keyed by CardData.UUID
	public Dictionary<string, CardData> m_gameUnitList = new Dictionary<string, CardData>();
	// keyed by EquipmentData.UUID
	public Dictionary<string, EquipmentData> m_equipmentList = new Dictionary<string, EquipmentData>();
	// keyed by TowerData.UUID
	public Dictionary<string, TowerData> m_towerList = new Dictionary<string, TowerData>();
	// the nine PvP tower slots; an empty slot is null
	public TowerData[] m_equipedTowerList = new TowerData[9];
	// keyed by ItemData.ItemID
	public Dictionary<int, ItemData> m_itemList = new Dictionary<int, ItemData>();
	public Dictionary<GameTeamType, GameTeamManager> m_gameTeamList = new Dictionary<GameTeamType, GameTeamManager>();
	public List<HeroData> m_heroInfoList = new List<HeroData>();
	public HeroData m_equippedHero = new HeroData();
	public bool m_isHeroAwakenSlotOpened = false;
	public List<DecorationInfo> OwnDecorationInfoList = new List<DecorationInfo>();
	public int[] m_decorationLevel = new int[(int)DECORATION_KIND.TotalCount];
	public float m_decorationTime = 0f;
	public float m_decorationClientCurrentTime = 0f;
	#endregion

	#region - Stages and content
	public List<StoryStageInfo> m_storyStageInfoList = new List<StoryStageInfo>();
	public List<ExplorerStageInfo> m_explorerStageInfoList = new List<ExplorerStageInfo>();
	public List<StageInfo> m_weekStageInfoList = new List<StageInfo>();
	public List<StageInfo> m_unityStageInfoList = new List<StageInfo>();
	public BattleStageLevel m_weekStagePossibleLevel;
	public BattleStageLevel m_unityStagePossibleLevel;

	public int m_selected_area = 1;
	public int m_selected_stage = 1;
	public BattleStageLevel m_selectedStageLevel;
	public GameTeamType m_currentTeamType;
	public int m_seqInfinityTowerNameTable = 0;
	public bool m_isClearedStageInfinityTower = false;
	public int m_currentRecommendTeamPower = 0;
	public bool m_isEnoughTeamPower = true;
	public int m_guildOffensiveTeamPower = 0;
	public bool m_isFirstClearStoryStage = false;
	public bool m_stage_FirstClearChack = false;
	public bool m_isOpenedArea = false;
	public bool m_isOpenedStoryDifficultyNormal = false;
	public bool m_isOpenedStoryDifficultyHard = false;
	public bool m_isOpenedExplorerDifficultyNormal = false;
	public bool m_isOpenedExplorerDifficultyHard = false;

	// boss raid
	public int m_selected_area_boss = 0;
	public int m_selected_stage_boss = 0;
	public int m_activatedBossPromotionID = 0;
	public long m_activatedBossDBKey = 0;
	public float m_boss_remain_time = 0f;
	public bool m_bossFind = false;
	public bool m_is_wait_request_boss_info = false;
	public bool m_is_retry_game_boss = false;
	public float m_retry_game_boss_hp = 0f;
	public bool m_secretStoreFirstFind = false;

	// opponents
	public OpponentData m_pvpEnemyInfo = null;
	public OpponentData m_arenaEnemyInfo = null;
	public Guid m_pvpRevengeLogUUID = Guid.Empty;
	public int m_prevColosseumRank = 0;
	public int m_colosseumHonorPoint = 0;
	public Guid m_enemyGuildUUID = Guid.Empty;
	public int m_enemyTerritoryIndex = 0;
	public List<GuildBattleOpponentInfo> m_guildEnemyTeamsInfo = null;

	// in-game
	public int m_ingame_result_drop_money = 0;
	public float m_debug_ingame_speed_up = 1.0f;
	public bool m_is_super_unit_mode = false;

	// quests, missions, content open
	public MainQuestData m_mainQuestData = null;
	public HeroQuestData m_heroQuestData = null;
	public bool m_isMainQuestMode = false;
	public bool m_isFirstClearQuest = false;
	public bool m_isClearQuestAlarmOnStage = false;
	public int m_missionID = 0;
	public MISSION_STATE m_missionState = MISSION_STATE.None;
	public List<CONTENTS_OPEN> m_openContentsTypeList = new List<CONTENTS_OPEN>();
	// bit i set = the content-open tutorial of CONTENTS_OPEN_TUTORIAL i has been seen
	public long m_openContentsValue = 0;
	public bool m_isContentsOpenPanel = false;
	public GUIDE_TYPE m_guideType = GUIDE_TYPE.NONE;
	public bool m_contentGuide = false;
	#endregion

	#region - Escape key blocks
	public bool m_isBlockedEscapeKey = false;
	public bool m_isContentsOpenBlockedEscapeKey = false;
	public bool m_isInputBlockPopupBlockedEscapeKey = false;
	public bool m_isScreenChangeBlockedEscapeKey = false;
	public bool m_isNetWaitEscapeKey = false;
	public bool m_isInstDialog = false;
	#endregion

	// game start request in flight (TempWaitServerGameStart)
	bool m_isWaitServerGameStart = false;
	Action m_gameStartOK = null;
	Action m_gameStartCancel = null;

	string m_lastLoadedLevelName = string.Empty;
	string m_speechBubbleStr = string.Empty;
	string m_toolTipStr = string.Empty;
	Dictionary<int, DateTime> m_guideShownDay = new Dictionary<int, DateTime>();

	#region - MonoBehaviour
	void Awake()
	{
		// A second App placed in a scene neither replaces the first nor loads the tables again.
		if (_instance != null && _instance != this)
		{
			Destroy(gameObject);
			return;
		}
		_instance = this;
		DontDestroyOnLoad(gameObject);

		// checked on demand (reconnection popups) by fetching the CDN's check file
		m_connectionChecker = gameObject.AddComponent<ConnectionCheckWrapper>();
		m_connectionChecker.useWWWForCheckConnection = true;

		m_lastLoadedLevelName = Application.loadedLevelName;
		SCENE_STATE scene;
		if (Enum.TryParse(m_lastLoadedLevelName, out scene))
		{
			SCENE = scene;
		}

		DB.Init();
	}

	void OnDestroy()
	{
		if (_instance == this)
			_instance = null;
	}

	void Update()
	{
		// Scenes loaded straight through Application.LoadLevel (Patch to Login, the test
		// launchers) are picked up once loaded, so SCENE names the scene being played.
		string loadedLevelName = Application.loadedLevelName;
		if (loadedLevelName != m_lastLoadedLevelName)
		{
			m_lastLoadedLevelName = loadedLevelName;
			SCENE_STATE loaded;
			if (Enum.TryParse(loadedLevelName, out loaded) && loaded != SCENE)
			{
				SCENE_LAST = SCENE;
				SCENE = loaded;
			}
		}

		// The back key goes to the page on top in the lobby; battle and cut scenes read it
		// themselves.
		if (Input.GetKeyUp(KeyCode.Escape) && SCENE == SCENE_STATE.Lobby && !IsBlockedEscapeKey() && sgs_PanelManager.Instance != null)
		{
			sgs_Screen screen = sgs_PanelManager.GetCurrentScreen();
			UIBasePage page = (screen != null) ? screen.GetComponentInChildren<UIBasePage>() : null;
			if (page != null)
				page.OnEscape();
		}
	}

	/// <summary>
	/// Losing focus (or a caller that opens a full-screen view) pauses a running battle.
	/// </summary>
	public void OnApplicationFocus(bool focus)
	{
		if (focus || !IsIngameMode(false))
			return;

		if (IngameUIMain.Instance != null && IngameBase.i != null && !IngameBase.i.IsFinishedGame)
		{
			IngameUIMain.Instance.SetStopPanel(true);
		}
	}
	#endregion

	bool IsBlockedEscapeKey()
	{
		return m_isBlockedEscapeKey || m_isContentsOpenBlockedEscapeKey || m_isInputBlockPopupBlockedEscapeKey
			|| m_isScreenChangeBlockedEscapeKey || m_isNetWaitEscapeKey || m_isInstDialog;
	}

	#region - Scene flow
	/// <summary>
	/// Every scene change goes through the Loading scene, which loads SCENE.
	/// </summary>
	public void LoadLevel(SCENE_STATE scene)
	{
		SCENE_LAST = SCENE;
		SCENE = scene;
		Application.LoadLevel("Loading");
	}

	/// <summary>
	/// Back to sign-in on the game server: the connection is dropped and Login runs again.
	/// </summary>
	public void ReStart()
	{
		PacketManager.Instance.DisConnect(true);
		m_isWaitServerGameStart = false;
		LoadLevel(SCENE_STATE.Login);
	}

	/// <summary>
	/// Starts over from the patch check, as after an account change.
	/// </summary>
	public void ResetStart()
	{
		PacketManager.Instance.DisConnect(true);
		m_isWaitServerGameStart = false;
		SCENE_LAST = SCENE;
		SCENE = SCENE_STATE.Patch;
		Application.LoadLevel("Patch");
	}

	public void ExitGame()
	{
		PacketManager.Instance.DisConnect(true);
		Application.Quit();
	}

	/// <summary>
	/// True in a battle scene; with isIncludeWaitStart also while a game start request waits for
	/// its answer.
	/// </summary>
	public bool IsIngameMode(bool isIncludeWaitStart = true)
	{
		if (isIncludeWaitStart && m_isWaitServerGameStart)
			return true;

		switch (SCENE)
		{
		case SCENE_STATE.Game_Adventure:
		case SCENE_STATE.Game_PVP:
		case SCENE_STATE.Game_Boss:
		case SCENE_STATE.Game_Tutorial:
		case SCENE_STATE.Game_TrainingGround:
		case SCENE_STATE.Game_GuildWar:
			return true;
		}
		return false;
	}
	#endregion

	#region - Game start
	/// <summary>
	/// Sends the start request of the current mode and waits for the answer, which comes through
	/// OnServerGameStartReply; okCallback or cancelCallback runs then. Modes the server does not
	/// start answer OK at once.
	/// </summary>
	public IEnumerator TempWaitServerGameStart(Action okCallback, Action cancelCallback)
	{
		m_gameStartOK = okCallback;
		m_gameStartCancel = cancelCallback;

		if (!SendGameStartRequest())
		{
			OnServerGameStartReply(true);
			yield break;
		}

		m_isWaitServerGameStart = true;
		PopupManager.Instance.InstInputBlockPopup();
		while (m_isWaitServerGameStart)
		{
			yield return null;
		}
	}

	/// <summary>
	/// Called by the *Start reply handlers: isOK for *StartOK, false for *StartCancel. The OK
	/// replies that carry the battle's gold pass it as ingameMoney.
	/// </summary>
	public void OnServerGameStartReply(bool isOK, int ingameMoney = 0)
	{
		m_isWaitServerGameStart = false;
		if (PopupManager.Instance.IsInstancedInputBlockPopup())
			PopupManager.Instance.DestroyInputBlockPopup(false);

		if (isOK)
			m_ingame_result_drop_money = ingameMoney;
		else
			m_isBlockedEscapeKey = false;

		Action callback = isOK ? m_gameStartOK : m_gameStartCancel;
		m_gameStartOK = null;
		m_gameStartCancel = null;
		if (callback != null)
			callback();
	}

	/// <summary>
	/// Returns false when the mode has no start request.
	/// </summary>
	bool SendGameStartRequest()
	{
		GameClient client = PacketManager.Instance.gameClient;
		if (client == null)
			return false;

		GameTeamManager team = GetCurrentTeam();
		List<Guid> teamUnits = (team != null) ? team.GetMemberUUIDAll() : new List<Guid>();

		switch (GameMode)
		{
		case GAME_MODE.STORY_EP1:
			client.RequestStoryStageStart((sbyte)m_selected_area, (sbyte)m_selected_stage, m_selectedStageLevel, teamUnits);
			return true;
		case GAME_MODE.EXPLORER:
			client.RequestExplorerStageStart((short)m_selected_area, (short)m_selected_stage, m_selectedStageLevel, teamUnits);
			return true;
		case GAME_MODE.WEEK:
			client.RequestWeekStageStart((short)m_selected_area, (short)m_selected_stage, m_selectedStageLevel, teamUnits);
			return true;
		case GAME_MODE.UNITY_STONE:
			client.RequestUnityStageStart((short)m_selected_area, (short)m_selected_stage, m_selectedStageLevel, teamUnits);
			return true;
		case GAME_MODE.HERO_STORY:
			client.RequestHeroStageStart((sbyte)m_selected_area, (sbyte)m_selected_stage, teamUnits);
			return true;
		case GAME_MODE.INFINITE_TOWER:
			// the tower id is the selected area
			client.RequestInfiniteTowerStart((InfiniteTowerProperty)m_selected_area, (sbyte)m_selected_stage, teamUnits);
			return true;
		case GAME_MODE.ARENA:
			client.RequestArenaMatchStart(m_arenaEnemyInfo != null ? m_arenaEnemyInfo.m_rankerInfo.loginID : Guid.Empty);
			return true;
		case GAME_MODE.PVP:
			client.RequestCurrentRandomMatchStart(m_pvpEnemyInfo != null ? m_pvpEnemyInfo.m_rankerInfo.loginID : Guid.Empty);
			return true;
		case GAME_MODE.PVP_REVENGE:
			client.RequestPvpRevengeMatchStart(m_pvpRevengeLogUUID);
			return true;
		case GAME_MODE.GUILDWAR:
			client.RequestGuildBattleMatchStart(m_ownGuildInfo.guildUUID, m_enemyGuildUUID, (short)m_enemyTerritoryIndex, m_guildOffensiveTeamPower);
			return true;
		}
		// FRIEND_BATTLE, BOSS_RAID (RequestBossStageStart sends nothing), training, tutorial, test
		return false;
	}

	public void StartTrainingGround(TRAINING_GROUND_STEP step)
	{
		GameMode = GAME_MODE.TRAINING_GROUND;
		TrainingGroundStep = step;
		// the panel manager outlives the lobby, whose screens go with its scene: the way back through them is dropped, as the
		// training's talks end with ShowParentScreen (a step the quest clear page starts leaves the story map on it)
		sgs_PanelManager.Instance.m_stackScreenList.Clear();
		LoadLevel(SCENE_STATE.Game_TrainingGround);
	}

	/// <summary>
	/// Dialog callback: enters the training ground step the tutorial is at.
	/// </summary>
	public void TutorialTraining()
	{
		switch (m_userData.m_tutorialSeqPlay)
		{
		case TUTORIAL_SEQ_PLAY.StartTrainingGroundStep2:
			StartTrainingGround(TRAINING_GROUND_STEP.SECOND);
			break;
		case TUTORIAL_SEQ_PLAY.StartTrainingGroundStep3:
			StartTrainingGround(TRAINING_GROUND_STEP.THIRD);
			break;
		default:
			StartTrainingGround(TRAINING_GROUND_STEP.FIRST);
			break;
		}
	}

	/// <summary>
	/// Runs the lobby part of the tutorial for the user's step. Returns false when the lobby has
	/// nothing to run, so it unblocks input and shows its auto screens itself.
	/// </summary>
	public bool StartTutorialSequence()
	{
		switch (m_userData.m_tutorialSeqPlay)
		{
		case TUTORIAL_SEQ_PLAY.START:
			sgs_PanelManager.ShowScreen("Opening03_Cutscene", "Opening03_Cutscene");
			PageTutorialNickname.Instance.StartCutScene();
			break;
		case TUTORIAL_SEQ_PLAY.NickNameComplete:
			LoadLevel(SCENE_STATE.CutScene_Tutorial1);
			break;
		case TUTORIAL_SEQ_PLAY.CutSceneComplete:
			PacketManager.Instance.gameClient.RequestTutorialSequenceUpdate(TUTORIAL_SEQ_PLAY.StartTrainingGroundStep1);
			Util.ShowPageNormalDialogMode("training01_start", null, TutorialTraining);
			break;
		case TUTORIAL_SEQ_PLAY.EndTrainingGroundStep1:
			PacketManager.Instance.gameClient.RequestTutorialSequenceUpdate(TUTORIAL_SEQ_PLAY.InStage);
			sgs_PanelManager.ShowScreen("UX04_SelectStory", "all", true, false, false, false, false);
			break;
		case TUTORIAL_SEQ_PLAY.InStage:
		case TUTORIAL_SEQ_PLAY.GameEnd1_1:
			sgs_PanelManager.ShowScreen("UX04_SelectStory", "all", true, false, false, false, false);
			break;
		case TUTORIAL_SEQ_PLAY.StartUnitEquipment:
		case TUTORIAL_SEQ_PLAY.EndUnitEquipmentMain:
			sgs_PanelManager.ShowScreen("UX01_SelectUnitEquipment", "all", true, false, false, false, false);
			break;
		case TUTORIAL_SEQ_PLAY.StartUnitEnhance:
			sgs_PanelManager.ShowScreen("UX01_SelectUnitEnhance", "all", true, false, false, false, false);
			break;
		case TUTORIAL_SEQ_PLAY.StartTrainingGroundStep2:
			Util.ShowPageNormalDialogMode("training02_start", null, TutorialTraining);
			break;
		case TUTORIAL_SEQ_PLAY.StartTrainingGroundStep3:
			Util.ShowPageNormalDialogMode("training03_start", null, TutorialTraining);
			break;
		default:
			return false;
		}

		m_isBlockedEscapeKey = true;
		return true;
	}
	#endregion

	#region - Teams and units
	public GameTeamManager GetCurrentTeam()
	{
		return GetTeam(m_currentTeamType);
	}

	/// <summary>
	/// The team last saved for the type, else the one kept on this device.
	/// </summary>
	public GameTeamManager GetTeam(GameTeamType teamType)
	{
		GameTeamManager team;
		if (m_gameTeamList.TryGetValue(teamType, out team) && team != null)
			return team;

		team = new GameTeamManager(teamType, PrivateDBManager.Instance != null ? PrivateDBManager.Instance.GetGameTeamDataList(teamType) : null);
		m_gameTeamList[teamType] = team;
		return team;
	}

	/// <summary>
	/// The first team the unit is deployed in, or -1 when it is in none.
	/// </summary>
	public GameTeamType GetTeamIndex(string uuid)
	{
		foreach (KeyValuePair<GameTeamType, GameTeamManager> team in m_gameTeamList)
		{
			if (team.Value != null && team.Value.IsDeployedUnit(uuid))
				return team.Key;
		}
		return (GameTeamType)(-1);
	}

	public void SaveNewTeamData(GameTeamType teamType, GameTeamManager teamManager)
	{
		m_gameTeamList[teamType] = teamManager;
		if (PrivateDBManager.Instance != null)
			PrivateDBManager.Instance.SaveGameTeamDataList(teamType, teamManager.GetAllMemberSaveDataList());
	}

	public bool IsDefensiveTeamUnit(string uuid)
	{
		return GetTeam(GameTeamType.Arena_Defensive).IsDeployedUnit(uuid) || GetTeam(GameTeamType.PVP_Defensive).IsDeployedUnit(uuid);
	}

	public bool IsGuildDefensiveTeamUnit(string uuid)
	{
		return GetTeam(GameTeamType.Guild_Defensive).IsDeployedUnit(uuid);
	}

	public bool IsRegisteredMercenaryUnit(string uuid)
	{
		return m_friendSystem.IsRegisteredMercenaryUnit && m_friendSystem.RegisteredMercenaryUnitUUID == uuid;
	}

	public bool IsUnitFull()
	{
		return m_gameUnitList.Count >= m_userData.m_unitLimitCount;
	}

	public bool IsEquipmentFull()
	{
		return m_equipmentList.Count >= m_userData.m_equipmentLimitCount;
	}

	/// <summary>
	/// Clears the guild-war curse marks after a story battle.
	/// </summary>
	public void ResetUnitListCursed()
	{
		foreach (CardData cardData in m_gameUnitList.Values)
		{
			cardData.m_isCursed = false;
		}
	}

	/// <summary>
	/// The owned card of the equipped hero (the highest level one), or null.
	/// </summary>
	public CardData GetMainUnit()
	{
		return GetOwnedCard(m_equippedHero != null ? m_equippedHero.HeroBaseID : 0);
	}

	/// <summary>
	/// The hero a hero story is played with: the equipped hero's card.
	/// </summary>
	public CardData GetSelectedHeroCardData()
	{
		return GetMainUnit();
	}

	CardData GetOwnedCard(int baseID)
	{
		CardData found = null;
		foreach (CardData cardData in m_gameUnitList.Values)
		{
			if (cardData.BaseID == baseID && (found == null || found.Level < cardData.Level))
				found = cardData;
		}
		return found;
	}

	public HeroData GetHeroInfo(int baseID)
	{
		for (int i = 0; i < m_heroInfoList.Count; ++i)
		{
			if (m_heroInfoList[i].HeroBaseID == baseID)
				return m_heroInfoList[i];
		}
		return null;
	}

	public bool IsAlreadyExistHero(int baseID)
	{
		return GetHeroInfo(baseID) != null;
	}

	/// <summary>
	/// A hero quest can start once the equipped hero has reached the quest's start level.
	/// </summary>
	public bool IsPossibleStartHeroQuest(int startLevel)
	{
		CardData hero = GetMainUnit();
		return hero != null && hero.Level >= startLevel;
	}

	/// <summary>
	/// Makes the owned equipment from the server's record and keeps it in m_equipmentList.
	/// </summary>
	public EquipmentData ConvertEquipDataFromEquipInfo(EquipmentInfo equipInfo, bool isNewArrival)
	{
		EquipmentData equipData = new EquipmentData(equipInfo, isNewArrival);
		m_equipmentList[equipData.UUID] = equipData;
		return equipData;
	}
	#endregion

	#region - Items and rewards
	public ItemData GetItemData(int itemID)
	{
		ItemData itemData;
		return m_itemList.TryGetValue(itemID, out itemData) ? itemData : null;
	}

	/// <summary>
	/// Sets the owned count; an item with none left is dropped from the list.
	/// </summary>
	public void SetItemCount(int itemID, int count)
	{
		ItemData itemData = GetItemData(itemID);
		if (count <= 0)
		{
			m_itemList.Remove(itemID);
		}
		else if (itemData != null)
		{
			itemData.ItemCount = count;
		}
		else
		{
			m_itemList[itemID] = new ItemData(string.Empty, itemID, ItemType.Item, count);
		}
	}

	/// <summary>
	/// Adds one reward or purchase result to what the user owns.
	/// </summary>
	public void ProcessItemResultInfo(ItemResultInfo info)
	{
		switch (info.type)
		{
		case ItemType.Gold:			m_userData.Gold += info.itemCount; break;
		case ItemType.Jewel:		m_userData.UpdateJewel(m_userData.Jewel + info.itemCount); break;
		case ItemType.Ruby:			m_userData.Ruby += info.itemCount; break;
		case ItemType.Topaz:		m_userData.Topaz += info.itemCount; break;
		case ItemType.ArcaneStone:	m_userData.ArcaneStone += info.itemCount; break;
		case ItemType.Friend:		m_userData.FriendshipPoint += info.itemCount; break;
		case ItemType.PlayPoint:	m_userData.Stamina += info.itemCount; break;
		case ItemType.Stamina_Key:	m_userData.StaminaKey += info.itemCount; break;
		case ItemType.Stamina_Sword:m_userData.StaminaSword += info.itemCount; break;
		case ItemType.ClearTicket:	m_userData.m_vipData.ClearTicket += info.itemCount; break;
		case ItemType.Item:
		case ItemType.SoulPiece:
		case ItemType.Gamble_Equipment:
			{
				ItemData itemData = GetItemData(info.itemId);
				SetItemCount(info.itemId, (itemData != null ? itemData.ItemCount : 0) + info.itemCount);
				break;
			}
		case ItemType.Equipment:
			{
				EquipmentData.RandomOptionInfo[] options = new EquipmentData.RandomOptionInfo[info.addEquipmentOption != null ? info.addEquipmentOption.Length : 0];
				for (int i = 0; i < options.Length; ++i)
				{
					options[i] = new EquipmentData.RandomOptionInfo(info.addEquipmentPassiveSKillID[i], info.addEquipmentOption[i]);
				}
				EquipmentData equipData = new EquipmentData(info.uuid.ToString(), info.content, 0, 0, info.defaultEquipmentOption, options, true);
				m_equipmentList[equipData.UUID] = equipData;
				break;
			}
		case ItemType.Gamble_Soul:
			{
				// a gambled soul (a hero quest's soul-list hero) is its unit, of the base in gambleResContent
				CardData unit = new CardData(CardData.PLAYER_TYPE.CURRENT_PLAYER, info.uuid.ToString(), info.gambleResContent, info.unitExp, (int)info.ratingLevel, 1, true);
				m_gameUnitList[unit.UUID] = unit;
				break;
			}
		case ItemType.Decorate:
			{
				DecorationInfo decoration = new DecorationInfo();
				decoration.ItemIndex = info.itemId;
				decoration.remainTimeToComplete = (int)m_decorationTime + DB.GetInt(TABLE.DB_item_decorate, DB_item_decorate.period_day, info.itemId) * 86400;
				OwnDecorationInfoList.Add(decoration);
				m_decorationLevel = CalculateDecorationLevel(OwnDecorationInfoList);
				break;
			}
		}
		// Other souls and towers arrive as whole units in the server's unit lists.
	}

	/// <summary>
	/// The decoration in use for each DECORATION_KIND (0 for none): the highest item index among
	/// the owned ones of that kind, which is also its DB_item_decorate key.
	/// </summary>
	public int[] CalculateDecorationLevel(List<DecorationInfo> decorationInfoList)
	{
		int[] levels = new int[(int)DECORATION_KIND.TotalCount];
		for (int i = 0; i < decorationInfoList.Count; ++i)
		{
			int itemIndex = decorationInfoList[i].ItemIndex;
			if (!DB.IsExistRow(TABLE.DB_item_decorate, itemIndex))
				continue;
			string name = DB.GetString(TABLE.DB_item_decorate, DB_item_decorate.item_name, itemIndex, false).ToLower();
			for (int kind = 0; kind < levels.Length; ++kind)
			{
				if (name.Contains(((DECORATION_KIND)kind).ToString().ToLower()))
				{
					levels[kind] = Mathf.Max(levels[kind], itemIndex);
					break;
				}
			}
		}
		return levels;
	}
	#endregion

	#region - Stages
	public StoryStageInfo GetStoryStageInfo(int area, int stage, BattleStageLevel stageLevel)
	{
		for (int i = 0; i < m_storyStageInfoList.Count; ++i)
		{
			if (m_storyStageInfoList[i].area_index == area && m_storyStageInfoList[i].stage_index == stage && (int)m_storyStageInfoList[i].stageLevel >= (int)stageLevel)
				return m_storyStageInfoList[i];
		}
		// a stage not reached on the level reads as area 0 with no stars
		return new StoryStageInfo();
	}

	/// <summary>
	/// The stage is open on the given difficulty (stageLevel of the record is the highest open).
	/// </summary>
	public bool IsExistStoryStage(int area, int stage, BattleStageLevel stageLevel = (BattleStageLevel)0)
	{
		for (int i = 0; i < m_storyStageInfoList.Count; ++i)
		{
			StoryStageInfo info = m_storyStageInfoList[i];
			if (info.area_index == area && info.stage_index == stage && (int)info.stageLevel >= (int)stageLevel)
				return true;
		}
		return false;
	}

	public int GetMaxAreaIndex(BattleStageLevel stageLevel)
	{
		int maxArea = 1;
		for (int i = 0; i < m_storyStageInfoList.Count; ++i)
		{
			StoryStageInfo info = m_storyStageInfoList[i];
			if ((int)info.stageLevel >= (int)stageLevel && info.area_index > maxArea)
				maxArea = info.area_index;
		}
		return maxArea;
	}

	public ExplorerStageInfo GetExplorerStageInfo(int area, int stage, BattleStageLevel stageLevel)
	{
		for (int i = 0; i < m_explorerStageInfoList.Count; ++i)
		{
			ExplorerStageInfo info = m_explorerStageInfoList[i];
			if (info.area_index == area && info.stage_index == stage && info.stageLevel >= (int)stageLevel)
				return info;
		}
		ExplorerStageInfo empty = new ExplorerStageInfo();
		empty.clearStarCount = new short[6];
		return empty;
	}

	public bool IsExistExplorerStage(int area, int stage, BattleStageLevel stageLevel)
	{
		for (int i = 0; i < m_explorerStageInfoList.Count; ++i)
		{
			ExplorerStageInfo info = m_explorerStageInfoList[i];
			if (info.area_index == area && info.stage_index == stage && info.stageLevel >= (int)stageLevel)
				return true;
		}
		return false;
	}

	/// <summary>
	/// The result table of the mode being played (Util's choice by mode and difficulty).
	/// </summary>
	public TABLE GetStageTable()
	{
		return Util.GetStageResultTable(GameMode);
	}

	/// <summary>
	/// The row of the selected stage in the table: the current main quest's row first, else the
	/// plain row; 0 when none matches.
	/// </summary>
	public int GetStageSeq(TABLE table)
	{
		int seq = FindStageSeq(table, true);
		return seq != 0 ? seq : FindStageSeq(table, false);
	}

	int FindStageSeq(TABLE table, bool isOnlyQuest)
	{
		Dictionary<int, object> rows = DB.GetTable(table);
		if (rows == null)
			return 0;
		foreach (KeyValuePair<int, object> entry in rows)
		{
			if (Util.IsMatchStageCondition(entry.Value as List<object>, isOnlyQuest))
				return entry.Key;
		}
		return 0;
	}

	public int GetStageDifficultyValue()
	{
		return (int)m_selectedStageLevel;
	}

	/// <summary>
	/// The battle is the current main quest's stage (its quest row of the stage table).
	/// </summary>
	public bool IsMatchMainQuestPlayingIngame(bool isIncludeCompleted = false)
	{
		if (GameMode != GAME_MODE.STORY_EP1 || m_mainQuestData == null || !m_mainQuestData.m_isAccept)
			return false;

		if (m_mainQuestData.m_isComplete && !isIncludeCompleted)
			return false;

		return FindStageSeq(GetStageTable(), true) != 0;
	}

	/// <summary>
	/// Colour properties count in battle once the third training ground is done.
	/// </summary>
	public bool IsEnablePropertySystem()
	{
		return m_userData.m_tutorialSeqPlay >= TUTORIAL_SEQ_PLAY.EndTrainingGroundStep3;
	}

	public bool IsEnablePropertySetting()
	{
		return IsEnablePropertySystem();
	}

	public bool IsOnPropertyGuide()
	{
		return IsEnablePropertySystem() && PrivateDBManager.Instance.m_gameSetting.m_isOnPropertyGuide;
	}
	#endregion

	#region - Content open
	/// <summary>
	/// Marks the content-open tutorial as seen and stores that on the server.
	/// </summary>
	public void SaveOpenContentsList(CONTENTS_OPEN contentsType)
	{
		CONTENTS_OPEN_TUTORIAL tutorialIndex;
		// The two enums share names, not values.
		if (!Enum.TryParse(contentsType.ToString(), out tutorialIndex))
			return;

		m_openContentsValue |= (1L << (int)tutorialIndex);
		if (PacketManager.Instance.gameClient != null)
			PacketManager.Instance.gameClient.RequestOpenContentSave(m_openContentsValue);
	}

	/// <summary>
	/// Drops the content from the list of open-content screens still to show.
	/// </summary>
	public void RemoveClientContentsList(CONTENTS_OPEN contentsType)
	{
		m_openContentsTypeList.Remove(contentsType);
	}
	#endregion

	#region - Guide speech bubble / tooltip
	const int GUIDE_PRINT_SPEECH_BUBBLE = 1;
	const int GUIDE_PRINT_TOOLTIP = 2;

	/// <summary>
	/// True when the guided content still has its content-open screen to show; the guide then
	/// runs at the end of that screen.
	/// </summary>
	public bool SetGuideContents()
	{
		CONTENTS_OPEN contentsType;
		if (!Enum.TryParse(GetGuideContentsName(m_guideType), out contentsType))
			return false;
		return m_openContentsTypeList.Contains(contentsType);
	}

	static string GetGuideContentsName(GUIDE_TYPE guideType)
	{
		switch (guideType)
		{
		case GUIDE_TYPE.NORMALSHOP:			return "SHOP";
		case GUIDE_TYPE.SOULSTONE:			return "SOUL_PIECE";
		case GUIDE_TYPE.WEEKDUNGONE:		return "SPECIAL_WEEK_1";
		case GUIDE_TYPE.EXPLORERDUNGONE:	return "SPECIAL_EXPLORER_1";
		case GUIDE_TYPE.UNITYDUNGONE:		return "SPECIAL_UNITY_1";
		}
		return guideType.ToString();
	}

	public bool SetSpeechBubbleString()
	{
		m_speechBubbleStr = PickGuideText(GUIDE_PRINT_SPEECH_BUBBLE);
		return m_speechBubbleStr != string.Empty;
	}

	public void SetToolTipSting()
	{
		m_toolTipStr = PickGuideText(GUIDE_PRINT_TOOLTIP);
	}

	public string GetSpeechBubbleStr()
	{
		return m_speechBubbleStr;
	}

	public string GetTooTipStr()
	{
		return m_toolTipStr;
	}

	/// <summary>
	/// A random DB_guideinfo text for the current guide place and print type; a once-a-day text
	/// already shown today is left out.
	/// </summary>
	string PickGuideText(int printType)
	{
		List<int> seqs = new List<int>();
		Dictionary<int, object> rows = DB.GetTable(TABLE.DB_guideinfo);
		if (rows == null)
			return string.Empty;
		foreach (KeyValuePair<int, object> entry in rows)
		{
			List<object> row = entry.Value as List<object>;
			if (DB.GetInt(row, DB_guideinfo.place_type) != (int)m_guideType || DB.GetInt(row, DB_guideinfo.print_type) != printType)
				continue;

			DateTime shownDay;
			if (DB.GetInt(row, DB_guideinfo.onceaday) != 0 && m_guideShownDay.TryGetValue(entry.Key, out shownDay) && shownDay == DateTime.Today)
				continue;

			seqs.Add(entry.Key);
		}

		if (seqs.Count == 0)
			return string.Empty;

		int seq = seqs[UnityEngine.Random.Range(0, seqs.Count)];
		m_guideShownDay[seq] = DateTime.Today;
		return DB.GetString(TABLE.DB_guideinfo, DB_guideinfo.text_id, seq, true);
	}
	#endregion
}
