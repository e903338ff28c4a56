using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Ends a battle: reports the result of the mode to the server, keeps what the clear reply sends
/// back, runs the victory or defeat actions (IngameResultActions) and answers the buttons of the
/// result screen. One per battle scene; i is made on first use.
/// </summary>
public class IngameResult : MonoBehaviour
{
	/// <summary>
	/// What the arena clear reply gives, as the clear screen shows it.
	/// </summary>
	public class ColosseumClearInfo
	{
		public int currentRank;
		public int currentRankUp;
		public int arenaExp;
		public int topaz;
	}

	static IngameResult _i = null;
	public static IngameResult i
	{
		get
		{
			if (_i == null)
			{
				_i = new GameObject("IngameResult").AddComponent<IngameResult>();
			}
			return _i;
		}
	}

	public bool IsCleared { get; private set; }
	public IngameResultActions m_actions;

	public StoryStageClearInfo m_clearInfoStory;
	public WeekStageClearInfo m_clearInfoWeek;
	public UnityStageClearInfo m_clearInfoUnityStage;
	public ExplorerStageClearInfo m_clearInfoExplorer;
	public InfiniteTowerStageClearInfo m_clearInfoInfiniteTower;
	public ColosseumClearInfo m_clearInfoColosseum = new ColosseumClearInfo();
	public int m_clearInfoGuildWarWinPoint;

	bool m_isStarted = false;
	bool m_isWaitClearReply = false;

	void Awake()
	{
		_i = this;
		m_actions = gameObject.AddComponent<IngameResultActions>();
	}

	void OnDestroy()
	{
		if (_i == this)
			_i = null;
	}

	#region - Result
	/// <summary>
	/// Called once when the battle ends. The result goes to the server; the actions start when
	/// its reply arrives, or at once for modes that report nothing.
	/// </summary>
	public void StartGameResult(bool isSuccess)
	{
		if (m_isStarted)
			return;
		m_isStarted = true;

		IsCleared = isSuccess;
		App.Instance.m_last_battle_result_at_lobby = isSuccess ? LAST_BATTLE_RESULT_AT_LOBBY.WIN : LAST_BATTLE_RESULT_AT_LOBBY.LOSE;

		if (!isSuccess)
		{
			// The defeat screen suggests a way to grow; its shortcut opens that lobby screen.
			App.Instance.m_reserveScreenType = FailGuides[UnityEngine.Random.Range(0, FailGuides.Length)];
		}

		if (isSuccess)
		{
			m_actions.m_uiClearLinks = CreateClearLinks();
		}

		m_isWaitClearReply = SendClearRequest(isSuccess);
		if (!m_isWaitClearReply)
		{
			RunActions();
		}
	}

	static readonly LOBBY_RESERVE_UI_TYPE[] FailGuides = new LOBBY_RESERVE_UI_TYPE[]
	{
		LOBBY_RESERVE_UI_TYPE.SOUL_GAMBLE, LOBBY_RESERVE_UI_TYPE.SOUL_STONE,
		LOBBY_RESERVE_UI_TYPE.UNIT_SCREEN_1, LOBBY_RESERVE_UI_TYPE.UNIT_SCREEN_2, LOBBY_RESERVE_UI_TYPE.UNIT_SCREEN_3,
		LOBBY_RESERVE_UI_TYPE.UNIT_SCREEN_4, LOBBY_RESERVE_UI_TYPE.UNIT_SCREEN_5, LOBBY_RESERVE_UI_TYPE.UNIT_SCREEN_6,
		LOBBY_RESERVE_UI_TYPE.UNIT_SCREEN_7, LOBBY_RESERVE_UI_TYPE.UNIT_SCREEN_8, LOBBY_RESERVE_UI_TYPE.UNIT_SCREEN_9,
	};

	/// <summary>
	/// The clear screen, hidden until the reward step shows it.
	/// </summary>
	IngameUIClearLinks CreateClearLinks()
	{
		GameObject clearObject = Util.InstPrefab("Ingame_Clear", "ui/prefabs/Ingame/");
		if (clearObject == null)
			clearObject = new GameObject("Ingame_Clear");

		IngameUIClearLinks links = clearObject.GetComponent<IngameUIClearLinks>();
		if (links == null)
			links = clearObject.AddComponent<IngameUIClearLinks>();

		if (IngameUIMain.Instance != null)
		{
			clearObject.transform.parent = IngameUIMain.Instance.m_ui_root.transform;
			clearObject.transform.localPosition = Vector3.zero;
			clearObject.transform.localScale = Vector3.one;
		}
		clearObject.SetActive(false);
		return links;
	}

