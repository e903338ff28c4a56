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
		if (GameTrainingGround.InstanceChild.m_isWaitPropertyButtonClick) IngameUIMain.Instance.m_propertyGuide.SendMessage("OnPress", true);
		EngineHost.MouseButton(0, IngameUIMain.Instance.m_propertyGuideExplain.activeSelf && Time.frameCount % 2 == 0);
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

	// starts a training step of the tutorial, plays it until the stand-in records it, then leaves for the lobby
	static void Train(TRAINING_GROUND_STEP step, TUTORIAL_SEQ_PLAY seq)
	{
		using var server = Harness.LogIn(account => { });
		GameServer.Account account = server.FindAccount(App.Instance.m_userData.m_uuid);
		UnityPlayer.Scenes.Register();
		UnityPlayer.Prefabs.Register();
		new GameObject("PrivateDBManager").AddComponent<PrivateDBManager>();
		new GameObject("Main Camera", typeof(Camera)).tag = "MainCamera";
		new GameObject("Camera_EffectSpace", typeof(Camera)).tag = "Camera_EffectSpace";
		App.Instance.m_userData.m_tutorialSeqPlay = seq;

		App.Instance.StartTrainingGround(step);
		Harness.Pump(() => GameTrainingGround.InstanceChild != null);
		TrainingGroundUserScript script = GameTrainingGround.InstanceChild.GetComponent<TrainingGroundUserScript>();
		for (int frames = 0; !account.trainingCleared[(int)step]; ++frames)
		{
			Assert.True(frames < 30 * 300, "the training did not end: " + string.Join("\n", EngineHost.Exceptions));
			Play(script);
		}
		Harness.Settle();
		Assert.True(GameTrainingGround.InstanceChild.m_completeScreen.activeSelf);

		GameTrainingGround.InstanceChild.OnFinishTraining();
		Harness.Pump(() => EngineHost.LoadedScene == SCENE_STATE.Lobby.ToString());
		Assert.Equal(seq + 1, App.Instance.m_userData.m_tutorialSeqPlay);
		Assert.Empty(EngineHost.Exceptions);
		PacketManager.Instance.DisConnect(true);
	}

	[Fact]
	public void TheFirstTrainingStepIsPlayedReportedAndEndsInTheLobby()
	{
		Train(TRAINING_GROUND_STEP.FIRST, TUTORIAL_SEQ_PLAY.StartTrainingGroundStep1);
		Assert.Equal(TRAINING_GROUND_STEP.SECOND, App.Instance.TrainingGroundStep);
	}

	[Fact]
	public void TheSecondTrainingStepIsPlayedReportedAndEndsInTheLobby()
	{
		Train(TRAINING_GROUND_STEP.SECOND, TUTORIAL_SEQ_PLAY.StartTrainingGroundStep2);
	}

	[Fact]
	public void TheThirdTrainingStepIsPlayedReportedAndEndsInTheLobby()
	{
		Train(TRAINING_GROUND_STEP.THIRD, TUTORIAL_SEQ_PLAY.StartTrainingGroundStep3);
	}

	[Fact]
	public void TheTutorialBattleIsTalkedThroughFoughtAndEndsInTheLobby()
	{
		using var server = Harness.LogIn(account => { });
		UnityPlayer.Scenes.Register();
		UnityPlayer.Prefabs.Register();
		new GameObject("PrivateDBManager").AddComponent<PrivateDBManager>();
		new GameObject("Main Camera", typeof(Camera)).tag = "MainCamera";
		new GameObject("Camera_EffectSpace", typeof(Camera)).tag = "Camera_EffectSpace";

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
		Assert.Empty(EngineHost.Exceptions);
		PacketManager.Instance.DisConnect(true);
	}
}
