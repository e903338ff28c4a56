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

	// J16: the start request answers TempWaitServerGameStart; the clear request's reply pays the rewards
	[Fact]
	public void StoryBattleStartsAndItsClearPaysTheRewards()
	{
		using var server = Harness.LogIn(a => { a.storyStaminaCost = 6; a.stageGold = 100; a.stageExp = 30; a.stageRewards.Add(Potion); });
		App app = App.Instance;
		SelectStory(1, 1);
		bool started = false;
		app.StartCoroutine(app.TempWaitServerGameStart(() => started = true, null));
		Harness.Pump(() => started);
		Assert.Equal(24, app.m_userData.Stamina);
		Assert.Equal(100, app.m_ingame_result_drop_money);

		IngameResult result = new GameObject("Result").AddComponent<IngameResult>();
		result.StartGameResult(true);
		Harness.Settle();
		Assert.Equal(100L, app.m_userData.Gold);
		Assert.Equal(2, app.GetItemData(301).ItemCount);
		Assert.Equal(30, result.m_clearInfoStory.getStageExp);
		Assert.Equal(1, app.GetStoryStageInfo(1, 1, BattleStageLevel.Easy).clearStarCount);
		Assert.True(app.IsExistStoryStage(1, 2));
		var shown = (List<ItemResultInfo>)typeof(IngameResultActions).GetField("m_rewardInfoItems", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(result.m_actions);
		Assert.Equal(301, Assert.Single(shown).itemId);
		Assert.Equal(100L, Account(server).gold);
		Assert.Null(Account(server).battle);
		Assert.Empty(EngineHost.Exceptions);
		PacketManager.Instance.DisConnect(true);
	}
}