	/// <summary>
	/// Sends the clear request of the mode with the battle's numbers. Returns false when the mode
	/// gets no reply to wait for.
	/// </summary>
	bool SendClearRequest(bool isSuccess)
	{
		GameClient client = PacketManager.Instance.gameClient;
		if (client == null)
			return false;

		App app = App.Instance;
		UnitManager units = UnitManager.i;
		short killCount = (units != null) ? units.m_monster_death_count : (short)0;
		short dieCount = (units != null) ? (short)units.m_cards_myteam_death.Count : (short)0;
		int survivor = (units != null) ? units.GetUnitSurvivorCount() : 0;

		switch (app.GameMode)
		{
		case GAME_MODE.STORY_EP1:
			client.RequestStoryStageClear((sbyte)app.m_selected_area, (sbyte)app.m_selected_stage, app.m_selectedStageLevel, isSuccess, survivor, killCount);
			return true;
		case GAME_MODE.EXPLORER:
			client.RequestExplorerStageClear((short)app.m_selected_area, (short)app.m_selected_stage, app.m_selectedStageLevel, isSuccess, dieCount, killCount);
			return true;
		case GAME_MODE.WEEK:
			client.RequestWeekStageClear((short)app.m_selected_area, (short)app.m_selected_stage, app.m_selectedStageLevel, isSuccess, dieCount, killCount);
			return true;
		case GAME_MODE.UNITY_STONE:
			client.RequestUnityStageClear((short)app.m_selected_area, (short)app.m_selected_stage, app.m_selectedStageLevel, isSuccess, dieCount, killCount);
			return true;
		case GAME_MODE.HERO_STORY:
			client.RequestHeroStageClear((sbyte)app.m_selected_area, (sbyte)app.m_selected_stage, isSuccess, killCount);
			return true;
		case GAME_MODE.INFINITE_TOWER:
			client.RequestInfiniteTowerClear((InfiniteTowerProperty)app.m_selected_area, (sbyte)app.m_selected_stage, isSuccess, survivor, killCount);
			return true;
		case GAME_MODE.ARENA:
			client.RequestArenaMatchClear(isSuccess);
			return true;
		case GAME_MODE.PVP:
			client.RequestCurrentRandomMatchClear(isSuccess, dieCount);
			return true;
		case GAME_MODE.PVP_REVENGE:
			client.RequestPvpRevengeMatchClear(isSuccess, dieCount);
			return true;
		case GAME_MODE.GUILDWAR:
			{
				short[] hp = GetTeamHPPercents();
				client.RequestGuildBattleMatchClear(isSuccess, app.m_ownGuildInfo.guildUUID, (short)app.m_enemyTerritoryIndex, hp[0], hp[1], hp[2], hp[3]);
				return true;
			}
		case GAME_MODE.BOSS_RAID:
			// records the lobby result only; the server is not told
			client.RequestBossStageClear((sbyte)app.m_selected_area_boss, (sbyte)app.m_selected_stage_boss, isSuccess, killCount);
			return false;
		}
		// FRIEND_BATTLE and the test battles report nothing
		return false;
	}

	/// <summary>
	/// The HP left (in percent) of the units in the team's four slots; 0 for an empty slot or a
	/// fallen unit.
	/// </summary>
	short[] GetTeamHPPercents()
	{
		short[] hp = new short[4];
		GameTeamManager team = App.Instance.GetCurrentTeam();
		if (team == null || UnitManager.i == null)
			return hp;

		for (int slot = 0; slot < hp.Length && slot < team.Length; ++slot)
		{
			GameTeamManager.TeamUnit teamUnit = team.GetUnit(slot);
			Unit unit;
			if (teamUnit == null || !UnitManager.i.m_units_myteam.TryGetValue(teamUnit.CardData.UUID, out unit) || unit == null)
				continue;

			if (unit.HP_MAX > 0)
				hp[slot] = (short)Mathf.Clamp(Mathf.RoundToInt(unit.HP * 100f / unit.HP_MAX), 0, 100);
		}
		return hp;
	}

