using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;

// Stages, battles' start and clear, arena, PvP league and towers (J14-J26) against the game-server stand-in.
[Collection("Engine")]
public class StagesTests
{
	static readonly ItemResultInfo Potion = new ItemResultInfo { type = ItemType.Item, itemId = 301, itemCount = 2 };

	// logged in, in a lobby with its camera (the panel manager's screens hang under it)
	static GameServer.Server LogIn(Action<GameServer.Account> setup = null)
	{
		GameServer.Server server = Harness.LogIn(setup);
		new GameObject("Main Camera").AddComponent<Camera>().tag = "MainCamera";
		return server;
	}

	static GameServer.Account Account(GameServer.Server server)
	{
		return server.FindAccount(App.Instance.m_userData.m_uuid);
	}

	static void SelectStory(int area, int stage)
	{
		App.Instance.GameMode = GAME_MODE.STORY_EP1;
		App.Instance.m_selected_area = area;
		App.Instance.m_selected_stage = stage;
		App.Instance.m_selectedStageLevel = BattleStageLevel.Easy;
	}

	static StoryStageInfo Story(short area, short stage, int stars)
	{
		return new StoryStageInfo { area_index = area, stage_index = stage, clearStarCount = stars };
	}

	// a unit as the game server sends it (fixed-size skill and equipment arrays)
	static GameUnitInfo Unit()
	{
		var slots = new EquipmentInfo[6];
		for (int i = 0; i < slots.Length; ++i) slots[i] = new EquipmentInfo { addPassiveID = new short[7], addOptionValue = new short[7] };
		return new GameUnitInfo { uuid = Guid.NewGuid(), referenceIndex = 10010, unitExp = 650, unitRating = (RatingLevel)1, unitPromotion = (PromotionLevel)1, activeSkillLevel = new short[3], equipmentList = slots };
	}

	// another player on the same server, to be met in the arena or the league
	static GameServer.Account Rival(GameServer.Server server, Action<GameServer.Account> setup)
	{
		GameServer.Account rival = server.CreateAccount(Guid.NewGuid());
		rival.nickname = "rival";
		rival.units.Add(Unit());
		setup(rival);
		return rival;
	}

	// App.TempWaitServerGameStart as the team setting page runs it; true once the start was answered OK
	static bool StartBattle()
	{
		bool started = false, refused = false;
		App.Instance.StartCoroutine(App.Instance.TempWaitServerGameStart(() => started = true, () => refused = true));
		Harness.Pump(() => started || refused);
		return started;
	}

	// the battle's end as IngameBase.FinishAction reports it
	static IngameResult FinishBattle(bool isSuccess)
	{
		IngameResult result = new GameObject("Result").AddComponent<IngameResult>();
		result.StartGameResult(isSuccess);
		Harness.Settle();
		return result;
	}

	static void End()
	{
		Assert.Empty(EngineHost.Exceptions);
		PacketManager.Instance.DisConnect(true);
	}

	// J14: the map's stage records and perfect-clear marks come from the requests the lobby and the map send
	[Fact]
	public void StoryMapShowsTheReachedStagesAndPerfectClears()
	{
		using var server = LogIn(a =>
		{
			a.storyStages.Add(Story(1, 1, 3));
			a.storyStages.Add(Story(1, 2, 0));
			a.perfectClears.Add(new PerfectClearInfo { areaIndex = 1, stageLevel = BattleStageLevel.Easy, rewardLevel = 1 });
		});
		GameClient client = PacketManager.Instance.gameClient;
		client.RequestOwnStoryStageList();
		client.RequestPerfectClear();
		Harness.Settle();
		App app = App.Instance;
		Assert.True(app.IsExistStoryStage(1, 2));
		Assert.False(app.IsExistStoryStage(1, 3));
		Assert.False(app.IsExistStoryStage(1, 1, BattleStageLevel.Normal));
		Assert.Equal(3, app.GetStoryStageInfo(1, 1, BattleStageLevel.Easy).clearStarCount);
		Assert.Equal(1, app.GetMaxAreaIndex(BattleStageLevel.Easy));
		Assert.Equal(1, app.m_userData.GetPerfectClearInfo(1, BattleStageLevel.Easy).rewardLevel);
		End();
	}

