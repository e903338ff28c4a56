using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// Stages run from the lobby against the game-server stand-in.
[Collection("Engine")]
public class StagesTests
{
	// a named user with one guardian, past the main quests, in the lobby the player loads after a log-in
	internal static GameServer.Server EnterLobby(Action<GameServer.Account> setup = null)
	{
		return Harness.EnterLobby(a =>
		{
			a.nickname = "tester";
			a.units.Add(Unit(4010));
			a.lastMainQuest = 1002;
			if (setup != null) setup(a);
		});
	}

	internal static GameServer.Account Account(GameServer.Server server)
	{
		return server.FindAccount(App.Instance.m_userData.m_uuid);
	}

	// frames until the requests a click sent are answered and the screens they open have shown
	internal static void Frames()
	{
		EngineHost.RunFrames(3);
		Harness.Settle();
		EngineHost.RunFrames(3);
	}

	internal static T Shown<T>() where T : Component
	{
		return UnityEngine.Object.FindObjectsOfType<T>().Single(page => page.gameObject.activeInHierarchy);
	}

	internal static ItemStoryStage StageButton(int stage)
	{
		return UnityEngine.Object.FindObjectsOfType<ItemStoryStage>().Single(button => button.StageID == stage);
	}

	internal static StoryStageInfo Story(short area, short stage, int stars)
	{
		return new StoryStageInfo { area_index = area, stage_index = stage, stageLevel = (short)BattleStageLevel.Normal, clearStarCount = stars };
	}

	// the team setting page's first unit of the list joins the team, then its Start button
	internal static void StartWithFirstUnit()
	{
		UnityEngine.Object.FindObjectsOfType<ItemUnitSetting>()[0].SelectItem();
		PageTeamSetting.Instance.OnClickStart();
		Frames();
	}

	// the won battle's result shows the team's unit (the first) at the exp the game server keeps, up by the row's unit exp
	internal static void ShowsUnitExp(GameServer.Server server, int unitExp)
	{
		IngameUILevelUpObject shown = UnityEngine.Object.FindObjectsOfType<IngameUILevelUpObject>().Single();
		Assert.Equal(Account(server).units[0].unitExp, shown.m_unit.m_cd.Exp);
		Assert.Equal("(EXP +" + unitExp + ")", shown.m_lbl_exp_now.text);
	}

	// runs the battle by frames until it ends and its result shows its buttons
	internal static IngameResult Fight(SCENE_STATE scene = SCENE_STATE.Game_Adventure)
	{
		Harness.Pump(() => EngineHost.LoadedScene == scene.ToString());
		IngameBase battle = IngameBase.i;
		for (int frames = 0; !battle.IsFinishedGame; ++frames)
		{
			Assert.True(frames < 30 * 300, "the battle did not end: " + string.Join("\n", EngineHost.Exceptions));
			EngineHost.RunFrame();
		}
		Harness.Settle();
		for (int frames = 0; !IngameResult.i.m_actions.m_isFinishedActions; ++frames)
		{
			Assert.True(frames < 30 * 60, "the result did not show: " + string.Join("\n", EngineHost.Exceptions));
			EngineHost.RunFrame();
		}
		return IngameResult.i;
	}

	// a result button that goes back to the lobby, and the frames until the screen it reserves shows
	internal static void BackToLobby(Action click)
	{
		click();
		Harness.Pump(() => EngineHost.LoadedScene == SCENE_STATE.Lobby.ToString());
		Frames();
	}

	// a unit as the game server sends it (fixed-size skill and equipment arrays)
	internal static GameUnitInfo Unit(int soul = 10010)
	{
		var slots = new EquipmentInfo[6];
		for (int i = 0; i < slots.Length; ++i) slots[i] = new EquipmentInfo { addPassiveID = new short[7], addOptionValue = new short[7] };
		return new GameUnitInfo { uuid = Guid.NewGuid(), referenceIndex = soul, unitExp = 650, unitRating = (RatingLevel)1, unitPromotion = (PromotionLevel)1, activeSkillLevel = new short[3], equipmentList = slots };
	}

