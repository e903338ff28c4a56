using System;
using System.Linq;
using UnityEngine;
using Xunit;

// The training ground: the hall of heroes starts a step, the scene plays its scripted fight with the player's
// clicks, reports the step to the game-server stand-in and goes back to the lobby.
[Collection("Engine")]
public class TrainingTests
{
	// one frame of the player: reads each line of a battle talk, presses the lit skill button the script points at (and
	// step 3's property guide, whose explanation a tap closes)
	static void Play(TrainingGroundUserScript script)
	{
		PageDialogue talk = UnityEngine.Object.FindObjectOfType<PageDialogue>();
		if (talk != null && Time.frameCount % 10 == 0) talk.OnClickNextDialogue();
		if (GameTrainingGround.InstanceChild.m_isWaitPropertyButtonClick) IngameUIMain.Instance.m_propertyGuide.SendMessage("OnPress", true);
		if (IngameUIMain.Instance.m_propertyGuideExplain.activeSelf && Time.frameCount % 10 == 0)
		{
			EngineHost.MouseButton(0, true);
			EngineHost.MouseButton(0, false);
		}
		if (GameTrainingGround.InstanceChild.m_isEnabledSkillButton && GameTrainingGround.InstanceChild.m_isStealSkillButtonClick)
		{
			foreach (IngameSkillBtns face in IngameUIMain.Instance.SkillButtons)
				foreach (IngameSkillButton button in face.m_skills)
					if (!button.IsTrainingGroundSkillDisabled && button.IsAvail()) button.gameObject.SendMessage("OnPress", false);
		}
		else if (GameTrainingGround.InstanceChild.m_isEnabledSkillButton && script.m_reservedActiveSkill != null && script.m_reservedActiveSkill.m_skill_btn_link.IsAvail())
			script.m_reservedActiveSkill.m_skill_btn_link.gameObject.SendMessage("OnPress", false);
		EngineHost.RunFrame();
	}

	// in the lobby, starts a training step of the tutorial
	static GameServer.Server Begin(TRAINING_GROUND_STEP step, TUTORIAL_SEQ_PLAY seq)
	{
		GameServer.Server server = Harness.EnterLobby();
		App.Instance.m_userData.m_tutorialSeqPlay = seq;

		App.Instance.StartTrainingGround(step);
		Harness.Pump(() => GameTrainingGround.InstanceChild != null);
		return server;
	}

	// plays the step until done()
	static void PlayUntil(Func<bool> done)
	{
		TrainingGroundUserScript script = GameTrainingGround.InstanceChild.GetComponent<TrainingGroundUserScript>();
		for (int frames = 0; !done(); ++frames)
		{
			Assert.True(frames < 30 * 300, "the training did not get there: " + string.Join("\n", EngineHost.Exceptions));
			Play(script);
		}
	}

	[Fact]
	public void TheFirstTrainingStepIsPlayedReportedAndEndsInTheLobby()
	{
		using var server = Begin(TRAINING_GROUND_STEP.FIRST, TUTORIAL_SEQ_PLAY.StartTrainingGroundStep1);
		GameServer.Account account = server.FindAccount(App.Instance.m_userData.m_uuid);
		PlayUntil(() => account.trainingCleared[(int)TRAINING_GROUND_STEP.FIRST]);
		Harness.Settle();
		Assert.True(GameTrainingGround.InstanceChild.m_completeScreen.activeSelf);
		// the step's first clear pays its result list
		Assert.True(GameTrainingGround.InstanceChild.m_rewardItems[1].gameObject.activeSelf);
		Assert.Equal(GameServer.Tables.Int("DB_result_list", 1001, 4), account.gold);

		GameTrainingGround.InstanceChild.OnFinishTraining();
		Harness.Pump(() => EngineHost.LoadedScene == SCENE_STATE.Lobby.ToString());
		Assert.Equal(TUTORIAL_SEQ_PLAY.EndTrainingGroundStep1, App.Instance.m_userData.m_tutorialSeqPlay);
		Assert.Equal(TRAINING_GROUND_STEP.SECOND, App.Instance.TrainingGroundStep);
		Harness.End();
	}

	// step 2 hands the player the second skill, which the step's one mana pays for
	[Fact]
	public void TheSecondStepsSecondSkillIsPaidWithMana()
	{
		using var server = Begin(TRAINING_GROUND_STEP.SECOND, TUTORIAL_SEQ_PLAY.StartTrainingGroundStep2);
		PlayUntil(() => GameTrainingGround.InstanceChild.m_isStealSkillButtonClick && IngameUIMain.Instance.SkillButtons[0].m_skills[0].IsTrainingGroundSkillDisabled);
		int power = SoulChangeButton.i.PowerSet;
		Assert.Equal(1, SoulChangeButton.i.ManaSet);
		PlayUntil(() => SoulChangeButton.i.ManaSet == 0);
		Assert.Equal(power, SoulChangeButton.i.PowerSet);
		Harness.End();
	}

