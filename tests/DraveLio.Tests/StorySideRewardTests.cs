using System.Linq;
using UnityEngine;
using Xunit;

// The story map's side rewards: the perfect-clear boxes and the equipment missions, from the map's buttons.
[Collection("Engine")]
public class StorySideRewardTests
{
	// five stages at three stars on hard open the area's first box, which pays its DB_achievement_mission row and
	// completes the posting mission its achievement is the condition of (DB_facebook_event row 8), which the lobby then
	// offers; the second box only shows what it holds
	[Fact]
	public void ThePerfectClearBoxOfFifteenStarsPaysItsRow()
	{
		using var server = Harness.EnterLobby(a =>
		{
			a.nickname = "tester";
			a.lastMainQuest = 1002;
			for (short stage = 1; stage <= 5; ++stage)
				a.storyStages.Add(new StoryStageInfo { area_index = 1, stage_index = stage, stageLevel = (short)BattleStageLevel.Hard, clearStarCount_hard = 3 });
			a.storyStages.RemoveAt(0);
		});
		Lobby.Instance.OnClickStory();
		StagesTests.Frames();
		PageMapStory map = StagesTests.Shown<PageMapStory>();
		map.OnClickDifficultyLegend();
		Assert.Equal("15", map.m_currentStarCount.text);
		map.OnClickPerfectClearInfo();
		StoryPerfectClearInfo boxes = map.m_perfectClearInfoView;
		boxes.OnClickReward2();
		StagesTests.Frames();
		Assert.True(boxes.m_rewardInfoView.activeSelf);
		boxes.OnClickReward1();
		StagesTests.Frames();

		Assert.False(boxes.gameObject.activeSelf);
		Assert.Equal(3, App.Instance.GetItemData(301).ItemCount);
		Assert.Equal(0, App.Instance.m_userData.GetPerfectClearInfo(1, BattleStageLevel.Hard).rewardLevel);
		Assert.Equal(3, Assert.Single(StagesTests.Account(server).items).itemCount);
		StagesTests.Shown<PageMissionComplete>().OnClickOk();
		map.OnEscape();
		Harness.Pump(() => sgs_PanelManager.IsShowedPanel("Report2", "Report2"));
		Assert.Equal("SYS_facebook_notice_01", Util.GetPanelComponent<PageReport>("Report2").m_messageBox.text);
		Assert.Equal(AchievementCompleteStatus.Complete, StagesTests.Account(server).postingMissions.Single(m => m.type == EtcMissionType.facebook_8).completeStatus);
		Harness.End();
	}

	// owning both pieces of the area's set completes its equipment mission, whose reward the drop info pays once
	[Fact]
	public void TheEquipmentMissionOfACollectedSetPaysOnce()
	{
		using var server = StagesTests.EnterLobby(a =>
		{
			foreach (int piece in new[] { 5001, 5002 })
				a.equipment.Add(new EquipmentInfo { uuid = System.Guid.NewGuid(), referenceIndex = piece, addPassiveID = new short[7], addOptionValue = new short[7] });
		});
		Lobby.Instance.OnClickStory();
		StagesTests.Frames();
		PageMapStory map = StagesTests.Shown<PageMapStory>();
		map.OnClickDropInfo();
		Assert.True(map.m_dropInfoView.m_receiveRewardButton.activeInHierarchy);
		map.m_dropInfoView.OnClickEquipmentMissionReceiveReward();
		StagesTests.Frames();

		Assert.Equal(1, App.Instance.GetItemData(302).ItemCount);
		Assert.Equal(1 << 1, StagesTests.Account(server).equipmentMission.rewardStageLevel1);
		StagesTests.Shown<PageMissionComplete>().OnClickOk();
		StagesTests.Frames();
		map.OnClickDropInfo();
		Assert.False(map.m_dropInfoView.m_receiveRewardButton.activeInHierarchy);
		Assert.True(map.m_dropInfoView.m_completeEquipmentMission.activeSelf);
		Harness.End();
	}
}
