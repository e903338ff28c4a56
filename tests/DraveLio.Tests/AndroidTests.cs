using System;
using System.Linq;
using UnityEngine;
using Xunit;

// The player's Android mode: the start on a phone, where the game signs in on the NM SDK and logs in with its player id.
[Collection("Engine")]
public class AndroidTests
{
	// The app started on an Android phone (newDevice: one with no saved data) up to the lobby.
	static PatchServer.Server StartToTheLobby(GameServer.Server game, bool newDevice)
	{
		PatchServer.Server patch = StartTests.BootPlayer(game, newDevice: newDevice, device: UnityPlayer.AndroidDevice.Use);
		if (newDevice) StartTests.AcceptTermsAndDownload();
		Harness.Pump(() => Application.loadedLevelName == SCENE_STATE.Lobby.ToString() && Lobby.Instance != null);
		Harness.Settle();
		return patch;
	}

	// The app started again on a phone whose player got past the tutorial (and whose account setup filled), up to the lobby's main screen.
	static PatchServer.Server StartAPlayerToTheLobby(GameServer.Server game, Action<GameServer.Account> setup = null)
	{
		using (StartToTheLobby(game, true)) PacketManager.Instance.DisConnect(true);
		GameServer.Account account = game.FindAccount(App.Instance.m_userData.m_uuid);
		account.tutorialSeq = (short)TUTORIAL_SEQ_PLAY.DevelopmentFullSkip;
		if (setup != null) setup(account);
		return StartToTheLobby(game, false);
	}

	// As StartAPlayerToTheLobby, then the top bar's jewel button and the money shop's gem pack of DB_shop_money row gem, paid:
	// only a test pays the store and the billing service. Its VIP exp opens the VIP jobs; the lobby's main screen shows again.
	internal static PatchServer.Server StartAPaidPlayerToTheLobby(GameServer.Server game, int gem, Action<GameServer.Account> setup = null)
	{
		PatchServer.Server patch = StartAPlayerToTheLobby(game, setup);
		UnityPlayer.AndroidDevice.Store.Paid = true;
		game.BillingPaid = true;
		UnityEngine.Object.FindObjectOfType<PageTopInfo>().OpenGem();
		EngineHost.RunFrames(3);
		BuyGem(gem);
		Util.GetPanelComponent<PageReport>("Report").OnOK();
		PageShopMoney.Instance.OnEscape();
		Harness.Pump(() => sgs_PanelManager.Instance.IsActivedLobbyMainScreen() && !AutoShowScreen.Instance.IsAlreadyCheckAutoScreens);
		return patch;
	}

	// The lobby's option button opens the user info screen on its account page.
	static PageAccountInfo OpenUserInfo()
	{
		Lobby.Instance.OnClickOption();
		EngineHost.RunFrames(3);
		Assert.True(sgs_PanelManager.IsShowedPanel("UserInfo", "UserInfo"));
		return Util.GetPanelComponent<PageAccountInfo>("UserInfo");
	}

	[Fact]
	public void ANewPhoneSignsInAsAGuestAndItsPlayerIdLogsInAgain()
	{
		using var game = new GameServer.Server();
		game.Start(0);
		using (StartToTheLobby(game, true))
		{
			// the guest's player id got an account on its first log-in, and the store connected
			GameServer.Account account = game.FindAccount(App.Instance.m_userData.m_uuid);
			Assert.Equal(NMSession.GetInstance().GetPlayerID(), account.fenretoPlayerID);
			Assert.Equal(game.WorldNumber, App.Instance.m_userData.m_worldID);
			Assert.True(Billing.Instance.IsActive);
			Harness.End();
		}

		// the app starts again on the same phone: the player id logs in to its account, none is made
		Guid first = App.Instance.m_userData.m_uuid;
		DateTime firstLogin = game.FindAccount(first).lastLogin;
		using (StartToTheLobby(game, false))
		{
			Assert.Equal(first, App.Instance.m_userData.m_uuid);
			Assert.True(game.FindAccount(first).lastLogin > firstLogin);
			Assert.Equal(game.WorldNumber, App.Instance.m_userData.m_worldID);
			Harness.End();
		}
	}