	// step 3 waits for the property guide's press, shows its explanation and closes it at a click
	[Fact]
	public void TheThirdStepsPropertyGuideOpensItsExplanation()
	{
		using var server = Begin(TRAINING_GROUND_STEP.THIRD, TUTORIAL_SEQ_PLAY.StartTrainingGroundStep3);
		PlayUntil(() => GameTrainingGround.InstanceChild.m_isWaitPropertyButtonClick);
		IngameUIMain.Instance.m_propertyGuide.SendMessage("OnPress", true);
		Assert.True(EngineHost.RunUntil(() => IngameUIMain.Instance.m_propertyGuideExplain.activeSelf, 30));
		EngineHost.MouseButton(0, true);
		Assert.True(EngineHost.RunUntil(() => !IngameUIMain.Instance.m_propertyGuideExplain.activeSelf, 30));
		Harness.End();
	}

	[Fact]
	public void TheTutorialBattleIsTalkedThroughFoughtAndEndsInTheLobby()
	{
		using var server = Harness.EnterLobby();

		App.Instance.GameMode = GAME_MODE.TUTORIAL;
		App.Instance.LoadLevel(SCENE_STATE.Game_Tutorial);
		Harness.Pump(() => EngineHost.LoadedScene == SCENE_STATE.Game_Tutorial.ToString());
		GameTutorial tutorial = (GameTutorial)IngameBase.i;
		EngineHost.RunFrames(2);
		for (int talk = 0; talk < 3; ++talk) tutorial.OnClickTutorialTalk();
		Assert.Equal(3, UnitManager.i.GetListAllInOne().Count);
		Unit monster = UnitManager.i.GetListFromTag("Monster")[0];
		for (int frames = 0; EngineHost.LoadedScene != SCENE_STATE.Lobby.ToString(); ++frames)
		{
			Assert.True(frames < 30 * 300, "the tutorial did not end: " + string.Join("\n", EngineHost.Exceptions));
			EngineHost.RunFrame();
		}
		Assert.Equal(0f, monster.HP);
		Harness.End();
	}

	// the tutorial's overlay screen shows, with its page
	static T Overlay<T>(string screen) where T : Component
	{
		StagesTests.Frames();
		Assert.True(sgs_PanelManager.IsShowedPanel(screen, "all"), screen);
		return Util.GetPanelComponent<T>(screen);
	}

	// the talk shown read to its end
	static void Talk()
	{
		StagesTests.Frames();
		StagesTests.TalkThrough();
	}

	// the won battle's result goes back to the story map, whose quest clear page's OK leads to the reward's step
	static void WinAndConfirm()
	{
		IngameResult result = StagesTests.Fight();
		Assert.True(result.IsCleared);
		StagesTests.BackToLobby(result.OnClickClearGameToStageSelect);
		StagesTests.Shown<PageMainQuestClear>().OnClickConfirm();
		StagesTests.Frames();
	}

	// a story stage of the map with its main quest's talk, started with the team the tutorial placed
	static void Story(int stage)
	{
		Lobby.Instance.OnClickStory();
		StagesTests.Frames();
		StagesTests.StageButton(stage).SelectStoryStage();
		StagesTests.Frames();
		StagesTests.Shown<PageStoryStage>().StartClick();
		Talk();
		PageTeamSetting.Instance.OnClickStart();
		WinAndConfirm();
	}

	// a training step the quest reward's talk enters, played to its end and back to the lobby
	static void Train(GameServer.Account account, TRAINING_GROUND_STEP step)
	{
		StagesTests.Shown<PageDialogue>().OnClickNextDialogue();
		Harness.Pump(() => GameTrainingGround.InstanceChild != null);
		PlayUntil(() => account.trainingCleared[(int)step]);
		Harness.Settle();
		// its first clear pays its result list
		Assert.True(GameTrainingGround.InstanceChild.m_rewardItems[0].gameObject.activeSelf);
		GameTrainingGround.InstanceChild.OnFinishTraining();
		Harness.Pump(() => EngineHost.LoadedScene == SCENE_STATE.Lobby.ToString());
		StagesTests.Frames();
	}

