using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

[Collection("Engine")]
public class AccountTests
{
	// The Login scene with the saved data object, the account saved on it, and one world: the game-server stand-in on loopback.
	static GameServer.Server StartLoginScene(Action<GameServer.Account> setup, out GameServer.Account account)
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
		PrivateDBManager.Instance.m_gameSetting.m_selected_server = "Loopback";
		PrivateDBManager.Instance.m_account.AddNick("Loopback", account.uuid.ToString(), account.nickname);
		EngineHost.RegisterScene("Login", typeof(LoginScene));
		EngineHost.RegisterScene("Loading");
		EngineHost.LoadScene("Login");
		return server;
	}

	static void Settle() { Harness.Settle(); }

	// The camera the lobby's screens and dialogs hang under.
	static void MainCamera()
	{
		var camera = new GameObject("Main Camera");
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
	}

	// The lobby the content pages open over.
	static Lobby EnterLobby()
	{
		MainCamera();
		new GameObject("PrivateDBManager").AddComponent<PrivateDBManager>();
		Lobby lobby = new GameObject("Lobby").AddComponent<Lobby>();
		EngineHost.RunFrames(2);
		return lobby;
	}

	[Fact]
	public void LoggingInFromTheLoginSceneLoadsTheUserAndEntersTheLobby()
	{
		GameServer.Account account;
		using var server = StartLoginScene(a => { a.nickname = "Tester"; a.gold = 1234; a.jewel = 56; a.exp = 350; a.tutorialSeq = (short)TUTORIAL_SEQ_PLAY.DevelopmentFullSkip; }, out account);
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

	// The lobby's option button opens the user info screen.
	static PageAccountInfo OpenUserInfo()
	{
		Lobby.Instance.OnClickOption();
		EngineHost.RunFrames(30);
		return Util.GetPanelComponent<PageAccountInfo>("UserInfo");
	}

	[Fact]
	public void ChangingTheLanguageFetchesTheEventListsAgain()
	{
		var golden = new CommonExpansionEventData { eventType = ExpansionEventType.GoldenTime, beginTime = DateTime.Now.AddDays(-1),
			itemList = new List<EventItemInfo> { new EventItemInfo { referenceIndex = 301, itemCount = 2 } } };
		using var server = Harness.EnterLobby(a => a.expansionEvents.Add(golden));
		LocalizationManager.Instance.SetLanguage(SystemLanguage.Korean);
		PageAccountInfo page = OpenUserInfo();
		page.OnClickOpenLanguageChange();
		page.OnClickLanguageEnglish();
		Settle();

		Assert.Equal(SystemLanguage.English, LocalizationManager.Instance.Language);
		Assert.True(GameEvent.Instance.IsExpansionEventValid(ExpansionEventType.GoldenTime));
		Assert.Equal(301, GameEvent.Instance.GetExpansionEvent(ExpansionEventType.GoldenTime).itemList[0].referenceIndex);
		Assert.Empty(EngineHost.Exceptions);
		PacketManager.Instance.DisConnect(true);
	}

	[Fact]
	public void LoggingInElsewhereEndsThisSession()
	{
		Guid uuid = Guid.Empty;
		using var server = Harness.LogIn(a => uuid = a.uuid);
		MainCamera();
		Assert.True(PacketManager.Instance.IsConnected);

		// the same account logs in from another device
		using var other = new Nettention.Proud.NetClient();
		var proxy = new TorriRa.Proxy();
		other.AttachProxy(proxy);
		bool joined = false;
		other.JoinServerCompleteHandler = (info, reply) => joined = true;
		var param = new Nettention.Proud.NetConnectionParam { serverIP = "127.0.0.1", serverPort = (ushort)server.Port };
		param.protocolVersion.Set(ClientBase.PROTOCOLVERSION);
		Assert.True(other.Connect(param));
		Harness.Pump(() => { other.FrameMove(); return joined; });
		proxy.CG_Login(Nettention.Proud.HostID.HostID_Server, Nettention.Proud.RmiContext.ReliableSend, uuid, Version.CurrentVersionNumber, 1, 0, 0, 0);

		Harness.Pump(() => { other.FrameMove(); return !PacketManager.Instance.IsConnected; });
		// nothing more goes out from here; the message's OK leads back to log-in
		PacketManager.Instance.gameClient.RequestHeartBeat();
		EngineHost.RunFrames(10);
		Assert.False(PacketManager.Instance.IsConnected);
		Assert.Empty(EngineHost.Exceptions);
		PacketManager.Instance.DisConnect(true);
	}

	[Fact]
	public void TheCheatConsolesWorkOnlyOnADevelopmentServer()
	{
		GameServer.Account account = null;
		using var server = Harness.EnterLobby(a => account = a);
		sgs_PanelManager.ShowScreen("DebugCreateUnit", "DebugCreateUnit");
		EngineHost.RunFrames(5);
		DebugCreateUnit console = Util.GetPanelComponent<DebugCreateUnit>("DebugCreateUnit");
		console.m_input.value = "uc111011";
		console.OnSubmit();
		Settle();
		Assert.Empty(account.units);
		Assert.Empty(App.Instance.m_gameUnitList);

		server.AcceptTestPackets = true;
		console.OnSubmit();
		console.m_input.value = "item 2001 5";
		console.OnSubmit();
		Settle();
		Assert.Single(account.units);
		Assert.Equal(1110, App.Instance.m_gameUnitList[account.units[0].uuid.ToString()].BaseID);
		Assert.Equal(5, App.Instance.GetItemData(2001).ItemCount);

		// the quest console names the quest typed and makes it the current main quest
		sgs_PanelManager.ShowScreen("DebugChangeQuest", "DebugChangeQuest");
		EngineHost.RunFrames(5);
		DebugChangeQuest quest = Util.GetPanelComponent<DebugChangeQuest>("DebugChangeQuest");
		quest.m_input.value = "1002";
		EngineHost.RunFrames(2);
		Assert.Equal("quest_title_2: quest_subtitle_2", quest.m_lbl_result.text);
		quest.OnSubmit();
		Settle();
		Assert.Equal(1002, account.mainQuest.questIndex);
		Assert.Equal(1002, App.Instance.m_mainQuestData.QuestIndex);
		Assert.Empty(EngineHost.Exceptions);
		PacketManager.Instance.DisConnect(true);
	}

	[Fact]
	public void AClearedAchievementIsListedFirstAndRewardedOnce()
	{
		using var server = Harness.LogIn(a =>
		{
			a.achievements.Add(new AchievementData { achievementID = 6, type = AchievementType.Gold, completeStatus = AchievementCompleteStatus.Playing });
			a.achievements.Add(new AchievementData { achievementID = 5, type = AchievementType.Adventure, completeStatus = AchievementCompleteStatus.Complete, progressValue = 10 });
		});
		EnterLobby();
		GameServer.Account account = server.FindAccount(App.Instance.m_userData.m_uuid);
		App.Instance.m_missionState = MISSION_STATE.Achievements;
		var page = new GameObject("Achievement").AddComponent<PageAchievement>();
		page.m_ListView = new GameObject("List").AddComponent<CUIListView>();
		page.m_ListView.m_Item.AddComponent<ItemAchievement>();
		page.OnShow();
		Settle();
		Assert.Equal(2, page.OnGetItemCount());
		Assert.True(page.m_achievementRed.activeSelf);
		var first = page.m_ListView.m_ItemListScroll.GetComponentsInChildren<ItemAchievement>(true)[0];
		Assert.Equal("Adventure 1", first.m_missionName.text);

		first.ClickAchievement();
		Settle();
		EngineHost.RunFrames(3);
		Assert.Equal(AchievementCompleteStatus.Rewarded, account.achievements[1].completeStatus);
		Assert.False(App.Instance.m_userData.m_missionDataList.achievementData.ContainsKey(5));
		Assert.False(page.m_achievementRed.activeSelf);
		Assert.Empty(EngineHost.Exceptions);
		PacketManager.Instance.DisConnect(true);
	}

	static T[] Widgets<T>(int count) where T : Component
	{
		return Enumerable.Range(0, count).Select(i => new GameObject(typeof(T).Name + i).AddComponent<T>()).ToArray();
	}

	[Fact]
	public void ANewbieTakesTheRewardOfEachOpenDayInTurn()
	{
		using var server = Harness.LogIn(a =>
		{
			a.created = DateTime.UtcNow.AddDays(-1);
			a.newbieMissions.Add(new EtcMissionData { missionID = 201, completeStatus = AchievementCompleteStatus.Complete });
			a.newbieMissions.Add(new EtcMissionData { missionID = 202, completeStatus = AchievementCompleteStatus.Complete });
		});
		EnterLobby();
		GameServer.Account account = server.FindAccount(App.Instance.m_userData.m_uuid);
		Assert.Equal(LoginUserType.Newbi, App.Instance.m_userData.m_userType);
		var page = new GameObject("CalendarNewReturn").AddComponent<PageCalendarNewReturn>();
		page.m_missionName = Widgets<UILabel>(7);
		page.m_rewardIconTex = Widgets<UITexture>(7);
		page.m_rewardItemCount = Widgets<UILabel>(7);
		page.m_rewardOKLabel = Widgets<UILabel>(7);
		page.m_rewardIng = Widgets<Transform>(7).Select(t => t.gameObject).ToArray();
		page.m_rewardOK = Widgets<Transform>(7).Select(t => t.gameObject).ToArray();
		page.OnShow();
		Settle();
		Assert.Equal("x2", page.m_rewardItemCount[1].text);
		Assert.True(page.m_rewardIng[0].activeSelf);
		Assert.True(page.m_rewardButton.isEnabled);

		page.OnClickOKItem();
		Settle();
		Assert.Equal(AchievementCompleteStatus.Rewarded, account.newbieMissions[0].completeStatus);
		Assert.False(page.m_rewardIng[0].activeSelf);
		Assert.True(page.m_rewardIng[1].activeSelf);

		page.OnClickOKItem();
		Settle();
		Assert.Equal(AchievementCompleteStatus.Rewarded, account.newbieMissions[1].completeStatus);
		Assert.False(page.m_rewardButton.isEnabled);
		Assert.Empty(EngineHost.Exceptions);
		PacketManager.Instance.DisConnect(true);
	}

	[Fact]
	public void AnEventRewardIsGivenOnceAndAddsTheItem()
	{
		var golden = new CommonExpansionEventData { eventType = ExpansionEventType.GoldenTime, beginTime = DateTime.Now.AddDays(-1),
			itemList = new List<EventItemInfo> { new EventItemInfo { referenceIndex = 301, itemCount = 2 } } };
		using var server = Harness.LogIn(a => a.expansionEvents.Add(golden));
		MainCamera();
		GameServer.Account account = server.FindAccount(App.Instance.m_userData.m_uuid);
		PacketManager.Instance.gameClient.RequestExpansionEventList(1, (int)LocalizationManager.Instance.Language);
		Settle();

		var item = new GameObject("GoldenTime").AddComponent<ItemEventRewardGoldenTime>();
		item.Set(0, GameEvent.Instance.GetExpansionEvent(ExpansionEventType.GoldenTime).itemList[0], true);
		item.OnClickReward();
		Settle();
		Assert.Equal(2, App.Instance.GetItemData(301).ItemCount);
		Assert.True(GameEvent.Instance.GetExpansionEvent(ExpansionEventType.GoldenTime).itemList[0].accept);
		Assert.Equal(2, account.items.Single(i => i.referenceIndex == 301).itemCount);

		// a second claim is refused: the wait ends and nothing more is given
		item.OnClickReward();
		Settle();
		Assert.False(GameEvent.Instance.IsProgressExpansionEventReward);
		Assert.Equal(2, App.Instance.GetItemData(301).ItemCount);
		Assert.Equal(2, account.items.Single(i => i.referenceIndex == 301).itemCount);
		Assert.Empty(EngineHost.Exceptions);
		PacketManager.Instance.DisConnect(true);
	}

	[Fact]
	public void AStorePurchaseGivesNothingWithoutAPaidVerify()
	{
		using var server = Harness.LogIn(a => a.jewel = 10);
		MainCamera();
		// this desktop build has no store: a gem purchase never starts
		Billing.Instance.Connect();
		Billing.Instance.RequestBillingInitialize("gem_100", 0);
		Assert.False(Billing.Instance.IsActive);
		Assert.False(PopupManager.Instance.IsInstancedInputBlockPopup());

		// the store steps a phone sends: the billing service answers unpaid, and a paid verify the client
		// did not start is not consumed
		var init = new BillingInitializeData { storeType = "", itemID = "gem_100", userType = "fenreto", userKey = "", userPhone = "0",
			purchaseType = "IAP", userIP = "", countryCode = "US", languageCode = "en-us", giftReceiveUserKey = "" };
		PacketManager.Instance.gameClient.RequestBillingInitialize(init);
		Settle();
		server.BillingPaid = true;
		var verify = new BillingVerifyData { verifyType = "PU", storeType = "", applicationID = "", userType = "fenreto", userKey = "", userPhone = "0",
			purchases = "[]", transactionID = "1", isPurchase = true, itemID = new int[4], itemCount = new int[4] };
		PacketManager.Instance.gameClient.RequestBillingVerify(verify);
		Settle();
		Assert.Equal(10, App.Instance.m_userData.Jewel);
		Assert.Equal(10, server.FindAccount(App.Instance.m_userData.m_uuid).jewel);
		Assert.Empty(EngineHost.Exceptions);
		PacketManager.Instance.DisConnect(true);
	}

	[Fact]
	public void TheLobbyTopShowsTheStaminaAndExperienceTheServerSends()
	{
		using var server = Harness.EnterLobby(a => { a.nickname = "Tester"; a.exp = 150; a.stamina = 12; a.staminaLimit = 40; });
		// the lobby's main screen shows its top-info bar on entry
		var top = UnityEngine.Object.FindObjectOfType<PageTopInfo>();
		Assert.Equal("Tester", top.m_userName.text);
		Assert.Equal("2", top.m_userLevel.text);
		Assert.Equal("40", top.m_maxStamina.text);
		Assert.Equal("25.0%", top.m_userExpPer.text);

		// experience from elsewhere arrives as a notice
		server.GiveExp(App.Instance.m_userData.m_uuid, 100);
		Harness.Pump(() => App.Instance.m_userData.Exp == 250);
		Assert.Equal("75.0%", top.m_userExpPer.text);
		Assert.Empty(EngineHost.Exceptions);
		PacketManager.Instance.DisConnect(true);
	}

	[Fact]
	public void TheUserInfoShowsTheUserAndItsSettingsAreKeptOnTheDevice()
	{
		using var server = Harness.EnterLobby(a => a.nickname = "Tester");
		PageAccountInfo info = OpenUserInfo();
		Assert.StartsWith("Tester#", info.m_nickName.text);
		Assert.Equal("1", info.m_userLevel.text);
		info.OnClickOpenSetting();
		PageSetting page = info.m_subPages[(int)PageAccountInfo.SubPageType.Setting].GetComponent<PageSetting>();
		page.OffBackgroundMusic();
		page.OnFrameRateHigh();

		// read back from the save file, as the next start does
		PrivateDBManager.Instance.m_gameSetting.m_isOnBGM = true;
		PrivateDBManager.Instance.m_gameSetting.Load();
		Assert.False(PrivateDBManager.Instance.m_gameSetting.m_isOnBGM);
		Assert.Equal((int)PrivateDBManager.PDBGameSetting.FrameRateLevel.High, PrivateDBManager.Instance.m_gameSetting.m_frameRateLevel);
		Assert.Equal(60, Util.GetTargetFrameRate());
		Assert.Empty(EngineHost.Exceptions);
		PacketManager.Instance.DisConnect(true);
	}

	[Fact]
	public void TheGuidePagesPageRoundAndShowOneGuideAtATime()
	{
		Harness.Boot();
		new GameObject("GameGuideMain").AddComponent<PageGameGuideMain>();
		var page = new GameObject("GameGuide01").AddComponent<PageGameGuide01>();
		page.m_toggleButtons = Widgets<UIToggle>(5);
		page.OnShow();
		page.OnClickPrevGuide();

		Assert.Equal(1, page.m_pagePositionObject.transform.childCount);
		Assert.StartsWith("Guide01_HeroSell5", page.m_pagePositionObject.transform.GetChild(0).name);
		Assert.Equal(new[] { false, false, false, false, true }, page.m_toggleButtons.Select(t => t.value).ToArray());
		page.OnClickNextGuide();
		Assert.StartsWith("Guide01_FoodGetting4", page.m_pagePositionObject.transform.GetChild(0).name);
		Assert.Empty(EngineHost.Exceptions);
	}

	[Fact]
	public void SkippingTheOpeningCutSceneGoesToTheLobby()
	{
		// the lobby of a user who has just made the nickname sends it into the cut-scene
		using var server = Harness.EnterLobby(a => a.tutorialSeq = (short)TUTORIAL_SEQ_PLAY.NickNameComplete);
		Harness.Pump(() => EngineHost.LoadedScene == SCENE_STATE.CutScene_Tutorial1.ToString());
		UnityEngine.Object.FindObjectOfType<CutSceneTutorial1>().OnClickSkip();
		// past the cut-scene, the lobby opens the first training dialog
		Harness.Pump(() => EngineHost.LoadedScene == SCENE_STATE.Lobby.ToString() && sgs_PanelManager.IsShowedPanel("Dialogue2", "Dialogue2"));
		Settle();
		Assert.Equal((short)TUTORIAL_SEQ_PLAY.StartTrainingGroundStep1, server.FindAccount(App.Instance.m_userData.m_uuid).tutorialSeq);
		Assert.Empty(EngineHost.Exceptions);
		PacketManager.Instance.DisConnect(true);
	}
}
