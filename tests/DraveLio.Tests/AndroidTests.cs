using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The player's Android mode: the start on a phone, where the game signs in on the NM SDK and logs in with its player id.
[Collection("Engine")]
public class AndroidTests : IDisposable
{
	// Each test is a new start of the app: no NM session and no store connection are left from an earlier one.
	public AndroidTests() { NewProcess(); }

	public void Dispose()
	{
		NewProcess();
		EngineHost.Reset();
	}

	static void NewProcess()
	{
		const BindingFlags Static = BindingFlags.NonPublic | BindingFlags.Static;
		typeof(NMSession).GetField("sInstance", Static).SetValue(null, null);
		typeof(FPSingleton<Billing>).GetField("_instance", Static).SetValue(null, null);
		typeof(DraveLio.IAP.IAP).GetField("_instance", Static).SetValue(null, null);
	}

	// The app started on an Android phone (newDevice: one with no saved data) up to the lobby.
	static PatchServer.Server StartToTheLobby(GameServer.Server game, bool newDevice)
	{
		PatchServer.Server patch = StartTests.BootPlayer(game, newDevice: newDevice, device: UnityPlayer.AndroidDevice.Use);
		if (newDevice) StartTests.AcceptTermsAndDownload();
		Harness.Pump(() => Application.loadedLevelName == SCENE_STATE.Lobby.ToString() && Lobby.Instance != null);
		Harness.Settle();
		return patch;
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
			Assert.Empty(EngineHost.Exceptions);
			PacketManager.Instance.DisConnect(true);
		}

		// the app starts again on the same phone: the player id logs in to its account, none is made
		Guid first = App.Instance.m_userData.m_uuid;
		DateTime firstLogin = game.FindAccount(first).lastLogin;
		NewProcess();
		using (StartToTheLobby(game, false))
		{
			Assert.Equal(first, App.Instance.m_userData.m_uuid);
			Assert.True(game.FindAccount(first).lastLogin > firstLogin);
			Assert.Equal(game.WorldNumber, App.Instance.m_userData.m_worldID);
			Assert.Empty(EngineHost.Exceptions);
			PacketManager.Instance.DisConnect(true);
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
		Assert.Empty(EngineHost.Exceptions);
		PacketManager.Instance.DisConnect(true);
	}
}
