using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

[Collection("Engine")]
public class AccountTests
{
	// The Login scene with the saved data object and one world: the game-server stand-in on loopback.
	static GameServer.Server StartLoginScene(bool saved, Action<GameServer.Account> setup, out GameServer.Account account)
	{
		Harness.Boot();
		EngineHost.UseTemporaryFolders();
		new GameObject("PrivateDBManager").AddComponent<PrivateDBManager>();
		var server = new GameServer.Server();
		server.Start(0);
		account = server.CreateAccount(Guid.NewGuid());
		if (setup != null) setup(account);
		WorldInfoManager.Reset();
		WorldInfoManager.Instance.AddWorldInfo(server.Port, 1, "Loopback", "127.0.0.1", "live");
		if (saved)
		{
			PrivateDBManager.Instance.m_gameSetting.m_selected_server = "Loopback";
			PrivateDBManager.Instance.m_account.AddNick("Loopback", account.uuid.ToString(), account.nickname);
		}
		EngineHost.RegisterScene("Login", typeof(LoginScene));
		EngineHost.RegisterScene("Loading");
		EngineHost.LoadScene("Login");
		return server;
	}

	static void Settle() { Harness.Settle(); }

	[Fact]
	public void LoggingInFromTheLoginSceneLoadsTheUserAndEntersTheLobby()
	{
		GameServer.Account account;
		using var server = StartLoginScene(true, a => { a.nickname = "Tester"; a.gold = 1234; a.jewel = 56; a.exp = 350; a.tutorialSeq = (short)TUTORIAL_SEQ_PLAY.DevelopmentFullSkip; }, out account);
		EngineHost.RunFrames(40);
		LoginScene.Instance.OnClickStartOnline();
		Harness.Pump(() => App.Instance.SCENE == SCENE_STATE.Lobby);
		Settle();

		UserData user = App.Instance.m_userData;
		Assert.Equal(account.uuid, user.m_uuid);
		Assert.Equal("Tester", user.m_nickName);
		Assert.Equal(1234, user.Gold);
		Assert.Equal(56, user.Jewel);
		Assert.Equal(3, user.Level);
		Assert.Equal(30, user.Stamina);
		Assert.Empty(EngineHost.Exceptions);
		PacketManager.Instance.DisConnect(true);
	}

	[Fact]
	public void ANewPlayerIsCreatedAndRegistersANickname()
	{
		GameServer.Account unused;
		using var server = StartLoginScene(false, null, out unused);
		EngineHost.RunFrames(40);
		LoginScene.Instance.OnClickStartOnline();
		Harness.Pump(() => App.Instance.SCENE == SCENE_STATE.Lobby);
		Settle();

		UserData user = App.Instance.m_userData;
		GameServer.Account created = server.FindAccount(user.m_uuid);
		Assert.NotNull(created);
		Assert.NotEqual(unused.uuid, created.uuid);
		Assert.Equal(LoginUserType.Newbi, user.m_userType);
		Assert.Equal(created.uuid.ToString(), PrivateDBManager.Instance.m_gameSetting.m_selected_uuid);

		var page = new GameObject("Opening04_NickName").AddComponent<PageTutorialNickname>();
		page.m_input_nickname.value = "Newbie";
		page.OnClickCreateNickname();
		Settle();
		Assert.Equal("Newbie", created.nickname);
		Assert.Equal("Newbie", user.m_nickName);
		Assert.Equal(TUTORIAL_SEQ_PLAY.NickNameComplete, user.m_tutorialSeqPlay);
		Assert.Equal((short)TUTORIAL_SEQ_PLAY.NickNameComplete, created.tutorialSeq);
		Assert.Empty(EngineHost.Exceptions);
		PacketManager.Instance.DisConnect(true);
	}

	[Fact]
	public void ChangingTheLanguageFetchesTheEventListsAgain()
	{
		var golden = new CommonExpansionEventData { eventType = ExpansionEventType.GoldenTime, beginTime = DateTime.Now.AddDays(-1),
			itemList = new List<EventItemInfo> { new EventItemInfo { referenceIndex = 301, itemCount = 2 } } };
		using var server = Harness.LogIn(a => a.expansionEvents.Add(golden));
		LocalizationManager.Instance.SetLanguage(SystemLanguage.Korean);
		// the user info screen opened on its language page, as OnClickOpenLanguageChange opens it
		PageAccountInfo.openSubPageParam = PageAccountInfo.SubPageType.Language;
		var page = new GameObject("UserInfo").AddComponent<PageAccountInfo>();
		page.m_subPages = Enumerable.Range(0, 5).Select(i => new GameObject("SubPage" + i)).ToArray();
		EngineHost.RunFrames(2);
		page.OnClickLanguageEnglish();
		Settle();

		Assert.Equal(SystemLanguage.English, LocalizationManager.Instance.Language);
		Assert.True(GameEvent.Instance.IsExpansionEventValid(ExpansionEventType.GoldenTime));
		Assert.Equal(301, GameEvent.Instance.GetExpansionEvent(ExpansionEventType.GoldenTime).itemList[0].referenceIndex);
		Assert.Empty(EngineHost.Exceptions);
		PacketManager.Instance.DisConnect(true);
	}
}
