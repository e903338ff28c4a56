using System.Reflection;
using UnityEngine;
using Xunit;

// The story map's side rewards (J18) against the game-server stand-in.
[Collection("Engine")]
public class StorySideRewardTests
{
	static void Set(object target, string field, object value)
	{
		target.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(target, value);
	}

	// J18: the first perfect-clear box of a legend area pays its item and closes the sub view
	[Fact]
	public void PerfectClearBoxPaysItsReward()
	{
		using var server = Harness.LogIn(a =>
		{
			a.storyStages.Add(new StoryStageInfo { area_index = 1, stage_index = 1, stageLevel = (short)BattleStageLevel.Hard, clearStarCount_hard = 3 });
			a.perfectClears.Add(new PerfectClearInfo { areaIndex = 1, stageLevel = BattleStageLevel.Hard, rewardLevel = 1 });
			a.achievements.Add(new AchievementData { achievementID = 7, type = AchievementType.PerfectClear_1, completeStatus = AchievementCompleteStatus.Complete });
			a.achievementRewards[AchievementType.PerfectClear_1] = new ItemResultInfo { type = ItemType.Item, itemId = 301, itemCount = 3 };
		});
		new GameObject("Main Camera").AddComponent<Camera>().tag = "MainCamera";
		new GameObject("PrivateDBManager").AddComponent<PrivateDBManager>();
		new GameObject("Lobby").AddComponent<Lobby>();
		App.Instance.m_selectedStageLevel = BattleStageLevel.Hard;
		// the stage records the lobby requests (the map's difficulty check reads them)
		PacketManager.Instance.gameClient.RequestOwnStoryStageList();
		Harness.Settle();

		// the map page with its sub views; its area 1 as CreateArea leaves it (the area prefab's layout is not in the data)
		PageMapStory page = new GameObject("MapStory").AddComponent<PageMapStory>();
		page.m_dropInfoView = new GameObject("DropInfo").AddComponent<StoryDropInfo>();
		page.m_mainQuestInfoView = new GameObject("MainQuestInfo").AddComponent<StoryMainQuestInfo>();
		GameObject view = new GameObject("PerfectClearInfo");
		view.SetActive(false);
		StoryPerfectClearInfo info = page.m_perfectClearInfoView = view.AddComponent<StoryPerfectClearInfo>();
		info.m_rewardConditionCount = new[] { Add<UILabel>(), Add<UILabel>(), Add<UILabel>() };
		info.m_rewardButtons = new[] { Add<UIButton>(), Add<UIButton>(), Add<UIButton>() };
		info.m_rewardIcons = new[] { Add<UISprite>(), Add<UISprite>(), Add<UISprite>() };
		info.m_possibleReward = new[] { new GameObject(), new GameObject(), new GameObject() };
		ItemStoryArea area = new GameObject("StoryArea1").AddComponent<ItemStoryArea>();
		Set(area, "m_areaID", 1);
		Set(area, "m_stageList", new ItemStoryStage[0]);
		Set(page, "m_currentArea", area);

		// what the map's OnShow requests; then OnClickPerfectClearInfo and the first box
		PacketManager.Instance.gameClient.RequestPerfectClear();
		Harness.Settle();
		view.SetActive(true);
		info.SetData(App.Instance.m_userData.GetPerfectClearInfo(1, BattleStageLevel.Hard), 15);
		info.OnClickReward1();
		Harness.Settle();

		Assert.False(view.activeSelf);
		Assert.Equal(3, App.Instance.GetItemData(301).ItemCount);
		Assert.Equal(0, App.Instance.m_userData.GetPerfectClearInfo(1, BattleStageLevel.Hard).rewardLevel);
		Assert.Equal(3, Assert.Single(server.FindAccount(App.Instance.m_userData.m_uuid).items).itemCount);
		Assert.Empty(EngineHost.Exceptions);
		PacketManager.Instance.DisConnect(true);
	}

	static T Add<T>() where T : Component
	{
		return new GameObject(typeof(T).Name).AddComponent<T>();
	}
}
