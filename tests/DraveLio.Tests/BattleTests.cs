using System;
using System.Reflection;
using UnityEngine;
using Xunit;

// Battles: started from the team setting page, run by the battle scene under the frame
// loop, ended by IngameBase's rules and reported to the game-server stand-in.
[Collection("Engine")]
public class BattleTests
{
	// the stage table row 1-3: one monster far stronger than a unit of the first rating (one of the fifth beats it)
	const int StrongStage = 3;

	// in the lobby of a logged-in user, with the battle scenes and prefabs of the player
	static GameServer.Server LogIn(Action<GameServer.Account> setup)
	{
		GameServer.Server server = Harness.EnterLobby(setup);
		App.Instance.m_userData.StaminaInfo = server.FindAccount(App.Instance.m_userData.m_uuid).StaminaInfo();
		return server;
	}

	// a team of one auto-playing guardian of the tables
	static CardData Team(GameTeamType type, int soul = 4010)
	{
		App app = App.Instance;
		// A fresh Guid keys the card, so each call adds a new entry to m_gameUnitList instead of
		// replacing one.
		var card = new CardData(CardData.PLAYER_TYPE.CURRENT_PLAYER, Guid.NewGuid().ToString(), soul, 0, 1, 1);
		app.m_gameUnitList[card.UUID] = card;
		app.m_userData.m_unitLimitCount = 50;
		app.m_userData.m_equipmentLimitCount = 100;
		app.m_currentTeamType = type;
		var team = new GameTeamManager();
		team.SetUnit(card);
		// Stores the team under the same type that was just made current, replacing any team
		// already kept for that type.
		app.m_gameTeamList[type] = team;
		return card;
	}

	// the team setting page as the lobby shows it, the card's row selected and its Start button clicked
	static void ClickStart(CardData card)
	{
		App.Instance.m_isEnoughTeamPower = true;
		sgs_PanelManager.ShowScreen("TeamSetting", "TeamSetting", true, false, false, false, false);
		// Two frames let the page build its unit rows before they are searched; if no row holds
		// the card, Array.Find returns null and SelectItem throws.
		EngineHost.RunFrames(2);
		Array.Find(UnityEngine.Object.FindObjectsOfType<ItemUnitSetting>(), row => row.CardData.UUID == card.UUID).SelectItem();
		PageTeamSetting.Instance.OnClickStart();
	}

	// runs the battle until IngameBase ends it and the result is shown
	static IngameBase Fight(SCENE_STATE scene)
	{
		// Pump fails after 10 seconds of wall-clock time if the scene never loads.
		Harness.Pump(() => EngineHost.LoadedScene == scene.ToString());
		IngameBase battle = IngameBase.i;
		Assert.NotNull(battle);
		// The bound is 30 × 300 = 9,000 frames; the failure message joins every exception the
		// scripts threw, so a hang shows its cause.
		for (int frames = 0; !battle.IsFinishedGame; ++frames)
		{
			Assert.True(frames < 30 * 300, "the battle did not end: " + string.Join("\n", EngineHost.Exceptions));
			EngineHost.RunFrame();
		}
		// Settle returns only once the send queue is empty and no request awaits an answer, so the
		// server-side account already holds the battle's result when the asserts run.
		Harness.Settle();
		return battle;
	}

	// runs the result actions to their buttons, then clicks back to the lobby
	static void BackToLobby(Action click)
	{
		// Bounded at 30 × 60 = 1,800 frames before the result's buttons must be usable.
		for (int frames = 0; !IngameResult.i.m_actions.m_isFinishedActions; ++frames)
		{
			Assert.True(frames < 30 * 60, "the result did not show: " + string.Join("\n", EngineHost.Exceptions));
			EngineHost.RunFrame();
		}
		click();
		for (int frames = 0; EngineHost.LoadedScene != SCENE_STATE.Lobby.ToString(); ++frames)
		{
			Assert.True(frames < 300, "the lobby did not load");
			EngineHost.RunFrame();
		}
	}

