using UnityEngine;
using Xunit;

// The user level (DB_exp): exp the game-server stand-in adds across a level reaches the client as a level-up.
[Collection("Engine")]
public class LevelUpTests
{
	[Fact]
	public void ExpAcrossADbExpLevelReachesTheLobbyAsALevelUp()
	{
		// level 2: DB_exp's user_exp 300 ends it
		using var server = Harness.EnterLobby(a => a.exp = 250);
		PageTopInfo top = Object.FindObjectOfType<PageTopInfo>();
		Assert.Equal(2, App.Instance.m_userData.Level);

		server.GiveExp(App.Instance.m_userData.m_uuid, 100);
		Harness.Pump(() => App.Instance.m_isUserLevelUp);
		Assert.Equal(3, App.Instance.m_userData.Level);
		Assert.Equal(3, App.Instance.m_tempLevelUpInfo.userLevel);
		// level 3's stamina limit, and its stamina paid on top of the 30 held
		Assert.Equal(32, App.Instance.m_userData.StaminaInfo.stamina_Limit);
		Assert.Equal(30 + 32, App.Instance.m_userData.StaminaInfo.stamina);
		// the top bar counts from level 3's start: 50 of its 300
		Assert.Equal("16.7%", top.m_userExpPer.text);
		Harness.End();
	}

	// a level whose DB_exp row opens a content (10: the explorer) shows its level-up page once the lobby shows again, then
	// the content's guide, whose button leads through the content's own guide; the content's lobby button then opens it
	[Fact]
	public void ALevelThatOpensAContentShowsItsGuideBeforeItsLobbyButtonOpensIt()
	{
		using var server = Harness.EnterLobby(a => a.exp = 4499);
		server.GiveExp(App.Instance.m_userData.m_uuid, 1);
		Harness.Pump(() => App.Instance.m_isUserLevelUp);
		Lobby.Instance.OnClickAchievement();
		StagesTests.Frames();
		PageAchievement.Instance.OnEscape();
		Harness.Pump(() => sgs_PanelManager.IsShowedPanel("UserLevelUP", "UserLevelUP"));
		StagesTests.Frames();
		StagesTests.Shown<PageUserLevelUp>().OnClickConfirm();
		Harness.Pump(() => sgs_PanelManager.IsShowedPanel("ContentsOpenLobby", "ContentsOpenLobby"));
		Lobby.Instance.OnClickSpecialExplorer();
		StagesTests.Frames();
		Assert.False(sgs_PanelManager.IsShowedPanel("Special_explore", "Special_explore"));
		PageContentsOpenLobby guide = StagesTests.Shown<PageContentsOpenLobby>();
		guide.OnClickNPC();
		guide.m_specialExplorerBtn.OnClick();
		StagesTests.Frames();
		PageContentsOpen_Explorer explorer = StagesTests.Shown<PageContentsOpen_Explorer>();
		explorer.OnClickOne();
		explorer.OnClickTwo();
		explorer.OnClickThr();
		explorer.OnClickThr();
		StagesTests.Shown<PageMapSpecialExplorer>().OnClickCloseDropInfo();
		StagesTests.Shown<PageMapSpecialExplorer>().OnEscape();
		StagesTests.Frames();
		StagesTests.Shown<PageContentsOpenLobby>().OnClickConfirm();
		Lobby.Instance.OnClickSpecialExplorer();
		StagesTests.Frames();
		Assert.True(sgs_PanelManager.IsShowedPanel("Special_explore", "Special_explore"));
		Harness.End();
	}
}