	void RunActions()
	{
		m_isWaitClearReply = false;
		if (IsCleared)
			StartCoroutine(m_actions.StartClearActions());
		else
			StartCoroutine(m_actions.StartFailedActions());
	}

	void AddRewards(ItemResultInfo[] cards)
	{
		if (cards == null)
			return;
		for (int n = 0; n < cards.Length; ++n)
		{
			m_actions.AddRewardItem(cards[n]);
		}
	}
	#endregion

	#region - Clear replies (called by the *ClearOK / *ClearCancel handlers)
	public void AckClearOKStory(StoryStageClearInfo clearInfo)
	{
		m_clearInfoStory = clearInfo;
		App.Instance.m_userData.Gold += clearInfo.getStageGold;
		if (clearInfo.stageInfoList != null)
		{
			// the reply carries the stages whose records changed (the cleared one and any opened)
			for (int n = 0; n < clearInfo.stageInfoList.Count; ++n)
			{
				SetStoryStageInfo(clearInfo.stageInfoList[n]);
			}
		}
		AddRewards(clearInfo.resultCard);
		// a won battle on the main quest's stage counts toward the quest
		if (clearInfo.clearResult == 1 && App.Instance.IsMatchMainQuestPlayingIngame())
		{
			MainQuestData quest = App.Instance.m_mainQuestData;
			PacketManager.Instance.gameClient.RequestMainQuestStatusUpdate(quest.QuestIndex, quest.m_curCompleteCount1 + 1, quest.m_curCompleteCount2);
		}
		RunActions();
	}

	static void SetStoryStageInfo(StoryStageInfo info)
	{
		List<StoryStageInfo> list = App.Instance.m_storyStageInfoList;
		for (int n = 0; n < list.Count; ++n)
		{
			if (list[n].area_index == info.area_index && list[n].stage_index == info.stage_index)
			{
				list[n] = info;
				return;
			}
		}
		list.Add(info);
	}

	public void AckClearOKExplorer(ExplorerStageClearInfo clearInfo)
	{
		m_clearInfoExplorer = clearInfo;
		App.Instance.m_userData.ArcaneStone += clearInfo.getStageMultiPiece;
		AddRewards(clearInfo.resultCard);
		RunActions();
	}

	public void AckClearOKWeek(WeekStageClearInfo clearInfo)
	{
		m_clearInfoWeek = clearInfo;
		App.Instance.m_userData.Gold += clearInfo.getStageGold;
		AddRewards(clearInfo.resultCard);
		RunActions();
	}

	public void AckClearOKUnity(UnityStageClearInfo clearInfo)
	{
		m_clearInfoUnityStage = clearInfo;
		App.Instance.m_userData.Ruby += clearInfo.getStageRuby;
		AddRewards(clearInfo.resultCard);
		RunActions();
	}

	public void AckClearOKInfiniteTower(InfiniteTowerStageClearInfo clearInfo)
	{
		m_clearInfoInfiniteTower = clearInfo;
		AddRewards(clearInfo.resultCard);
		RunActions();
	}

	/// <summary>
	/// A won hero story counts toward the hero quest it was started for.
	/// </summary>
	public void AckClearOKHero(bool isCleared)
	{
		HeroQuestData quest = App.Instance.m_heroQuestData;
		if (isCleared && quest != null && quest.m_isAccept && !quest.m_isComplete)
			PacketManager.Instance.gameClient.RequestCurrentHeroQuestStatusUpdate(quest.QuestIndex, quest.m_curCompleteCount1 + 1, quest.m_curCompleteCount2);
		RunActions();
	}

	/// <summary>
	/// Arena: the new rank, the topaz won and the new arena exp (honor).
	/// </summary>
	public void AckClearOKArena(int rank, bool youWin, int ingameMoney, int arenaExp)
	{
		m_clearInfoColosseum.currentRank = rank;
		m_clearInfoColosseum.currentRankUp = Mathf.Max(0, App.Instance.m_prevColosseumRank - rank);
		m_clearInfoColosseum.topaz = ingameMoney;
		m_clearInfoColosseum.arenaExp = arenaExp;
		App.Instance.m_userData.Topaz += ingameMoney;
		RunActions();
	}

	/// <summary>
	/// Random and revenge PvP: the user's gold and jewel after the battle.
	/// </summary>
	public void AckClearOKPvp(PVPStageClearResult clearResult)
	{
		App.Instance.m_userData.Gold = clearResult.currentGold;
		App.Instance.m_userData.UpdateJewel(clearResult.currentJewel);
		RunActions();
	}