	// J16: the start request answers TempWaitServerGameStart; the clear request's reply pays the rewards
	[Fact]
	public void StoryBattleStartsAndItsClearPaysTheRewards()
	{
		GameUnitInfo unit = Unit();
		using var server = LogIn(a => { a.units.Add(unit); a.storyStaminaCost = 6; a.stageGold = 100; a.stageExp = 30; a.stageUnitExp = 50; a.stageRewards.Add(Potion); });
		App app = App.Instance;
		PacketManager.Instance.gameClient.RequestOwnGameUnitList();
		Harness.Settle();
		app.m_currentTeamType = GameTeamType.Story1;
		app.m_gameTeamList[GameTeamType.Story1] = new GameTeamManager(GameTeamType.Story1, new List<KeyValuePair<Guid, bool>> { new KeyValuePair<Guid, bool>(unit.uuid, true) });
		SelectStory(1, 1);
		Assert.True(StartBattle());
		Assert.Equal(24, app.m_userData.Stamina);
		Assert.Equal(100, app.m_ingame_result_drop_money);

		IngameResult result = FinishBattle(true);
		Assert.Equal(100L, app.m_userData.Gold);
		Assert.Equal(2, app.GetItemData(301).ItemCount);
		Assert.Equal(30, result.m_clearInfoStory.getStageExp);
		Assert.Equal(30, app.m_userData.Exp);
		Assert.Equal(700, app.m_gameUnitList[unit.uuid.ToString()].Exp);
		Assert.Equal(1, app.GetStoryStageInfo(1, 1, BattleStageLevel.Easy).clearStarCount);
		Assert.True(app.IsExistStoryStage(1, 2));
		var shown = (List<ItemResultInfo>)typeof(IngameResultActions).GetField("m_rewardInfoItems", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(result.m_actions);
		Assert.Equal(301, Assert.Single(shown).itemId);
		Assert.Equal(100L, Account(server).gold);
		Assert.Null(Account(server).battle);
		End();
	}

	// a locked stage's start is refused: the page's cancel path runs and the account keeps its stamina
	[Fact]
	public void RefusedStartRunsTheCancelPathAndCostsNothing()
	{
		using var server = LogIn(a => a.storyStaminaCost = 6);
		SelectStory(1, 5);
		Assert.False(StartBattle());
		Assert.False(App.Instance.IsIngameMode());
		Assert.Equal(30, Account(server).stamina);
		Assert.Null(Account(server).battle);
		End();
	}

	// a clear with no battle started is refused, and the battle ends as lost
	[Fact]
	public void ClearWithoutStartEndsTheBattleLost()
	{
		using var server = LogIn(a => a.stageGold = 100);
		SelectStory(1, 1);
		IngameResult result = FinishBattle(true);
		Assert.False(result.IsCleared);
		Assert.Equal(LAST_BATTLE_RESULT_AT_LOBBY.LOSE, App.Instance.m_last_battle_result_at_lobby);
		Assert.Equal(0L, Account(server).gold);
		Assert.False(App.Instance.IsExistStoryStage(1, 2));
		// the defeat actions then look for the battle scene's units, which this test has not made
		Assert.All(EngineHost.Exceptions, e => Assert.Contains("IngameResultActions", e.StackTrace));
		PacketManager.Instance.DisConnect(true);
	}

	// J17: the stage page's clear ticket clears a cleared stage again and shows the tickets left
	[Fact]
	public void ClearTicketSweepsAClearedStage()
	{
		using var server = LogIn(a => { a.storyStages.Add(Story(1, 1, 3)); a.clearTicket = 5; a.storyStaminaCost = 6; a.stageGold = 100; a.stageRewards.Add(Potion); });
		App app = App.Instance;
		// what the log-in and the lobby's lists give
		app.m_userData.StaminaInfo = new StaminaInfo { stamina = 30, stamina_Limit = 30 };
		app.m_userData.m_vipData.ClearTicket = 5;
		app.m_userData.m_unitLimitCount = 50;
		app.m_userData.m_equipmentLimitCount = 100;
		SelectStory(1, 1);
		PageStoryStage page = new GameObject("StoryStage").AddComponent<PageStoryStage>();
		page.OnClickUseClearTicket();
		Harness.Settle();
		Assert.Equal("4", page.m_clearTicketCount.text);
		Assert.Equal(24, app.m_userData.Stamina);
		Assert.Equal(100L, app.m_userData.Gold);
		Assert.Equal(2, app.GetItemData(301).ItemCount);
		Assert.Equal(4, Account(server).clearTicket);
		End();
	}

	// J19: a unity stone battle takes three keys and its clear pays ruby
	[Fact]
	public void UnityStoneBattlePaysRuby()
	{
		using var server = LogIn(a => { a.staminaKey = 3; a.stageGold = 40; });
		App app = App.Instance;
		app.GameMode = GAME_MODE.UNITY_STONE;
		app.m_selected_area = 1;
		app.m_selected_stage = 2;
		app.m_selectedStageLevel = BattleStageLevel.Easy;
		Assert.True(StartBattle());
		Assert.Equal(0, app.m_userData.StaminaKey);
		FinishBattle(true);
		Assert.Equal(40, app.m_userData.Ruby);
		Assert.Equal(40, Account(server).ruby);
		Assert.Equal(1, Account(server).unityStages[0].play_count);
		End();
	}

	// J20: an infinite tower floor opens above the highest cleared one
	[Fact]
	public void InfiniteTowerClearOpensTheNextFloor()
	{
		using var server = LogIn(a => a.staminaKey = 6);
		App app = App.Instance;
		app.GameMode = GAME_MODE.INFINITE_TOWER;
		app.m_selected_area = (int)InfiniteTowerProperty.Dark;
		app.m_selected_stage = 2;
		Assert.False(StartBattle());
		app.m_selected_stage = 1;
		Assert.True(StartBattle());
		IngameResult result = FinishBattle(true);
		Assert.Equal(1, result.m_clearInfoInfiniteTower.clearFloor);
		Assert.Equal(1, Account(server).infiniteTowerFloors[(int)InfiniteTowerProperty.Dark]);
		Assert.Equal(3, Account(server).staminaKey);
		End();
	}

	// J21: a boss raid has no start or clear request; the result is kept for the lobby only
	[Fact]
	public void BossRaidStartsAndEndsWithoutTheServer()
	{
		using var server = LogIn();
		App.Instance.GameMode = GAME_MODE.BOSS_RAID;
		Assert.True(StartBattle());
		FinishBattle(true);
		Assert.Equal(LAST_BATTLE_RESULT_AT_LOBBY.WIN, App.Instance.m_last_battle_result_at_lobby);
		Assert.Null(Account(server).battle);
		End();
	}

	// J24: the arena page shows the own rank; fighting a better-ranked rival and winning takes its rank
	[Fact]
	public void ArenaWinTakesTheRivalsRank()
	{
		using var server = LogIn();
		GameServer.Account rival = Rival(server, r => r.arenaRank = 1);
		PageArena page = new GameObject("Arena").AddComponent<PageArena>();
		ItemArenaEnemy enemy = new GameObject("Enemy").AddComponent<ItemArenaEnemy>();
		page.m_arenaEnemy = new[] { enemy };
		page.m_arenaTeamUnit = new ItemTeamUnit[0];
		page.OnShow();
		Harness.Settle();
		Assert.Equal("2", page.m_ranking.text);

		enemy.OnClickFight();
		Harness.Settle();
		Assert.Equal(rival.uuid, App.Instance.m_arenaEnemyInfo.m_rankerInfo.loginID);
		Assert.Equal(GAME_MODE.ARENA, App.Instance.GameMode);

		Assert.True(StartBattle());
		IngameResult result = FinishBattle(true);
		Assert.Equal(1, result.m_clearInfoColosseum.currentRank);
		Assert.Equal(1, result.m_clearInfoColosseum.currentRankUp);
		Assert.Equal(2, rival.arenaRank);
		Assert.False(Assert.Single(rival.arenaRecords).isWin);
		End();
	}

	// J25: the league finds an opponent for gold (the requests PagePvp sends), and a won match moves ranking points and
	// logs it in the defender's history
	[Fact]
	public void LeagueMatchAgainstARandomOpponent()
	{
		using var server = LogIn(a => { a.league = LeagueType.Bronze; a.rankingPoint = 30; a.gold = 500; });
		GameServer.Account rival = Rival(server, r => { r.league = LeagueType.Bronze; r.rankingPoint = 40; });
		App app = App.Instance;
		GameClient client = PacketManager.Instance.gameClient;
		PagePvp page = new GameObject("Pvp").AddComponent<PagePvp>();
		client.RequestOwnRank();
		Harness.Settle();
		Assert.True(app.m_userData.m_isJoinedLeague);
		Assert.True(page.m_rankView.activeSelf);
		Assert.Equal("30", page.m_pvpScore.text);
		// the opponent shows on its own screen (PVPPlayerInfo)
		UnityEngine.Object.DestroyImmediate(page.gameObject);
		client.RequestRandomOpponent();
		Harness.Settle();
		Assert.Equal(300L, app.m_userData.Gold);
		Assert.Equal(rival.uuid, app.m_pvpEnemyInfo.m_rankerInfo.loginID);
		Assert.Single(app.m_pvpEnemyInfo.m_gameUnits);

		app.GameMode = GAME_MODE.PVP;
		Assert.True(StartBattle());
		Assert.Equal(0, app.m_userData.StaminaSword);
		FinishBattle(true);
		Assert.Equal(40, Account(server).rankingPoint);
		Assert.Equal(30, rival.rankingPoint);
		Assert.Equal(PvpResultType.Lose, Assert.Single(rival.pvpHistory).isWin);
		End();
	}

	// J26: towers deploy into the nine slots, move between them, and an undeployed one sells
	[Fact]
	public void DefenceTowersDeployMoveAndSell()
	{
		GameTowerInfo Tower() => new GameTowerInfo { uuid = Guid.NewGuid(), referenceIndex = 10010, unitRating = (RatingLevel)1, unitPromotion = (PromotionLevel)1, activeSkillLevel = new short[3] };
		GameTowerInfo kept = Tower(), sold = Tower();
		using var server = LogIn(a => { a.towers.Add(kept); a.towers.Add(sold); });
		GameClient client = PacketManager.Instance.gameClient;
		App app = App.Instance;
		client.RequestOwnGameTowerList();
		client.RequestOwnGameTeamTowerInfo();
		Harness.Settle();
		Assert.Equal(2, app.m_towerList.Count);
		Assert.Equal(30, app.m_userData.m_towerLimitCount);

		client.RequestDeployTowerUnit(kept.uuid.ToString(), 4);
		Harness.Settle();
		Assert.Same(app.m_towerList[kept.uuid.ToString()], app.m_equipedTowerList[4]);
		client.RequestChangeTowerUnitDeployment(4, 0);
		client.RequestGameTowerSell(sold.uuid.ToString());
		Harness.Settle();
		Assert.Null(app.m_equipedTowerList[4]);
		Assert.Equal(kept.uuid.ToString(), app.m_equipedTowerList[0].Inst);
		Assert.False(app.m_towerList.ContainsKey(sold.uuid.ToString()));
		Assert.Equal(100L, app.m_userData.Gold);
		Assert.Equal(kept.uuid, Account(server).towerSlots[0]);
		End();
	}
}