	// the map's first stage, its page (the stage rows' rewards and stamina), the team, a battle won by frames;
	// the clear pays the stage rows, opens the next stage on the map the result goes back to and counts toward the Adventure
	// achievement
	[Fact]
	public void AStoryStageWonFromTheMapPaysItsRowsAndOpensTheNext()
	{
		using var server = EnterLobby();
		GameServer.Account account = Account(server);
		Lobby.Instance.OnClickStory();
		Frames();
		Assert.True(StageButton(1).IsEnable);
		Assert.False(StageButton(2).IsEnable);
		StageButton(1).SelectStoryStage();
		Frames();
		PageStoryStage stage = Shown<PageStoryStage>();
		Assert.Equal("6", stage.m_requireStamina.text);
		Assert.Equal(301, stage.m_rewardList[0].ItemInfoID);

		stage.StartClick();
		Frames();
		StartWithFirstUnit();
		IngameResult result = Fight();

		Assert.True(result.IsCleared);
		// stage 1-1's row: 6 stamina and exp, 100 gold and up to 10 more, 30 exp to each unit, its first-clear item 101 and
		// its result list's item 301
		Assert.Equal(24, account.stamina);
		Assert.InRange(account.gold, 100, 110);
		Assert.Equal(account.gold, App.Instance.m_userData.Gold);
		Assert.Equal(6, App.Instance.m_userData.Exp);
		Assert.Equal(1, App.Instance.GetItemData(101).ItemCount);
		Assert.Equal(1, App.Instance.GetItemData(301).ItemCount);
		Assert.Equal(680, account.units[0].unitExp);
		ShowsUnitExp(server, 30);
		Assert.Equal(3, result.m_clearInfoStory.currentClearStarCount);
		BackToLobby(result.OnClickClearGameToStageSelect);
		Assert.True(StageButton(2).IsEnable);
		Assert.Equal(3, StageButton(1).StarCount);
		// on the Normal map the stage cleared on Easy is open, the next one (open on Easy) is not
		Shown<PageMapStory>().OnClickDifficultyChallenge();
		Assert.True(StageButton(1).IsEnable);
		Assert.False(StageButton(2).IsEnable);
		// the clear counts toward the Adventure achievement (DB_achievement_mission row 5), as its page shows
		Lobby.Instance.OnClickAchievement();
		Frames();
		PageAchievement.Instance.OnClickAchievementTab();
		Frames();
		ItemAchievement adventure = Shown<PageAchievement>().m_ListView.m_ItemListScroll.GetComponentsInChildren<ItemAchievement>(true)[0];
		Assert.Equal(("Adventure 1", "1", "10"), (adventure.m_missionName.text, adventure.m_missionAccumlateValue.text, adventure.m_missionMaxValue.text));
		Harness.End();
	}

	// a locked stage opens no page, an empty team and too little stamina start nothing
	[Fact]
	public void AStoryStageIsNotStartedLockedWithNoTeamOrWithoutStamina()
	{
		using var server = EnterLobby(a => a.stamina = 5);
		Lobby.Instance.OnClickStory();
		Frames();
		StageButton(2).SelectStoryStage();
		Frames();
		Assert.False(sgs_PanelManager.IsShowedPanel("StoryStage", "StoryStage"));
		StageButton(1).SelectStoryStage();
		Frames();
		Shown<PageStoryStage>().StartClick();
		Frames();
		PageTeamSetting.Instance.OnClickStart();
		Frames();
		StartWithFirstUnit();
		Assert.True(Util.GetPanelComponent<PageReport>("Report2").gameObject.activeInHierarchy);
		Assert.Equal(SCENE_STATE.Lobby.ToString(), EngineHost.LoadedScene);
		Assert.Equal(5, Account(server).stamina);
		Assert.Null(Account(server).battle);
		Harness.End();
	}