	public void AckClearOKGuildWar(short point)
	{
		m_clearInfoGuildWarWinPoint = point;
		RunActions();
	}

	/// <summary>
	/// The server refused the result: the battle ends as lost.
	/// </summary>
	public void AckClearCancel()
	{
		if (!m_isWaitClearReply)
			return;

		if (IsCleared)
		{
			IsCleared = false;
			App.Instance.m_last_battle_result_at_lobby = LAST_BATTLE_RESULT_AT_LOBBY.LOSE;
		}
		RunActions();
	}
	#endregion

	#region - Result screen buttons
	void GoToLobby(LOBBY_RESERVE_UI_TYPE reserveScreenType)
	{
		App.Instance.m_reserveScreenType = reserveScreenType;
		App.Instance.m_isBlockedEscapeKey = false;
		Time.timeScale = 1.0f;
		App.Instance.LoadLevel(SCENE_STATE.Lobby);
	}

	/// <summary>
	/// The lobby screen the mode's stages are picked on. A hero story goes back to the lobby itself,
	/// which opens the hero quest's talk.
	/// </summary>
	static LOBBY_RESERVE_UI_TYPE GetStageSelectScreen()
	{
		switch (App.Instance.GameMode)
		{
		case GAME_MODE.STORY_EP1:		return LOBBY_RESERVE_UI_TYPE.STORY;
		case GAME_MODE.EXPLORER:		return LOBBY_RESERVE_UI_TYPE.EXPLORER_STAGE;
		case GAME_MODE.WEEK:			return LOBBY_RESERVE_UI_TYPE.WEEK_STAGE;
		case GAME_MODE.UNITY_STONE:		return LOBBY_RESERVE_UI_TYPE.UNITY_STONE;
		case GAME_MODE.INFINITE_TOWER:	return LOBBY_RESERVE_UI_TYPE.INFINITY_TOWER;
		case GAME_MODE.ARENA:			return LOBBY_RESERVE_UI_TYPE.ARENA;
		case GAME_MODE.GUILDWAR:		return LOBBY_RESERVE_UI_TYPE.GUILDWAR;
		}
		return LOBBY_RESERVE_UI_TYPE.NONE;
	}

	public void OnClickClearGameToLobby()
	{
		GoToLobby(LOBBY_RESERVE_UI_TYPE.NONE);
	}

	public void OnClickClearGameToStageSelect()
	{
		GoToLobby(GetStageSelectScreen());
	}

	public void OnClickFailedToLobby()
	{
		GoToLobby(LOBBY_RESERVE_UI_TYPE.NONE);
	}

	public void OnClickFailedToStageSelect()
	{
		GoToLobby(GetStageSelectScreen());
	}

	public void OnClickFailedToLobbyUnitScreen()
	{
		GoToLobby(LOBBY_RESERVE_UI_TYPE.UNIT_SCREEN_1);
	}

	public void OnClickLobbyHero()
	{
		GoToLobby(LOBBY_RESERVE_UI_TYPE.HERO);
	}

	public void OnClickShowGrowGuide()
	{
		GoToLobby(LOBBY_RESERVE_UI_TYPE.GROW_GUIDE);
	}

	/// <summary>
	/// Opens the lobby screen the defeat guide suggested.
	/// </summary>
	public void OnClickShortCutGrowGuideUI()
	{
		GoToLobby(App.Instance.m_reserveScreenType);
	}

	/// <summary>
	/// Plays the same stage again with the same team: a new start request, then the scene again;
	/// a refused start goes back to the stage select.
	/// </summary>
	public void OnClickReGame()
	{
		Time.timeScale = 1.0f;
		StartCoroutine(App.Instance.TempWaitServerGameStart(ReGameStartOK, OnClickClearGameToStageSelect));
	}

	void ReGameStartOK()
	{
		App.Instance.m_reserveScreenType = LOBBY_RESERVE_UI_TYPE.NONE;
		App.Instance.m_isBlockedEscapeKey = false;
		App.Instance.LoadLevel(App.Instance.SCENE);
	}

	public void OnClickCardPopupExplain(IngameRewardCardObject card)
	{
		if (card == null || card.m_itemInfoID <= 0)
			return;

		PopupManager.Instance.InstItemExplainPopupIngame(card.m_itemInfoID);
	}
	#endregion
}
