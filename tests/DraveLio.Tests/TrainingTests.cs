using System;
using UnityEngine;
using Xunit;

// The training ground (jobs J11): the hall of heroes starts a step, the scene plays its scripted fight with the player's
// clicks, reports the step to the game-server stand-in and goes back to the lobby.
[Collection("Engine")]
public class TrainingTests
{
	// one frame of the player: reads each line of a battle talk, presses the lit skill button the script points at
	static void Play(TrainingGroundUserScript script)
	{
		PageDialogue talk = UnityEngine.Object.FindObjectOfType<PageDialogue>();
		if (talk != null && Time.frameCount % 10 == 0) talk.OnClickNextDialogue();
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
}
