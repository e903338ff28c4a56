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
}
