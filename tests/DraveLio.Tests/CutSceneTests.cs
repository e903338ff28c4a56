using System;
using UnityEngine;
using Xunit;

// The first-play cut-scene: a player whose nickname is made is sent from log-in into CutScene_Tutorial1, which
// plays its scripted scenes under the frame loop and reports the tutorial step before the lobby, whose first training
// dialog leads into the training ground.
[Collection("Engine")]
public class CutSceneTests
{
	[Fact]
	public void TheFirstLoginPlaysTheTutorialCutSceneThroughItsTalksIntoTheLobbysTrainingDialog()
	{
		Harness.Boot();
		EngineHost.UseTemporaryFolders();
		UnityPlayer.Scenes.Register();
		UnityPlayer.Prefabs.Register();
		new GameObject("PrivateDBManager").AddComponent<PrivateDBManager>();
		using var server = new GameServer.Server();
		server.Start(0);
		GameServer.Account account = server.CreateAccount(Guid.NewGuid());
		account.nickname = "Newbie";
		account.tutorialSeq = (short)TUTORIAL_SEQ_PLAY.NickNameComplete;
		WorldInfoManager.Reset();
		WorldInfoManager.Instance.AddWorldInfo(server.Port, 1, "Loopback", "127.0.0.1", "live");
		PrivateDBManager.Instance.m_gameSetting.m_selected_server = "Loopback";
		PrivateDBManager.Instance.m_account.AddNick("Loopback", account.uuid.ToString(), account.nickname);
		EngineHost.LoadScene("Login");
		EngineHost.RunFrames(40);

		LoginScene.Instance.OnClickStartOnline();
		Harness.Pump(() => EngineHost.LoadedScene == SCENE_STATE.CutScene_Tutorial1.ToString());
		CutSceneTutorial1 cutScene = UnityEngine.Object.FindObjectOfType<CutSceneTutorial1>();
		int talks = 0;
		for (int frames = 0; EngineHost.LoadedScene == SCENE_STATE.CutScene_Tutorial1.ToString(); ++frames)
		{
			Assert.True(frames < 30 * 120, "the cut-scene did not end at talk " + cutScene.m_seq + ": " + string.Join("\n", EngineHost.Exceptions));
			EngineHost.RunFrame();
			// an illustrated talk waits for the player's tap; bubbles and scripted scenes go on by themselves
			if (!cutScene.m_tutorialSceneAni.activeSelf && cutScene.m_illustTalkObject.activeSelf) { cutScene.OnClickTalk(); ++talks; }
		}
		Assert.Equal(4, talks);
		Assert.Equal((short)TUTORIAL_SEQ_PLAY.CutSceneComplete, account.tutorialSeq);

		// the lobby's training dialog: its talk read, the first training step starts
		Harness.Pump(() => sgs_PanelManager.Instance != null && sgs_PanelManager.IsShowedPanel("Dialogue2", "Dialogue2"));
		PageDialogue dialog = Util.GetPanelComponent<PageDialogue>("Dialogue2");
		Harness.Pump(() =>
		{
			if (dialog != null && Time.frameCount % 10 == 0) dialog.OnClickNextDialogue();
			return EngineHost.LoadedScene == SCENE_STATE.Game_TrainingGround.ToString();
		});
		Harness.Settle();
		Assert.Equal(TRAINING_GROUND_STEP.FIRST, App.Instance.TrainingGroundStep);
		Assert.Equal(TUTORIAL_SEQ_PLAY.StartTrainingGroundStep1, App.Instance.m_userData.m_tutorialSeqPlay);
		Assert.Equal((short)TUTORIAL_SEQ_PLAY.StartTrainingGroundStep1, account.tutorialSeq);
		Harness.End();
	}
}