	// the stage page's clear ticket clears a cleared stage again from its rows and shows the results; ten at once needs VIP
	[Fact]
	public void AClearTicketSweepsAClearedStage()
	{
		using var server = EnterLobby(a => { a.storyStages[0] = Story(1, 1, 3); a.clearTicket = 2; });
		GameServer.Account account = Account(server);
		Lobby.Instance.OnClickStory();
		Frames();
		StageButton(1).SelectStoryStage();
		Frames();
		PageStoryStage stage = Shown<PageStoryStage>();
		stage.OnClickUseClearTicket();
		Frames();
		Assert.True(sgs_PanelManager.IsShowedPanel("StoryStageClearTicket", "StoryStageClearTicket"));
		Assert.Equal("1", stage.m_clearTicketCount.text);
		Assert.Equal(1, account.clearTicket);
		Assert.Equal(24, account.stamina);
		Assert.InRange(account.gold, 100, 110);
		Assert.Equal(account.gold, App.Instance.m_userData.Gold);
		Assert.Equal(1, App.Instance.GetItemData(301).ItemCount);

		stage.m_isAlreadyRequestClearTicket = false;
		stage.OnClickUseClearTicketMax();
		Frames();
		Assert.Equal(1, account.clearTicket);
		Harness.End();
	}

	// a user of the level DB_exp opens the special stages at (week 9, explorer 10, unity stone 11)
	static void SpecialStagesOpen(GameServer.Account account)
	{
		account.exp = 50 * 11 * 12;
	}

	// the week's first stage on the easy level, from its map, difficulty and stage pages, costs its keys and pays its
	// row in gold; its clear opens the normal level
	[Fact]
	public void AWeekStageWonPaysItsRowAndTheKeysItTook()
	{
		using var server = EnterLobby(a => { SpecialStagesOpen(a); a.staminaKey = 3; });
		GameServer.Account account = Account(server);
		Lobby.Instance.OnClickSpecialWeek();
		Frames();
		UnityEngine.Object.FindObjectsOfType<ItemWeekStage>()[0].OnClickStage();
		Frames();
		StartEasySpecialStage();
		StartWithFirstUnit();
		IngameResult result = Fight();
		Assert.True(result.IsCleared);
		ShowsUnitExp(server, 20);
		Assert.Equal(1, App.Instance.GetItemData(102).ItemCount);
		Assert.Equal(120L, account.gold);
		Assert.Equal(120L, App.Instance.m_userData.Gold);
		Assert.Equal(0, account.staminaKey);
		Assert.Equal(BattleStageLevel.Normal, account.weekLevel);
		BackToLobby(result.OnClickClearGameToStageSelect);
		Assert.True(sgs_PanelManager.IsShowedPanel("Special_Week", "Special_Week"));
		Harness.End();
	}

	// the easy level of the week or unity stone stage picked, and its stage page's start
	static void StartEasySpecialStage()
	{
		UnityEngine.Object.FindObjectsOfType<ItemSpeicalDifficulty>()[0].OnClickStart();
		Frames();
		Shown<PageSpeicalStage>().OnClickStart();
		Frames();
	}

	// the unity stone's first stage on the easy level, as its map, difficulty and stage pages start it
	static void StartUnityStone()
	{
		// the doors open (an iTween of a second) before a stage can be picked
		EngineHost.RunFrames(40);
		UnityEngine.Object.FindObjectsOfType<ItemUnityStage>()[0].OnClickStage();
		Frames();
		StartEasySpecialStage();
	}

	// a unity stone stage pays its row in ruby; with its keys spent the stage page then starts nothing
	[Fact]
	public void AUnityStoneStageWonPaysRubyAndTheNextWantsKeys()
	{
		using var server = EnterLobby(a => { SpecialStagesOpen(a); a.staminaKey = 3; });
		Lobby.Instance.OnClickSpecialUnityStone();
		Frames();
		StartUnityStone();
		StartWithFirstUnit();
		IngameResult result = Fight();
		Assert.True(result.IsCleared);
		ShowsUnitExp(server, 20);
		Assert.Equal(1, App.Instance.GetItemData(102).ItemCount);
		Assert.Equal(20, Account(server).ruby);
		Assert.Equal(20, App.Instance.m_userData.Ruby);
		BackToLobby(result.OnClickClearGameToStageSelect);
		StartUnityStone();
		Assert.False(sgs_PanelManager.IsShowedPanel("TeamSetting", "TeamSetting"));
		Assert.True(Util.GetPanelComponent<PageReport>("Report2").gameObject.activeInHierarchy);
		Harness.End();
	}

