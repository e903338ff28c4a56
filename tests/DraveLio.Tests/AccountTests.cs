/*
 * End-to-end tests that boot the game client against an in-process game server and drive it
 * through its lobby screens, checking both the client's state and the server-side account
 * afterwards. Each test seeds the account through the setup callback of a Harness entry method,
 * then presses UI handlers directly and advances the engine with RunFrames, Settle or Pump before
 * asserting. Server, client singletons and the engine are shared process-wide, so each test ends
 * with Harness.End before its server is disposed by the using declaration.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// xUnit runs tests of one collection one after another, which keeps these tests from touching the
/// shared engine and singletons at the same time.
/// </summary>
[Collection("Engine")]
public class AccountTests
{
	static void Settle() { Harness.Settle(); }

	// The camera the lobby's screens and dialogs hang under.
	static void MainCamera()
	{
		var camera = new GameObject("Main Camera");
		// The tag is what lets Camera.main and anything that looks up the main camera find this
		// object.
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
	}

	// The lobby's option button opens the user info screen.
	static PageAccountInfo OpenUserInfo()
	{
		Lobby.Instance.OnClickOption();
		// Thirty frames give the option button's screen time to load before its panel component is
		// looked up; a null result here would mean the screen had not appeared yet.
		EngineHost.RunFrames(30);
		return Util.GetPanelComponent<PageAccountInfo>("UserInfo");
	}

	[Fact]
	public void ChangingTheLanguageFetchesTheEventListsAgain()
	{
		// A golden-time event that began yesterday, so it counts as running when the lists are
		// fetched, with one item the assertions trace through the refetch.
		var golden = new CommonExpansionEventData { eventType = ExpansionEventType.GoldenTime, beginTime = DateTime.Now.AddDays(-1),
			itemList = new List<EventItemInfo> { new EventItemInfo { referenceIndex = 301, itemCount = 2 } } };
		using var server = Harness.EnterLobby(a => a.expansionEvents.Add(golden));
		// Starting from Korean makes the switch to English an actual change, so the test only
		// passes if the change itself triggers the refetch.
		LocalizationManager.Instance.SetLanguage(SystemLanguage.Korean);
		PageAccountInfo page = OpenUserInfo();
		page.OnClickOpenLanguageChange();
		page.OnClickLanguageEnglish();
		Settle();

		// After the switch, the event must still be valid and still hold the server's item, which
		// holds only if the lists were fetched again rather than dropped.
		Assert.Equal(SystemLanguage.English, LocalizationManager.Instance.Language);
		Assert.True(GameEvent.Instance.IsExpansionEventValid(ExpansionEventType.GoldenTime));
		Assert.Equal(301, GameEvent.Instance.GetExpansionEvent(ExpansionEventType.GoldenTime).itemList[0].referenceIndex);
		Harness.End();
	}

	[Fact]
	public void LoggingInElsewhereEndsThisSession()
	{
		// Placeholder until the log-in callback below hands over the account's real id.
		Guid uuid = Guid.Empty;
		// The callback captures the account id so the second client can log in as the same
		// account.
		using var server = Harness.LogIn(a => uuid = a.uuid);
		// The forced log-out raises a message dialog, and dialogs need the main camera to hang
		// under.
		MainCamera();
		Assert.True(PacketManager.Instance.IsConnected);

		// the same account logs in from another device
		using var other = new Nettention.Proud.NetClient();
		var proxy = new TorriRa.Proxy();
		other.AttachProxy(proxy);
		bool joined = false;
		// Set from the join callback so the pump below can wait until the second client is
		// connected.
		other.JoinServerCompleteHandler = (info, reply) => joined = true;
		var param = new Nettention.Proud.NetConnectionParam { serverIP = "127.0.0.1", serverPort = (ushort)server.Port };
		// The second client declares the same protocol version the game client uses.
		param.protocolVersion.Set(ClientBase.PROTOCOLVERSION);
		Assert.True(other.Connect(param));
		// FrameMove drives the second client's network callbacks; without it the join never
		// completes.
		Harness.Pump(() => { other.FrameMove(); return joined; });
		// A log-in for the first session's account id, sent from the second connection.
		proxy.CG_Login(Nettention.Proud.HostID.HostID_Server, Nettention.Proud.RmiContext.ReliableSend, uuid, Version.CurrentVersionNumber, 1, 0, 0, 0);

		// The second client keeps being pumped while waiting for the server to drop the first
		// session.
		Harness.Pump(() => { other.FrameMove(); return !PacketManager.Instance.IsConnected; });
		// nothing more goes out from here; the message's OK leads back to log-in
		PacketManager.Instance.gameClient.RequestHeartBeat();
		EngineHost.RunFrames(10);
		Assert.False(PacketManager.Instance.IsConnected);
		Harness.End();
	}

	[Fact]
	public void TheCheatConsolesWorkOnlyOnADevelopmentServer()
	{
		GameServer.Account account = null;
		using var server = Harness.EnterLobby(a => account = a);
		sgs_PanelManager.ShowScreen("DebugCreateUnit", "DebugCreateUnit");
		EngineHost.RunFrames(5);
		DebugCreateUnit console = Util.GetPanelComponent<DebugCreateUnit>("DebugCreateUnit");
		// The unit code is left in the input, so the submit after enabling test packets sends it
		// again.
		console.m_input.value = "uc111011";
		console.OnSubmit();
		Settle();
		// With test packets not accepted, the submission changes neither the server account nor
		// the client's unit list.
		Assert.Empty(account.units);
		Assert.Empty(App.Instance.m_gameUnitList);

		// From here the server accepts the consoles' cheat packets.
		server.AcceptTestPackets = true;
		console.OnSubmit();
		console.m_input.value = "item 2001 5";
		console.OnSubmit();
		Settle();
		Assert.Single(account.units);
		// The client's unit list is keyed by the uuid string the server gave the new unit, so this
		// also checks that both sides agree on it.
		Assert.Equal(1110, App.Instance.m_gameUnitList[account.units[0].uuid.ToString()].BaseID);
		Assert.Equal(5, App.Instance.GetItemData(2001).ItemCount);

		// the quest console names the quest typed and makes it the current main quest
		sgs_PanelManager.ShowScreen("DebugChangeQuest", "DebugChangeQuest");
		EngineHost.RunFrames(5);
		DebugChangeQuest quest = Util.GetPanelComponent<DebugChangeQuest>("DebugChangeQuest");
		quest.m_input.value = "1002";
		// Two frames let the console look up the typed index and fill its result label before
		// anything is submitted.
		EngineHost.RunFrames(2);
		Assert.Equal("quest_title_1002: quest_subtitle_1002", quest.m_lbl_result.text);
		quest.OnSubmit();
		Settle();
		Assert.Equal(1002, account.mainQuest.questIndex);
		Assert.Equal(1002, App.Instance.m_mainQuestData.QuestIndex);
		Harness.End();
	}

	// Frames for a shown screen to send its requests, the answers, and frames for what they open to show.
	static void Shown()
	{
		EngineHost.RunFrames(5);
		Settle();
		EngineHost.RunFrames(5);
	}

	[Fact]
	public void TheGoldMinesCollectCompletesAMissionAndAnAchievementEachRewardedOnceFromTheirTable()
	{
		GameServer.Account account = null;
		using var server = Harness.EnterLobby(a =>
		{
			account = a;
			a.exp = 3600;
			// Created three days ago, so the account is not a brand-new one on its first day.
			a.created = DateTime.UtcNow.AddDays(-3);
		});
		Lobby.Instance.OnClickGoldmine();
		Shown();
		// The gold after the mine's collection is the baseline for the mission's 5000 reward
		// below.
		int gathered = (int)account.gold;
		// The lobby flags the mission button as new once the collect has completed the day's
		// mission.
		Assert.True(Lobby.Instance.m_missionButtonNew.activeSelf);

		// the completed achievement shows first
		Lobby.Instance.OnClickAchievement();
		Shown();
		PageAchievement page = PageAchievement.Instance;
		ItemAchievement achievement = page.m_ListView.m_ItemListScroll.GetComponentsInChildren<ItemAchievement>(true)[0];
		Assert.Equal("Gold 1", achievement.m_missionName.text);
		achievement.ClickAchievement();
		Shown();
		// Achievement 6 is the one shown first; after the click it is rewarded, and its item is
		// counted on both the client and the server.
		Assert.Equal(AchievementCompleteStatus.Rewarded, account.achievements.Single(a => a.achievementID == 6).completeStatus);
		Assert.Equal(2, App.Instance.GetItemData(301).ItemCount);
		Assert.Equal(2, account.items.Single(i => i.referenceIndex == 301).itemCount);

		// the day's gold mine mission pays its gold and exp; the soul spring's, not yet done, offers nothing to claim
		sgs_PanelManager.ShowParentScreen();
		page.OnClickDailyMissionTab();
		Shown();
		ItemDailyMission[] missions = page.m_gridMissionPanel.GetComponentsInChildren<ItemDailyMission>(true);
		// The mission items are named by their mission ids, 1 for the gold mine and 2 for the soul
		// spring.
		ItemDailyMission gold = missions.Single(m => m.name == "1"), spring = missions.Single(m => m.name == "2");
		Assert.False(spring.m_missionGetReward.gameObject.activeSelf);
		gold.ClickDailyMission();
		// Clicking the unfinished soul spring mission must claim nothing; its status stays Playing
		// below.
		spring.ClickDailyMission();
		Shown();
		Assert.Equal(gathered + 5000, account.gold);
		Assert.Equal(gathered + 5000, App.Instance.m_userData.Gold);
		// 3600 + 10: exactly one exp reward was paid, so the second click gave nothing.
		Assert.Equal(3610, account.exp);
		Assert.Equal(MissionCompleteStatus.Complete, account.missions.Single(m => m.missionID == 1).completeStatus);
		Assert.Equal(MissionCompleteStatus.Playing, account.missions.Single(m => m.missionID == 2).completeStatus);
		Harness.End();
	}

	[Fact]
	public void TheDaysAllClearMissionPaysEachItemOfItsRow()
	{
		// two of the day's three other missions rewarded, the third done: its reward completes the all-clear
		using var server = Harness.EnterLobby(a =>
		{
			// Seeded missions count only for the current mission day, so the day is set to today.
			a.missionDay = DateTime.Now.Date;
			// Mission 3 is done but its reward is not yet taken, so the first click below claims
			// it.
			a.missions.Add(new MissionData { missionID = 3, type = MissionType.BuyStamina, progressValue = 1, completeStatus = MissionCompleteStatus.Reward });
			// The all-clear needs one more rewarded mission; mission 3's reward supplies it before
			// mission 4 is clicked.
			a.missions.Add(new MissionData { missionID = 4, type = MissionType.AllClear, progressValue = 2 });
		});
		Lobby.Instance.OnClickAchievement();
		Shown();
		PageAchievement.Instance.OnClickDailyMissionTab();
		Shown();
		PageAchievement.Instance.m_gridMissionPanel.GetComponentsInChildren<ItemDailyMission>(true).Single(m => m.name == "3").ClickDailyMission();
		Shown();
		PageAchievement.Instance.m_gridMissionPanel.GetComponentsInChildren<ItemDailyMission>(true).Single(m => m.name == "4").ClickDailyMission();
		Shown();
		// Expected values are read from DB_mission, so the test follows edits to the table's rows.
		Assert.Equal(GameServer.Tables.Int("DB_mission", 4, 8), App.Instance.GetItemData(GameServer.Tables.Int("DB_mission", 4, 7))?.ItemCount);
		// The jewels are mission 3's reward plus the all-clear's, from their two rows.
		Assert.Equal(GameServer.Tables.Int("DB_mission", 3, 8) + GameServer.Tables.Int("DB_mission", 4, 10), App.Instance.m_userData.Jewel);
		Harness.End();
	}

	[Fact]
	public void AttendanceAndTheNewbieWeekSendTheirTablesRewardsByMailOncePerDay()
	{
		GameServer.Account account = null;
		using var server = Harness.EnterLobby(a => { account = a; a.created = DateTime.UtcNow.AddDays(-1); });
		Assert.True(Lobby.Instance.m_calenderButtonNew.activeSelf);
		Lobby.Instance.OnClickCalender();
		Shown();
		PageCalendar calendar = PageCalendar.Instance;
		// The attendance calendar lays out 28 day cells.
		Assert.Equal(28, calendar.m_gridCalendarPanel.GetComponentInChildren<GridManager>().Count);
		calendar.OnClickCalendeItem();
		Shown();
		Assert.Equal("SYS_mailbox_send_01", Util.GetPanelComponent<PageReport>("Report").m_messageBox.text);
		// The claim sends two mails, one per reward item, in this order.
		Assert.Equal(new[] { 301, 1 }, account.mails.Select(m => m.attachedItemId));
		Assert.Equal(1, account.attendanceDays);

		// a second claim the same day is the page's to refuse
		Util.HideOkDialog();
		calendar.OnClickCalendeItem();
		Shown();
		Assert.Equal("SYS_common_alreadyreward_01", UnityEngine.Object.FindObjectOfType<SimpleMessagePopup>().m_labelMessage.text);
		// The refused claim sends no further mail.
		Assert.Equal(2, account.mails.Count);

		// the newbie week's two open days, each in turn
		sgs_PanelManager.ShowParentScreen();
		Shown();
		Lobby.Instance.OnClickCalenderNR();
		Shown();
		PageCalendarNewReturn week = PageCalendarNewReturn.Instance;
		// The second day's slot shows its reward count before anything is claimed.
		Assert.Equal("x2", week.m_rewardItemCount[1].text);
		week.OnClickOKItem();
		Shown();
		Assert.True(week.m_rewardIng[1].activeSelf);
		// A second claim takes the next open day; after it the button turns off because no open
		// day is left.
		week.OnClickOKItem();
		Shown();
		Assert.False(week.m_rewardButton.isEnabled);
		Assert.Equal(new[] { AchievementCompleteStatus.Rewarded, AchievementCompleteStatus.Rewarded, AchievementCompleteStatus.Playing },
			account.newbieMissions.Take(3).Select(m => m.completeStatus));
		// Two attendance mails plus one per newbie-week claim.
		Assert.Equal(4, account.mails.Count);
		Harness.End();
	}

	[Fact]
	public void AUserBackFromAwayGetsTheComebackWeekOnTheEventsPageAndTheCalendar()
	{
		GameServer.Account account = null;
		// Last log-in fifteen days ago makes the client treat the user as a comeback user, as
		// asserted next.
		using var server = Harness.EnterLobby(a => { account = a; a.lastLogin = DateTime.UtcNow.AddDays(-15); });
		Assert.Equal(LoginUserType.Comeback, App.Instance.m_userData.m_userType);
		Lobby.Instance.OnClickEvent();
		Shown();
		PageEventRewardAll page = PageEventRewardAll.Instance;
		page.OnClickShowComeback();
		Shown();
		ItemEventRewardComeback first = page.m_gridComeback.Get(0).GetComponent<ItemEventRewardComeback>();
		// Only the first comeback day can be claimed; the second day's button is off.
		Assert.False(page.m_gridComeback.Get(1).GetComponent<ItemEventRewardComeback>().m_btnReward.isEnabled);
		first.OnClickReward();
		Shown();
		Assert.True(first.m_objComplete.activeSelf);
		// The reward arrives as the single mail, carrying the item from row 301 of DB_mission.
		Assert.Equal(GameServer.Tables.Int("DB_mission", 301, 7), account.mails.Single().attachedItemId);

		page.OnClickClose();
		Shown();
		Lobby.Instance.OnClickCalenderNR();
		Shown();
		Assert.Equal("SYS_calendarndar_return_01", PageCalendarNewReturn.Instance.m_title.text);
		Assert.False(PageCalendarNewReturn.Instance.m_rewardButton.isEnabled);
		Harness.End();
	}

	[Fact]
	public void TheEventsPagePaysItsTableRewardsOnceAndTheServersEventsAndNoticesShow()
	{
		// The server is built by hand because the events and notices must be in place before the
		// log-in fetches them.
		using var server = new GameServer.Server();
		server.Start(0);
		server.Events.Add(new EventData { type = GameEventType.HotTime, title = "Gold x2", event_attr = "gold", beginTime = DateTime.Now.AddHours(-1), endTime = DateTime.Now.AddDays(1),
			desc = "", imgUrl = "", event_productID = "", itemList = new List<GameItemInfo>() });
		server.Notices.Add(new NoticeInfo { seq = 1, title = "Update", desc = "", url = "", beginTime = DateTime.Now.AddHours(-1), endTime = DateTime.Now.AddDays(1) });
		// the lists the log-in fetches; a gem pack of 1000 and 100, paid: VIP 5
		GameServer.Account account = null;
		// Row 103 of DB_shop_money is bought and paid on the way in, which sets the VIP level used
		// below; setup raises exp so the level-arrival reward can be claimed.
		using var patch = AndroidTests.StartAPaidPlayerToTheLobby(server, 103, a => { account = a; a.exp = 6600; });
		Shown();
		Assert.True(Lobby.Instance.m_hotTimeEventButton.gameObject.activeSelf);

		Lobby.Instance.OnClickEvent();
		Shown();
		PageEventRewardAll page = PageEventRewardAll.Instance;
		page.OnClickShowUserLevel();
		ItemEventRewardUserLevel level10 = page.m_gridUserLevel.Get(0).GetComponent<ItemEventRewardUserLevel>();
		Assert.False(page.m_gridUserLevel.Get(1).GetComponent<ItemEventRewardUserLevel>().m_btnReward.isEnabled);
		level10.OnClickReward();
		Shown();
		Assert.Equal(1, account.items.Single(i => i.referenceIndex == 301).itemCount);
		Assert.Equal(1, App.Instance.GetItemData(301).ItemCount);
		// The event records one accepted claim.
		Assert.Equal(1, GameEvent.Instance.GetLevelArrivalEvent(ExpansionEventType.LevelArrival).accept);
		// a second claim is refused
		level10.OnClickReward();
		Shown();
		Assert.Equal(1, account.items.Single(i => i.referenceIndex == 301).itemCount);
		// The refused claim leaves no reward request in progress.
		Assert.False(GameEvent.Instance.IsProgressExpansionEventReward);

		// VIP 5's free keys of the day, and its discount bundle for jewels
		page.OnClickShowVIPDaily();
		page.m_gridVIPDaily.Get(2).GetComponent<ItemEventRewardVIPDaily>().OnClickReward();
		Shown();
		Assert.Equal(3 + 2, account.staminaKey);
		page.OnClickShowVIPShop();
		// The VIP shop bundle is paid in jewels; the assertions check the jewels left and that one
		// more item arrived.
		page.m_gridVIPShop.Get(0).GetComponent<ItemEventRewardVIPShop>().OnClickBuy();
		Shown();
		Assert.Equal(1000, account.jewel);
		Assert.Equal(1000, App.Instance.m_userData.Jewel);
		Assert.Equal(2, account.items.Single(i => i.referenceIndex == 301).itemCount);

		page.OnClickClose();
		Shown();
		Lobby.Instance.OnClickUpdateNotice();
		Shown();
		Assert.Equal("Update", Util.GetPanelComponent<PageEventUpdateNotice>("Event_Update").m_lblTitle.text);
		Harness.End();
	}

	[Fact]
	public void TheLobbyTopShowsTheStaminaAndExperienceTheServerSends()
	{
		using var server = Harness.EnterLobby(a => { a.nickname = "Tester"; a.exp = 150; a.stamina = 12; a.staminaLimit = 40; });
		// the lobby's main screen shows its top-info bar on entry
		var top = UnityEngine.Object.FindObjectOfType<PageTopInfo>();
		Assert.Equal("Tester", top.m_userName.text);
		// The asserted percentages fit a level whose full span is 200 exp: 150 shows 25%, and 100
		// more moves it to 75%.
		Assert.Equal("2", top.m_userLevel.text);
		Assert.Equal("40", top.m_maxStamina.text);
		Assert.Equal("25.0%", top.m_userExpPer.text);

		// experience from elsewhere arrives as a notice
		server.GiveExp(App.Instance.m_userData.m_uuid, 100);
		Harness.Pump(() => App.Instance.m_userData.Exp == 250);
		Assert.Equal("75.0%", top.m_userExpPer.text);
		Harness.End();
	}

	[Fact]
	public void TheUserInfoShowsTheUserAndItsSettingsAreKeptOnTheDevice()
	{
		using var server = Harness.EnterLobby(a => a.nickname = "Tester");
		PageAccountInfo info = OpenUserInfo();
		// The nickname is shown with a suffix after '#'.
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
		// The High frame-rate level maps to a 60 fps target.
		Assert.Equal(60, Util.GetTargetFrameRate());
		Harness.End();
	}

	[Fact]
	public void TheGameGuidePagesRoundItsPartsAndAShopsNpcSpeaksItsGuideText()
	{
		using var server = Harness.EnterLobby(a => a.exp = 3600);
		UnityEngine.Object.FindObjectOfType<PageTopInfo>().OnClickGameGuide();
		Shown();
		Util.GetPanelComponent<PageGameGuideMain>("GameGuideMain").OnClickGameGuide03();
		Shown();
		PageGameGuide03 guide = Util.GetPanelComponent<PageGameGuide03>("GameGuide03");
		Assert.Equal("1/5", guide.m_currentPage.text);
		guide.OnClickPrevGuide();
		// Stepping back from the first page lands on a last page numbered 4/4, with the third part
		// toggled on.
		Assert.Equal("4/4", guide.m_currentPage.text);
		Assert.Equal(new[] { false, false, true }, guide.m_toggleButtons.Select(t => t.value));
		Assert.StartsWith("Guide03_Arena4", guide.m_pagePositionObject.transform.GetChild(0).name);
		// Only the current page's object is kept under the position holder.
		Assert.Equal(1, guide.m_pagePositionObject.transform.childCount);

		sgs_PanelManager.ShowParentScreen();
		// Two steps back, from the guide part to the guide menu and then to the lobby.
		sgs_PanelManager.ShowParentScreen();
		Shown();
		Lobby.Instance.OnClickRestaurant();
		Shown();
		PageRestaurant.Instance.OnClickNPC();
		Assert.Equal("guide_restaurant_01", UnityEngine.Object.FindObjectOfType<GuideInfo>().m_labelMessage.text);
		Harness.End();
	}

	[Fact]
	public void SkippingTheOpeningCutSceneGoesToTheLobby()
	{
		// the lobby of a user who has just made the nickname sends it into the cut-scene
		using var server = Harness.EnterLobby(a => a.tutorialSeq = (short)TUTORIAL_SEQ_PLAY.NickNameComplete);
		// The lobby moves a user at the nickname-complete step into the first tutorial cut-scene.
		Harness.Pump(() => EngineHost.LoadedScene == SCENE_STATE.CutScene_Tutorial1.ToString());
		UnityEngine.Object.FindObjectOfType<CutSceneTutorial1>().OnClickSkip();
		// past the cut-scene, the lobby opens the first training dialog
		Harness.Pump(() => EngineHost.LoadedScene == SCENE_STATE.Lobby.ToString() && sgs_PanelManager.IsShowedPanel("Dialogue2", "Dialogue2"));
		Settle();
		// Skipping the cut-scene moves the server's tutorial step on to the first training-ground
		// step.
		Assert.Equal((short)TUTORIAL_SEQ_PLAY.StartTrainingGroundStep1, server.FindAccount(App.Instance.m_userData.m_uuid).tutorialSeq);
		Harness.End();
	}
}