	// Seconds from now to the first of these hours of the day still ahead (today or tomorrow) and its place in the list.
	static (int seconds, int index) NextHour(params int[] hours)
	{
		for (int day = 0; day < 2; day++)
			for (int i = 0; i < hours.Length; i++)
			{
				double seconds = (DateTime.Today.AddDays(day).AddHours(hours[i]) - DateTime.Now).TotalSeconds;
				if (seconds > 0) return ((int)seconds, i);
			}
		throw new InvalidOperationException();
	}

	[Fact]
	public void TheAccountPagesServerChangeStartsAgainOnTheOtherWorld()
	{
		using var game = new GameServer.Server();
		game.Start(0);
		using var patch = StartAPlayerToTheLobby(game);
		Guid uuid = App.Instance.m_userData.m_uuid;
		OpenUserInfo().OnClickServerChange();
		SelectServerPopup worlds = UnityEngine.Object.FindObjectOfType<SelectServerPopup>();
		worlds.m_tglSevers[1].OnClick();
		worlds.OnClickConfirm();
		EngineHost.RunFrames(30);
		Util.GetPanelComponent<PageReport>("Report2").OnOK();
		Harness.Pump(() => Application.loadedLevelName == SCENE_STATE.Patch.ToString());
		Harness.Pump(() => Application.loadedLevelName == SCENE_STATE.Lobby.ToString() && Lobby.Instance != null);
		Harness.Settle();
		Assert.Equal("Second", App.Instance.m_worldInfo.name);
		Assert.Equal(uuid, App.Instance.m_userData.m_uuid);
		Harness.End();
	}

	[Fact]
	public void LeavingTheGameSchedulesTheRefreshNoticesAndComingBackCancelsThem()
	{
		using var game = new GameServer.Server();
		game.Start(0);
		using var patch = StartToTheLobby(game, true);
		var scheduled = UnityPlayer.AndroidDevice.Sdk.LocalNotifications;
		Assert.Empty(scheduled);

		EngineHost.SendApplicationPause(true);
		// the settings' default slots: stamina at 8 and 12 o'clock, the shop at 9 and 15 o'clock
		var stamina = NextHour(GameEvent.StaminaRewardHours[0, 0], GameEvent.StaminaRewardHours[1, 0]);
		var shop = NextHour(9, 15);
		Assert.Equal(new[] { "SYS_localpush_stamina_0" + (stamina.index + 1), "SYS_localpush_shoprefresh_0" + (shop.index + 1) }.Select(LocalizationManager.Instance.GetString),
			scheduled.Select(n => n.message));
		Assert.InRange(scheduled[0].seconds, stamina.seconds, stamina.seconds + 5);
		Assert.InRange(scheduled[1].seconds, shop.seconds, shop.seconds + 5);
		Assert.Equal(scheduled.Select(n => n.id), PrivateDBManager.Instance.m_deviceLocalStatus.m_localPushIds);

		EngineHost.SendApplicationPause(false);
		Assert.Empty(scheduled);
		Assert.Empty(PrivateDBManager.Instance.m_deviceLocalStatus.m_localPushIds);
		Harness.End();
	}

	[Fact]
	public void ThePushPagesSwitchesAreKeptByThePushServiceAndShownAtTheNextOpen()
	{
		using var game = new GameServer.Server();
		game.Start(0);
		using var push = new UnityPlayer.PushServer();
		push.Start();
		using var patch = StartAPlayerToTheLobby(game);
		PageAccountInfo info = OpenUserInfo();
		var page = info.m_subPages[(int)PageAccountInfo.SubPageType.PushNotification].GetComponent<PagePushNotification>();
		var setting = PrivateDBManager.Instance.m_gameSetting;

		// the service knows no flags of this player yet: the page says it could not read them
		info.OnClickOpenPushNotification();
		Harness.Pump(() => UnityEngine.Object.FindObjectOfType<SimpleMessagePopup>() != null);
		Assert.Equal(LocalizationManager.Instance.GetString("UI_userinfo_alram_17"), UnityEngine.Object.FindObjectOfType<SimpleMessagePopup>().m_labelMessage.text);
		Harness.Pump(() => !PopupManager.Instance.IsInstancedInputBlockPopup());

		// game push off: the service saves the three flags and the page shows the game rows off
		page.OnClickOffGamePushAlarm();
		Harness.Pump(() => !PopupManager.Instance.IsInstancedInputBlockPopup() && !setting.m_isOnGamePushAlarm);
		EngineHost.RunFrames(2);
		Assert.True(page.m_offGamePushAlarm.value);
		Assert.False(page.m_onStaminaAlarm01.GetComponent<BoxCollider>().enabled);

		// at the next open the page shows what the service saved, over what the phone kept
		setting.m_isOnGamePushAlarm = true;
		info.OnClickOpenUserInfo();
		info.OnClickOpenPushNotification();
		Harness.Pump(() => !PopupManager.Instance.IsInstancedInputBlockPopup());
		EngineHost.RunFrames(2);
		Assert.False(setting.m_isOnGamePushAlarm);
		Assert.True(page.m_onAppPushAlarm.value && page.m_onNoticePushAlarm.value && page.m_offGamePushAlarm.value);
		Harness.End();
	}