	// the explorer's first stage, from its map and the stage page, costs its keys, pays arcane stones and opens the
	// second stage; the hard level stays locked
	[Fact]
	public void AnExplorerStageWonOpensTheNextAndPaysArcaneStones()
	{
		using var server = EnterLobby(a => { SpecialStagesOpen(a); a.staminaKey = 10; });
		Lobby.Instance.OnClickSpecialExplorer();
		Frames();
		PageMapSpecialExplorer map = Shown<PageMapSpecialExplorer>();
		Assert.False(map.m_explorerStageList[1].gameObject.activeSelf);
		map.OnClickDifficultyLegend();
		Assert.Equal(BattleStageLevel.Easy, App.Instance.m_selectedStageLevel);
		map.m_explorerStageList[0].OnClickStage();
		Frames();
		Shown<PageStoryStage>().StartClick();
		Frames();
		StartWithFirstUnit();
		IngameResult result = Fight();
		Assert.True(result.IsCleared);
		ShowsUnitExp(server, 20);
		Assert.Equal(1, App.Instance.GetItemData(103).ItemCount);
		Assert.Equal(5, Account(server).staminaKey);
		Assert.Equal(10, Account(server).multiPiece);
		Assert.Equal(10, App.Instance.m_userData.ArcaneStone);
		BackToLobby(result.OnClickClearGameToStageSelect);
		Assert.True(Shown<PageMapSpecialExplorer>().m_explorerStageList[1].gameObject.activeSelf);
		Harness.End();
	}

	static ItemInfiniteTowerFloor Floor(int floor)
	{
		return UnityEngine.Object.FindObjectsOfType<ItemInfiniteTowerFloor>().Single(item => item.Floor == floor);
	}

	// the light tower's first floor, picked on the tower and started for its keys, pays its row once won; the next
	// floor opens, and its entrance limit keeps the light unit out
	[Fact]
	public void AnInfiniteTowerFloorWonOpensTheNextWhoseLimitKeepsTheTeamOut()
	{
		using var server = EnterLobby(a => { a.exp = 50 * 15 * 14; a.staminaKey = 6; });
		GameServer.Account account = Account(server);
		Lobby.Instance.OnClickInfiniteTower();
		Frames();
		Floor(2).OnClickFloor();
		Floor(1).OnClickFloor();
		Shown<PageInfiniteTower>().OnClickStart();
		Frames();
		StartWithFirstUnit();
		IngameResult result = Fight();
		Assert.True(result.IsCleared);
		ShowsUnitExp(server, 20);
		Assert.Equal(1, App.Instance.GetItemData(103).ItemCount);
		Assert.Equal(1, result.m_clearInfoInfiniteTower.clearFloor);
		Assert.Equal(1, account.infiniteTowerFloors[(int)InfiniteTowerProperty.Light]);
		Assert.Equal(3, account.staminaKey);
		Assert.Equal(500L, App.Instance.m_userData.Gold);
		BackToLobby(result.OnClickClearGameToStageSelect);

		Floor(2).OnClickFloor();
		Shown<PageInfiniteTower>().OnClickStart();
		Frames();
		StartWithFirstUnit();
		Assert.Equal(SCENE_STATE.Lobby.ToString(), EngineHost.LoadedScene);
		Assert.Null(account.battle);
		Assert.Equal(3, account.staminaKey);
		Harness.End();
	}

	// the shown talk's lines clicked through to its end
	internal static void TalkThrough()
	{
		PageDialogue talk = Shown<PageDialogue>();
		for (int line = 0; talk.gameObject.activeInHierarchy; ++line)
		{
			Assert.True(line < 10, "the talk did not end");
			talk.OnClickNextDialogue();
			Frames();
		}
	}