	static void StoryStage(int stage)
	{
		App.Instance.GameMode = GAME_MODE.STORY_EP1;
		App.Instance.m_selected_area = 1;
		App.Instance.m_selected_stage = stage;
		App.Instance.m_selectedStageLevel = BattleStageLevel.Easy;
	}

	static void Opened(GameServer.Account account)
	{
		// Puts area 1, stage 3, Easy on the account before log-in, matching exactly what
		// StoryStage selects on the client.
		account.storyStages.Add(new StoryStageInfo { area_index = 1, stage_index = StrongStage, stageLevel = (short)BattleStageLevel.Easy });
	}

	[Fact]
	public void AStoryBattleAgainstAFarStrongerWaveIsLost()
	{
		using var server = LogIn(Opened);
		CardData card = Team(GameTeamType.Story1);
		StoryStage(StrongStage);
		// Read before the battle: a lost battle must leave the user's gold unchanged.
		long gold = App.Instance.m_userData.Gold;

		ClickStart(card);
		Fight(SCENE_STATE.Game_Adventure);

		Assert.All(UnitManager.i.GetListFromTag("Guardian", true), unit => Assert.Equal(0f, unit.HP));
		Assert.False(IngameResult.i.IsCleared);
		Assert.Equal(LAST_BATTLE_RESULT_AT_LOBBY.LOSE, App.Instance.m_last_battle_result_at_lobby);
		Assert.Equal(gold, App.Instance.m_userData.Gold);
		BackToLobby(IngameResult.i.OnClickFailedToLobby);
		Harness.End();
	}

	// the battle's stop panel pauses it and continues; its give-up ends the battle lost
	[Fact]
	public void AStoryBattleGivenUpOnItsStopPanelIsLost()
	{
		using var server = LogIn(Opened);
		CardData card = Team(GameTeamType.Story1);
		StoryStage(StrongStage);
		ClickStart(card);
		// Also waits for IngameUIMain, because ToggleStopPanel is called on its instance right
		// after.
		Harness.Pump(() => EngineHost.LoadedScene == SCENE_STATE.Game_Adventure.ToString() && IngameUIMain.Instance != null);
		IngameUIStop stop = IngameUISub.Instance.m_panelStop_obj.GetComponent<IngameUIStop>();
		IngameUIMain.Instance.ToggleStopPanel();
		Assert.True(stop.gameObject.activeInHierarchy);
		Assert.Equal(0f, Time.timeScale);
		stop.OnContinueBtnClick();
		Assert.False(stop.gameObject.activeInHierarchy);
		// Continue closed the panel, so it is opened a second time before giving up.
		IngameUIMain.Instance.ToggleStopPanel();
		stop.OnGiveUpBtnClick();

		Fight(SCENE_STATE.Game_Adventure);
		Assert.False(IngameResult.i.IsCleared);
		Assert.False(IngameUISub.Instance.IsShowing);
		Assert.Null(server.FindAccount(App.Instance.m_userData.m_uuid).battle);
		BackToLobby(IngameResult.i.OnClickFailedToLobby);
		Harness.End();
	}

	[Fact]
	public void AnArenaBattleNeitherSideCanWinIsLostWhenThePvpTimerRunsOut()
	{
		Guid rival = Guid.NewGuid();
		using var server = LogIn(account => account.arenaOpponent = rival);
		server.CreateAccount(rival).nickname = "rival";
		CardData card = Team(GameTeamType.Arena_Offensive);
		// the rival's wall: no attack, a defence the guardian barely scratches (soul 6010)
		App.Instance.m_arenaEnemyInfo = Opponent(rival, 6010);
		App.Instance.GameMode = GAME_MODE.ARENA;

		ClickStart(card);
		IngameBase battle = Fight(SCENE_STATE.Game_PVP);

		// A total wave time at least the PvP time from DB_system_game shows the timer ended the
		// battle; the next line shows no unit died.
		Assert.True(battle.m_total_wave_time >= DB.GetFloat(DF.TABLE.DB_system_game, DF.DB_system_game.f_time_pvp, 1));
		Assert.All(UnitManager.i.GetListAllInOne(), unit => Assert.True(unit.HP > 0));
		Assert.False(IngameResult.i.IsCleared);
		Assert.Equal(LAST_BATTLE_RESULT_AT_LOBBY.LOSE, App.Instance.m_last_battle_result_at_lobby);
		// Exactly one arena record is written for the lost match.
		Assert.Single(server.FindAccount(App.Instance.m_userData.m_uuid).arenaRecords);
		Harness.End();
	}