	[Fact]
	public void TheCouponViewAndTheChannelLinksEndAsThePhoneAnswersAndThePageShowsNoLink()
	{
		using var game = new GameServer.Server();
		game.Start(0);
		using var patch = StartAPlayerToTheLobby(game);
		PageAccountInfo info = OpenUserInfo();
		int jewels = App.Instance.m_userData.Jewel;

		// the coupon view closes with nothing entered; with a coupon entered the game server checks it (it holds none)
		info.OnClickShowCouponView();
		UnityPlayer.AndroidDevice.Sdk.CouponRewarded = true;
		info.OnClickShowCouponView();
		Harness.PumpUntilSent("CG_RequestCouponVerify");
		Harness.Settle();
		Assert.Equal(jewels, App.Instance.m_userData.Jewel);

		// no channel is signed in on this phone: each link ends at once and the page redraws it unlinked
		foreach (Action link in new Action[] { info.OnClickConnectFaceBook, info.OnClickConnectGooglePlus })
		{
			link();
			Harness.Pump(() => NMStatus.Instance.m_connectingChannelName.Length > 0);
			Harness.Pump(() => NMStatus.Instance.m_connectingChannelName.Length == 0);
			Assert.False(PopupManager.Instance.IsInstancedInputBlockPopup());
		}
		string unlinked = LocalizationManager.Instance.GetString("SYS_account_connect_09");
		Assert.Equal(new[] { unlinked, unlinked }, new[] { info.m_facebookStatus.text, info.m_googlePlusStatus.text });
		Assert.True(info.m_facebookBtn.isEnabled && info.m_googlePlusBtn.isEnabled);
		Assert.False(info.m_facebookInviteBtn.gameObject.activeSelf);

		// the Facebook invite fails without a word
		info.OnClickShowFacebookInviteFriends();
		EngineHost.RunFrames(5);
		Assert.False(sgs_PanelManager.IsShowedPanel("Report", "Report"));
		Harness.End();
	}

	// Picks the gem of DB_shop_money row gem in the shown money shop and accepts the question a player with no linked channel
	// gets first for the monthly gem (101); the store's payment runs from there to its end.
	static void BuyGem(int gem)
	{
		UnityEngine.Object.FindObjectsOfType<ItemShopMoney>().First(item => item.GetID() == gem).SelectItem();
		EngineHost.RunFrames(3);
		if (gem == 101)
		{
			PageReport question = Util.GetPanelComponent<PageReport>("Report2");
			Assert.Equal(LocalizationManager.Instance.GetString("SYS_shop_02"), question.m_messageBox.text);
			question.OnOK();
		}
		Harness.Pump(() => Billing.Instance.IsInProgress);
		Harness.Pump(() => !Billing.Instance.IsInProgress);
		Harness.Settle();
		EngineHost.RunFrames(2);
		Assert.False(PopupManager.Instance.IsInstancedInputBlockPopup());
	}