	// a new user's first main quest: its stage's start opens its accept talk, the talk accepts it and leads to the
	// team; the won battle on the quest's stage row clears it, and the story map it goes back to pays its DB_quest reward
	// on the clear page
	[Fact]
	public void TheFirstMainQuestIsAcceptedOnItsStageAndPaidOnceItsBattleIsWon()
	{
		using var server = EnterLobby(a => a.lastMainQuest = 0);
		GameServer.Account account = Account(server);
		Assert.Equal(1001, App.Instance.m_mainQuestData.QuestIndex);
		Lobby.Instance.OnClickStory();
		Frames();
		StageButton(1).SelectStoryStage();
		Frames();
		Shown<PageStoryStage>().StartClick();
		Frames();
		TalkThrough();
		Assert.True(account.mainQuest.isAccept);
		StartWithFirstUnit();
		IngameResult result = Fight();
		Assert.True(result.IsCleared);
		Assert.True(account.mainQuest.isCleared);
		BackToLobby(result.OnClickClearGameToStageSelect);

		Assert.True(sgs_PanelManager.IsShowedPanel("MainQuestClear", "MainQuestClear"));
		Assert.Equal(1002, account.mainQuest.questIndex);
		Assert.Equal(1002, App.Instance.m_mainQuestData.QuestIndex);
		Assert.Equal(2, App.Instance.m_equipmentList.Count);
		Harness.End();
	}

	// the hero page's main quest board after 1001 is cleared lists area 1's main quests in quest order: 1001 with its
	// replay, 1002 (the current) with its start, 1003 locked with its condition, no hero quest; its area buttons browse
	// areas 1-10; the board's start goes through the quest's stage page, its talk and the team to its battle
	[Fact]
	public void TheMainQuestBoardListsTheAreasQuestsAndStartsTheCurrentOne()
	{
		using var server = EnterLobby(a =>
		{
			a.lastMainQuest = 1001;
			a.mainQuest = new MainQuestInfo { questIndex = 1002 };
			a.storyStages[0] = Story(1, 1, 3);
			a.storyStages.Add(new StoryStageInfo { area_index = 1, stage_index = 2 });
		});
		Lobby.Instance.OnClickHero();
		Frames();
		PageHero.Instance.OnClickMainQuestView();
		Frames();
		// next and prev browse areas 1-10, each with its name, and area 1 lists its quests again
		MainQuestView board = PageHero.Instance.m_mainQuestView;
		for (int area = 2; area <= 10; area++) board.OnClickNextArea();
		Assert.Equal((10, "area_name_10"), (board.CurrentAreaID, board.m_areaName.text));
		for (int area = 9; area >= 1; area--) board.OnClickPrevArea();
		ItemQuestBoard[] rows = UnityEngine.Object.FindObjectsOfType<ItemQuestBoard>().Where(row => row.gameObject.activeInHierarchy).OrderBy(row => row.name).ToArray();
		// 1001-1004 only: area 1's list ends before the hero quests 2001 and 2002
		Assert.Equal(4, rows.Length);
		Assert.Equal("quest_title_1004", rows[3].m_title.text);
		Assert.Equal("quest_title_1001", rows[0].m_clearedTitle.text);
		Assert.True(rows[0].m_replayButton.gameObject.activeSelf);
		Assert.False(rows[0].m_startButton.gameObject.activeSelf);
		Assert.Equal("quest_title_1002", rows[1].m_title.text);
		Assert.True(rows[1].m_startButton.gameObject.activeSelf);
		Assert.False(rows[1].m_replayButton.gameObject.activeSelf);
		Assert.Equal("quest_title_1003", rows[2].m_title.text);
		Assert.False(rows[2].m_startButton.gameObject.activeSelf);
		Assert.Equal(string.Format(LocalizationManager.Instance.GetString("UI_adventure_mainquest_notice_01"), "1-2"), rows[2].m_startConditionInfo.text);

		rows[1].OnClickStartQuest();
		Frames();
		Assert.Equal((1, 2, BattleStageLevel.Easy), (App.Instance.m_selected_area, App.Instance.m_selected_stage, App.Instance.m_selectedStageLevel));
		Shown<PageStoryStage>().StartClick();
		Frames();
		TalkThrough();
		Assert.True(Account(server).mainQuest.isAccept);
		StartWithFirstUnit();
		Assert.NotNull(Account(server).battle);
		Harness.Pump(() => EngineHost.LoadedScene == SCENE_STATE.Game_Adventure.ToString());
		Harness.End();
	}