	// a guardian of the team and the opponent's unit facing it in a friendly battle's field, their AI stopped
	static Unit[] Duel(int attackerSoul, int targetSoul)
	{
		Harness.Boot();
		UnityPlayer.Scenes.Register();
		UnityPlayer.Prefabs.Register();
		new GameObject("PrivateDBManager").AddComponent<PrivateDBManager>();
		Team(GameTeamType.Arena_Offensive, attackerSoul);
		App.Instance.m_arenaEnemyInfo = Opponent(Guid.NewGuid(), targetSoul);
		App.Instance.GameMode = GAME_MODE.FRIEND_BATTLE;
		EngineHost.LoadScene(SCENE_STATE.Game_PVP.ToString());
		// Two frames let the scene spawn both sides before the first guardian and first monster
		// are taken.
		EngineHost.RunFrames(2);
		Unit attacker = UnitManager.i.GetListFromTag("Guardian")[0], target = UnitManager.i.GetListFromTag("Monster")[0];
		// With both state managers inactive, only the test's direct calls act on the two units.
		attacker.m_state_manager.ACTIVE = target.m_state_manager.ACTIVE = false;
		return new[] { attacker, target };
	}

	static OpponentData Opponent(Guid rival, int soul)
	{
		// Three active-skill levels and six empty equipment slots, with rating and promotion cast
		// from 1.
		var unit = new GameUnitInfo { uuid = Guid.NewGuid(), referenceIndex = soul, unitRating = (RatingLevel)1, unitPromotion = (PromotionLevel)1, activeSkillLevel = new short[3], equipmentList = new EquipmentInfo[6] };
		// The leader UUID points at the opponent's only unit.
		return new OpponentData(new OpponentInfo { rankerInfo = new RankerInfo { loginID = rival, nickName = "rival" }, leaderUnitUUID = unit.uuid, gameUnitInfoList = new System.Collections.Generic.List<GameUnitInfo> { unit } });
	}

	[Fact]
	public void ABasicAttackIsTheAttackPowerTimesOnePointSixToOnePointNineCutByThePhysicalDefence()
	{
		Unit[] duel = Duel(4010, 4010);
		bool critical = false;
		for (int n = 0; n < 20; ++n)
		{
			// Called 20 times because the 1.6 to 1.9 factor varies; 1000 × 1.6 × 0.6 = 960 and
			// 1000 × 1.9 × 0.6 = 1140. A critical at 150% would start at 1,440, outside that
			// range.
			float damage = duel[1].UnitDamageCalculatorComp.CalcBasicAttack(1000f, SOUL_DAMAGE_TYPE.PHYSICAL, SKILL_COST_TYPE.NONE, duel[0], ref critical);
			// 300 / (300 + 200 physical defence)
			Assert.InRange(damage, 1000f * 1.6f * 0.6f - 0.01f, 1000f * 1.9f * 0.6f + 0.01f);
		}
		Assert.False(critical);
		Assert.Empty(EngineHost.Exceptions);
	}

