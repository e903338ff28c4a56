/*
 * Drives the client against the game in two ways. Card level and stats are computed from the
 * loaded DB tables with no network. A raw NetServer carrying the generated TorriRa stub and
 * PrireNia proxy stands in for the game server, so the test can hold replies back and watch how
 * the client's request queue behaves. Both tests boot the engine first and join the Engine
 * collection.
 */
using System;
using System.Diagnostics;
using Nettention.Proud;
using UnityEngine;
using Xunit;

[Collection("Engine")]
public class GameTests
{
	static void Boot() { Harness.Boot(); }
	static void Pump(Func<bool> done) { Harness.Pump(done); }

	[Fact]
	public void UnitLevelAndStatsComeFromTheTables()
	{
		Boot();
		// With a second argument of 1, exp 0 is level 1, 100 is level 2, and 99999 lands on level
		// 20.
		Assert.Equal(1, CardData.CalculateLevel(0, 1));
		Assert.Equal(2, CardData.CalculateLevel(100, 1));
		Assert.Equal(20, CardData.CalculateLevel(99999, 1));

		var card = new CardData(CardData.PLAYER_TYPE.CURRENT_PLAYER, "unit-1", 10010, 650, 1, 1);
		Assert.Equal(4, card.Level);
		Assert.Equal(19000, card.m_expLimit);
		Assert.Equal(SOUL_DAMAGE_TYPE.PHYSICAL, card.AttackType);
		// Each default stat is its base plus per-level growth times three, which is level 4 minus
		// one: 300 + 12 × 3 = 336 attack, the figure the passive multiplies below.
		Assert.Equal(12 * 3 + 300f, card.GetDefaultStat(CardData.Status.Attack));
		Assert.Equal(5 * 3 + 120f, card.GetDefaultStat(CardData.Status.PhysicalDefence));
		Assert.Equal(4 * 3 + 80f, card.GetDefaultStat(CardData.Status.MagicalDefence));
		Assert.Equal(60 * 3 + 2000f, card.GetDefaultStat(CardData.Status.MaxHealth));
		Assert.Equal(2.5f, card.GetDefaultStat(CardData.Status.AttackRange));
		// the evolution's passive adds 10% of the base attack
		Assert.Equal(336f * 1.1f, card.GetTotalStat(CardData.Status.Attack), 3);
		Assert.Equal(12f, card.GetTotalStat(CardData.Status.GuardChance));
		// None of the stat lookups may have thrown inside a script.
		Assert.Empty(EngineHost.Exceptions);
	}

	[Fact]
	public void QueuedRequestsGoOutOneAtATimeAndWaitForTheirReply()
	{
		Boot();
		// the lobby's effect camera that the input block popup hangs under
		new GameObject("Camera_EffectSpace").tag = "Camera_EffectSpace";
		UnityPlayer.Prefabs.Register();
		// The client sends this uuid as its login id; the captured arguments are checked against
		// it below.
		App.Instance.m_userData.m_uuid = Guid.NewGuid();

		using var server = new NetServer();
		var serverStub = new TorriRa.Stub();
		var serverProxy = new PrireNia.Proxy();
		server.AttachStub(serverStub);
		server.AttachProxy(serverProxy);
		object[] login = null;
		HostID heartbeatFrom = HostID.HostID_None;
		// Records the login arguments but sends no reply, so the login stays unanswered and holds
		// the queue.
		serverStub.CG_LoginInstantly = (remote, ctx, loginID, versionNumber, country, language, device, cdn) =>
		{
			login = new object[] { loginID, versionNumber, country, language, device, cdn };
			return true;
		};
		// Records which host sent the heartbeat; HostID_None means it has not arrived.
		serverStub.CG_Heartbeat = (remote, ctx) => { heartbeatFrom = remote; return true; };
		server.Start(ClientBase.PROTOCOLVERSION, 0);

		Assert.True(PacketManager.Instance.ConnectToGameServer("127.0.0.1", (ushort)server.Port));
		// joined outside the Login scene, the client logs in again at once (a reconnect)
		Pump(() => login != null);
		// The arguments arrive as loginID, version, country, language, device and cdn, with
		// country sent as 1.
		Assert.Equal(new object[] { App.Instance.m_userData.m_uuid, Version.CurrentVersionNumber, 1, (int)LocalizationManager.Instance.Language,
			(int)Application.platform, (int)PatchVersionManager.PatchVersion }, login);
		// The single connected client, used to address the replies below.
		HostID client = server.GetClientHostIDs()[0];

		// the heartbeat waits in the queue behind the unanswered login
		PacketManager.Instance.gameClient.RequestHeartBeat();
		// Frames, a pause for the network threads and more frames give a heartbeat that was sent
		// time to arrive, so still seeing HostID_None shows it was held back.
		EngineHost.RunFrames(30);
		System.Threading.Thread.Sleep(50);
		EngineHost.RunFrames(5);
		Assert.Equal(HostID.HostID_None, heartbeatFrom);
		// The outstanding request keeps the input-block popup up.
		Assert.True(PopupManager.Instance.IsInstancedInputBlockPopup());

		var info = new GameLoginInfo { loginID = App.Instance.m_userData.m_uuid, nickName = "nick" };
		info.staminaInfo = new StaminaInfo { stamina = 30, stamina_Limit = 60 };
		info.contentsUseInfo = new DailyContentsUseInfo();
		// Answering the login releases the queue, so the heartbeat goes out next.
		serverProxy.CG_LoginInstantlyOK(client, RmiContext.ReliableSend, info, LoginUserType.Comeback);
		Pump(() => heartbeatFrom != HostID.HostID_None);
		Assert.Equal(client, heartbeatFrom);
		// The popup stays up while the heartbeat itself awaits its reply.
		Assert.True(PopupManager.Instance.IsInstancedInputBlockPopup());

		serverProxy.CG_HeartbeatOK(client, RmiContext.ReliableSend, new StaminaInfo { stamina = 31, stamina_Limit = 60 });
		// the answered heartbeat leaves the queue empty, which lifts the input block
		Pump(() => !PopupManager.Instance.IsInstancedInputBlockPopup());
		// Lifting the block also leaves m_isInputBlockPopupBlockedEscapeKey false.
		Assert.False(App.Instance.m_isInputBlockPopupBlockedEscapeKey);
		Harness.End();
	}
}