	[Fact]
	public void AGemFromTheMoneyShopIsGivenOnlyOnceItsPaymentIsPaidWithItsVipExpAndTheMonthlyGemsService()
	{
		using var game = new GameServer.Server();
		game.Start(0);
		using var patch = StartAPlayerToTheLobby(game);
		GameServer.Account account = game.FindAccount(App.Instance.m_userData.m_uuid);
		int jewels = account.jewel;

		// the top bar's jewel button opens the money shop on its gems; the store refuses the payment: nothing is given
		UnityEngine.Object.FindObjectOfType<PageTopInfo>().OpenGem();
		EngineHost.RunFrames(3);
		BuyGem(101);
		PageReport report = Util.GetPanelComponent<PageReport>("Report");
		Assert.Equal(string.Format(LocalizationManager.Instance.GetString("SYS_adventureshop_fail_01"), 3, "0"), report.m_messageBox.text);
		Assert.Equal(jewels, account.jewel);
		report.OnOK();

		// paid at the store and at the billing service: the row's jewels are given, the store's purchase consumed, the jewels shown
		UnityPlayer.AndroidDevice.Store.Paid = true;
		game.BillingPaid = true;
		BuyGem(101);
		jewels += DB.GetInt(DF.TABLE.DB_shop_money, DF.DB_shop_money.value_org, 101);
		Assert.Equal(LocalizationManager.Instance.GetString("SYS_adventureshop_purchase_01"), Util.GetPanelComponent<PageReport>("Report").m_messageBox.text);
		Assert.Equal(jewels, account.jewel);
		Assert.Equal(jewels, App.Instance.m_userData.Jewel);
		Assert.Equal(Util.GetNumberCommaString(jewels), PageShopMoney.Instance.m_topInfo.m_jewel.text);
		// and its VIP exp, which the client is told with the VIP level it reaches
		Assert.Equal(DB.GetInt(DF.TABLE.DB_shop_money, DF.DB_shop_money.value_org, 101), account.vipExp);
		Assert.Equal(account.vipExp, App.Instance.m_userData.m_vipData.VipExp);
		Assert.Equal("2", PageShopMoney.Instance.m_topInfo.m_userVIPLevel.text);
		Harness.End();

		// the monthly service started: the next start shows its days, and the monthly gem's tap takes the day's jewels
		using (StartToTheLobby(game, false))
		{
			Assert.Equal(30, App.Instance.m_userData.m_vipData.MonthVipDay);
			UnityEngine.Object.FindObjectOfType<PageTopInfo>().OpenGem();
			EngineHost.RunFrames(3);
			UnityEngine.Object.FindObjectsOfType<ItemShopMoney>().First(item => item.GetID() == 101).SelectItem();
			Harness.Settle();
			jewels += DB.GetInt(DF.TABLE.DB_shop_money, DF.DB_shop_money.value_org, 101);
			Assert.Equal(jewels, account.jewel);
			Assert.Equal(jewels, App.Instance.m_userData.Jewel);
			Harness.End();
		}
	}

	// the VIP level a paid gem earns (its jewels as VIP exp: VIP 2) opens the story stage's 10-use clear ticket and the
	// explorer stage's clear ticket, each clearing a cleared stage from its row
	[Fact]
	public void APaidGemsVipLevelOpensTheTenUseAndTheExplorersClearTickets()
	{
		using var game = new GameServer.Server();
		game.Start(0);
		using var patch = StartAPaidPlayerToTheLobby(game, 101, a =>
		{
			a.exp = 50 * 11 * 12;
			a.stamina = 60;
			a.staminaKey = 5;
			a.clearTicket = 11;
			a.nickname = "tester";
			a.lastMainQuest = 1002;
			a.storyStages[0] = StagesTests.Story(1, 1, 3);
			a.explorerStages[0].clearStarCount[0] = 3;
		});
		GameServer.Account account = game.FindAccount(App.Instance.m_userData.m_uuid);
		Assert.Equal(2, App.Instance.m_userData.m_vipData.VipLevel);

		Lobby.Instance.OnClickStory();
		StagesTests.Frames();
		StagesTests.StageButton(1).SelectStoryStage();
		StagesTests.Frames();
		PageStoryStage stage = StagesTests.Shown<PageStoryStage>();
		stage.OnClickUseClearTicketMax();
		StagesTests.Frames();
		Assert.Equal(1, account.clearTicket);
		Assert.Equal("1", stage.m_clearTicketCount.text);
		Assert.Equal(0, account.stamina);
		Assert.Equal(10, account.items.Single(item => item.referenceIndex == 301).itemCount);
		stage.OnEscape();
		StagesTests.Frames();

		Lobby.Instance.OnClickSpecialExplorer();
		StagesTests.Frames();
		StagesTests.Shown<PageMapSpecialExplorer>().m_explorerStageList[0].OnClickStage();
		StagesTests.Frames();
		StagesTests.Shown<PageStoryStage>().OnClickUseClearTicket();
		StagesTests.Frames();
		Assert.Equal(0, account.clearTicket);
		Assert.Equal(0, account.staminaKey);
		Assert.Equal(10, App.Instance.m_userData.ArcaneStone);
		Harness.End();
	}
}