	// the last main quest's reward leads from its clear page to the ending, whose skip goes back to the lobby
	[Fact]
	public void TheLastMainQuestsRewardLeadsToTheEnding()
	{
		using var server = EnterLobby(a =>
		{
			a.lastMainQuest = 1003;
			a.mainQuest = new MainQuestInfo { questIndex = 1004, isAccept = true, isCleared = true, conditionValue1 = 1 };
		});
		Lobby.Instance.OnClickStory();
		Frames();
		// the map's auto screens ask for the cleared quest's reward a few frames on
		Frames();
		PageMainQuestClear clear = Shown<PageMainQuestClear>();
		Assert.Equal(1, App.Instance.GetItemData(503).ItemCount);
		Assert.Equal(0, Account(server).mainQuest.questIndex);
		clear.OnClickConfirm();
		Harness.Pump(() => EngineHost.LoadedScene == SCENE_STATE.CutScene_Ending.ToString());
		UnityEngine.Object.FindObjectOfType<CutSceneEnding>().OnClickSkip();
		Harness.Pump(() => EngineHost.LoadedScene == SCENE_STATE.Lobby.ToString());
		Harness.End();
	}

	// the equipped hero's quest from the lobby (6440's from the hero page's board): its start talk and page accept it and
	// lead to the team (the hero must lead it); the won hero story completes the quest, whose page then pays its reward
	[Theory, InlineData(4010, 2001, false), InlineData(6440, 2002, true)]
	public void TheHeroQuestIsAcceptedFoughtAndPaid(int hero, int quest, bool fromBoard)
	{
		using var server = EnterLobby(a =>
		{
			a.units[0] = Unit(hero);
			a.heroes.Add(new HeroInfo { heroRepIndex = hero, slotStatusList = new List<bool>() });
			a.currentHero = hero;
		});
		GameServer.Account account = Account(server);
		Assert.Equal(quest, App.Instance.m_heroQuestData.QuestIndex);
		if (fromBoard)
		{
			// the hero page's board: the equipped hero's chain, its one row the current quest with its start button
			Lobby.Instance.OnClickHero();
			Frames();
			PageHero.Instance.OnClickHeroQuestView();
			Frames();
			ItemQuestBoard row = UnityEngine.Object.FindObjectsOfType<ItemQuestBoard>().Single();
			Assert.True(row.m_startButton.gameObject.activeSelf);
			row.OnClickStartQuest();
		}
		else
			Lobby.Instance.OnClickHeroQuest();
		Frames();
		TalkThrough();
		Shown<PageSoulQuest>().OnClickAcceptQuest();
		Frames();
		Assert.True(account.heroQuest.isAccept);
		PageTeamSetting.Instance.OnClickTeamUnit(App.Instance.GetMainUnit());
		Assert.Equal(1, PageTeamSetting.Instance.TeamUnits.GetDeployedUnitCount());
		PageTeamSetting.Instance.OnClickStart();
		Frames();
		IngameResult result = Fight();
		Assert.True(result.IsCleared);
		Assert.True(account.heroQuest.isCleared);
		// its DB_stage_hero_result row: 5 stamina and exp, 20 exp to the hero, its result list's item 301 (which the client
		// learns at its next log-in)
		Assert.Equal(670, account.units[0].unitExp);
		Assert.Equal(670, App.Instance.GetMainUnit().Exp);
		Assert.Equal(5, App.Instance.m_userData.Exp);
		BackToLobby(result.OnClickClearGameToStageSelect);

		Shown<PageSoulQuest>().OnClickReceiveReward();
		Frames();
		Util.GetPanelComponent<PageReport>("Report2").OnOK();
		Frames();
		Assert.Equal(1, App.Instance.GetItemData(301).ItemCount);
		Assert.Equal(2, account.items.Single(item => item.referenceIndex == 301).itemCount);
		Assert.Equal(quest, account.lastHeroQuest[hero]);
		// and its soul-list hero, whose first talk shows (6440's own quest pays no second 6440, and its page finishes)
		if (hero != 6440) TalkThrough();
		Assert.NotNull(App.Instance.GetHeroInfo(6440));
		Assert.Single(account.units, u => u.referenceIndex == 6440);
		Assert.True(sgs_PanelManager.Instance.IsActivedLobbyMainScreen());
		Harness.End();
	}
}