	// the guided tutorial from a new device's nickname, which pays the starting team, and the training ground's first
	// step: each step's overlay screen leads to the next (story 1-1, equipment, story 1-2, enhance, training grounds 2 and 3),
	// the main quests' rewards starting them, to the plain lobby
	[Fact]
	public void TheGuidedTutorialLeadsFromTheFirstStageToThePlainLobby()
	{
		using var server = new GameServer.Server();
		server.Start(0);
		using var patch = StartTests.BootPlayer(server);
		StartTests.Name(StartTests.FirstLogIn(), "tester");
		GameServer.Account account = StagesTests.Account(server);
		// the cut-scene skipped, the lobby's talk enters the training ground's first step
		UnityEngine.Object.FindObjectOfType<CutSceneTutorial1>().OnClickSkip();
		Harness.Pump(() => sgs_PanelManager.Instance != null && sgs_PanelManager.IsShowedPanel("Dialogue2", "Dialogue2"));
		StagesTests.Frames();
		Train(account, TRAINING_GROUND_STEP.FIRST);
		// story 1-1: the stage, its quest talk, the team's two units and leader, the start
		Overlay<PageTutorialInStage>("UX04_SelectStory").OnClickInStage();
		Overlay<PageTutorialInStage>("UX05_SelectStage").OnClickInStageSelect();
		Overlay<PageTutorialInStage>("UX06_StoryStage").OnClickInSelectStageReady();
		Talk();
		PageTutorialStageTeamSetting team = Overlay<PageTutorialStageTeamSetting>("UX07_Start(TeamSetting)");
		foreach (ItemUnitSetting unit in UnityEngine.Object.FindObjectsOfType<ItemUnitSetting>())
			unit.SelectItem();
		team.OnClickSetTeamSeqTwo();
		UnityEngine.Object.FindObjectsOfType<ItemTeamUnit>()[0].OnClickSetLeader();
		team.OnClickSetTeamSeqFour();
		team.OnClickSetTeamSeqFive();
		Assert.True(team.m_tutorialTeamSetting_6.activeSelf);
		team.OnClickTutorialStartGame();
		WinAndConfirm();

		// the quest's weapon and shield on the hero, which the unit screen selects
		Talk();
		Overlay<PageTutorialInStage>("UX09_Back(Lobby)").OnClickInStoryStageBack();
		Overlay<PageTutorialInStage>("UX01_SelectUnitEquipment").OnclickUnitScreen();
		Talk();
		PageTutorialUnitEquipment select = Overlay<PageTutorialUnitEquipment>("UX10_SelectEquipment");
		PageUnitScreen units = PageUnitScreen.Instance;
		units.OnClickEquipmentView();
		select.OnClickUnitEquipment();
		PageTutorialUnitEquipment equipment = Overlay<PageTutorialUnitEquipment>("UX11_Equipment");
		foreach (Action list in new Action[] { units.m_unitEquipmentView.OnClickWeaponList, units.m_unitEquipmentView.OnClickSecondaryList })
		{
			list();
			StagesTests.Frames();
			StagesTests.Shown<ItemUnitEquipment>().SelectItem();
			units.m_unitEquipmentView.OnClickInstallItem();
			// the piece's install clip
			StagesTests.Frames();
			EngineHost.RunFrames(60);
		}
		Assert.Equal(TUTORIAL_SEQ_PLAY.EndUnitEquipmentSecond, App.Instance.m_userData.m_tutorialSeqPlay);
		equipment.OnSetEquipment7();
		Talk();
		equipment.OnClickTutorialEquipmentBack();
		StagesTests.Frames();

		// story 1-2, whose reward starts the enhance: the quest's food for the hero
		Story(2);
		Talk();
		Overlay<PageTutorialInStage>("UX09_Back(Lobby)").OnClickInStoryStageBack();
		Overlay<PageTutorialInStage>("UX01_SelectUnitEnhance").OnclickUnitScreen();
		Talk();
		Overlay<PageTutorialInStage>("UX02_SelectUnitEnhance").OnClickUnitEnhance();
		PageTutorialUnitEnhance enhance = Overlay<PageTutorialUnitEnhance>("UX03_UnitEnhance");
		UnityEngine.Object.FindObjectsOfType<ItemUnitEnhanceFood>().Single(food => food.ItemInfoID == 502).OnClickIncreaseItemCount();
		enhance.OnSetEnhanceSeqTwo();
		StagesTests.Shown<PageUnitEnhanceFood>().OnClickEnhanceFood();
		StagesTests.Frames();
		StagesTests.Shown<PageUnitEnhanceConfirm>().OnConfirm();
		Assert.Equal(TUTORIAL_SEQ_PLAY.EndUnitEnhance, App.Instance.m_userData.m_tutorialSeqPlay);
		enhance.OnClickTutorialEnhanceBack();
		Talk();

		// two more main quests on story 1-1 start the training grounds 2 and 3
		Story(1);
		Train(account, TRAINING_GROUND_STEP.SECOND);
		Story(1);
		Train(account, TRAINING_GROUND_STEP.THIRD);
		Assert.False(App.Instance.m_userData.IsPlayingTutorial());
		Assert.Equal((short)TUTORIAL_SEQ_PLAY.EndTrainingGroundStep3, account.tutorialSeq);

		// the next start: the log-in's lobby finds the hero quest new, its soul quest overlay leads to the quest's talk and
		// page, whose overlay accepts it
		Harness.End();
		using var again = StartTests.BootPlayer(server, newDevice: false);
		Harness.Pump(() => LoginScene.Instance != null && LoginScene.Instance.m_lbl_notice.gameObject.activeSelf);
		LoginScene.Instance.OnClickStartOnline();
		Harness.Pump(() => sgs_PanelManager.Instance != null && sgs_PanelManager.IsShowedPanel("UX12_SelectSoulQuest", "all"));
		PageTutorialSoulListQuest quest = Overlay<PageTutorialSoulListQuest>("UX12_SelectSoulQuest");
		quest.OnClickSoulListQuestToolTip();
		quest.OnClickSoulListQuest();
		Talk();
		Overlay<PageTutorialInStage>("UX13_StartSoulQuest").OnClickAcceptQuest();
		StagesTests.Frames();
		Assert.True(account.heroQuest.isAccept);
		Harness.End();
	}
}