	[Fact]
	public void AMagicalSkillAttackIsCutByTheMagicalDefence()
	{
		Unit[] duel = Duel(4010, 4010);
		ActiveSkillObject skill = duel[0].m_skill_mgr.Get(1);
		bool critical = false;
		for (int n = 0; n < 20; ++n)
		{
			// With magical defence the bounds become 1000 × 1.6 × 0.75 = 1200 and 1000 × 1.9 ×
			// 0.75 = 1425.
			float damage = duel[1].UnitDamageCalculatorComp.CalcSkillAttack(1000f, SOUL_DAMAGE_TYPE.MAGICAL, skill.COST_TYPE, duel[0], skill, ref critical, 0f);
			// 300 / (300 + 100 magical defence)
			Assert.InRange(damage, 1000f * 1.6f * 0.75f - 0.01f, 1000f * 1.9f * 0.75f + 0.01f);
		}
		Assert.False(critical);
		Assert.Empty(EngineHost.Exceptions);
	}

	[Fact]
	public void AHealIsScaledByTheTargetsRecoverRate()
	{
		// Soul 5010 heals soul 4010: 500 × 1.2 = 600, compared to three decimal places.
		Unit[] duel = Duel(5010, 4010);
		float heal = 500f;
		bool critical = false;
		// the caster is no supporter: the target's recover (120%) alone scales it
		duel[1].UnitDamageCalculatorComp.CalcHeal(ref heal, duel[0], HEAL_TYPE.SKILL, ref critical);
		Assert.Equal(600f, heal, 3);
		Assert.False(critical);
		Assert.Empty(EngineHost.Exceptions);
	}

	[Fact]
	public void ASureCriticalMultipliesTheHitByTheCriticalDamage()
	{
		// A single call is enough here: soul 7010's hit must come out critical, within 1000 × 1.5
		// × 1.6 × 0.6 = 1440 and 1000 × 1.5 × 1.9 × 0.6 = 1710.
		Unit[] duel = Duel(7010, 4010);
		bool critical = false;
		float damage = duel[1].UnitDamageCalculatorComp.CalcBasicAttack(1000f, SOUL_DAMAGE_TYPE.PHYSICAL, SKILL_COST_TYPE.NONE, duel[0], ref critical);
		Assert.True(critical);
		// critical damage 150%, then 1.6..1.9 and 300 / (300 + 200)
		Assert.InRange(damage, 1500f * 1.6f * 0.6f - 0.01f, 1500f * 1.9f * 0.6f + 0.01f);
		Assert.Empty(EngineHost.Exceptions);
	}

	[Fact]
	public void TheBattleTestRoomPlaysTheUnitsEnteredAndStopsBackToItsLauncher()
	{
		Harness.Boot();
		UnityPlayer.Scenes.Register();
		UnityPlayer.Prefabs.Register();
		new GameObject("PrivateDBManager").AddComponent<PrivateDBManager>();
		EngineHost.LoadScene("_Launcher_BattleTest");
		// The launcher scene moves on to Game_BattleTest by itself; the test only waits for it.
		Harness.Pump(() => EngineHost.LoadedScene == "Game_BattleTest");
		EngineHost.RunFrames(2);
		GameBattleTest room = UnityEngine.Object.FindObjectOfType<GameBattleTest>();
		room.m_lbl_unit_id[0].text = "4010";
		// Entries 0 and 4 of the unit id labels become the single guardian and single monster
		// checked below.
		room.m_lbl_unit_id[4].text = "5010";

		room.TogglePlay();
		// 300 frames of fighting before the room's state is checked.
		EngineHost.RunFrames(30 * 10);

		// immortal by default: both fight on
		Assert.Equal(GAME_STATE.BATTLE_FIELD, room.STATE);
		Assert.Single(UnitManager.i.GetListFromTag("Guardian"));
		Assert.Single(UnitManager.i.GetListFromTag("Monster"));
		Assert.Equal(9999999f, UnitManager.i.GetListFromTag("Guardian")[0].HP_MAX);
		// The training mode records the unit entered in label 0 as its first sequence entry.
		Assert.Equal(4010, PrivateDBManager.Instance.m_training_mode.m_seqs[0]);

		// A second TogglePlay stops the room, which loads its launcher again.
		room.TogglePlay();
		Harness.Pump(() => EngineHost.LoadedScene == "_Launcher_BattleTest");
		Assert.Empty(EngineHost.Exceptions);
	}
}
