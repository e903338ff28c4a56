using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// Every test that touches the engine's static state (objects, frames, singletons) joins this collection.
[CollectionDefinition("Engine", DisableParallelization = true)]
public class EngineCollection { }

// Boots the game as the player does and runs it against the game-server stand-in on a free loopback port.
static class Harness
{
	// A fresh engine with the game's singletons dropped (and the newest world's index an earlier Config.txt set, a phone's
	// NM session and store connection, the posting prompts an earlier log-in queued); App wakes as the program's first
	// object does and loads the DB tables.
	public static void Boot()
	{
		EngineHost.Echo = false;
		EngineHost.Reset();
		Version.NewLiveServerIndex = 0;
		const BindingFlags Static = BindingFlags.NonPublic | BindingFlags.Static;
		typeof(NMSession).GetField("sInstance", Static).SetValue(null, null);
		typeof(FPSingleton<Billing>).GetField("_instance", Static).SetValue(null, null);
		typeof(DraveLio.IAP.IAP).GetField("_instance", Static).SetValue(null, null);
		SocialPost.Instance.ClearCompletedPostCondition();
		Assert.NotNull(App.Instance);
	}

	// Runs engine frames until done() (the network answers on its own threads).
	public static void Pump(Func<bool> done)
	{
		var sw = Stopwatch.StartNew();
		while (!done())
		{
			Assert.True(sw.ElapsedMilliseconds < 10000, "timed out");
			EngineHost.RunFrame();
			System.Threading.Thread.Sleep(2);
		}
	}

	static readonly FieldInfo s_queue = typeof(PacketManager).GetField("m_sendMessageQueue", BindingFlags.NonPublic | BindingFlags.Instance);
	static readonly FieldInfo s_waiting = typeof(PacketManager).GetField("m_lastSentMessage", BindingFlags.NonPublic | BindingFlags.Instance);

	// What the reply handlers threw: the client's exception handler only calls the game's empty Debug, and the
	// request a handler failed on is never marked answered.
	public static readonly List<Exception> HandlerErrors = new List<Exception>();

	public static void HookHandlerErrors()
	{
		var client = (Nettention.Proud.NetClient)typeof(ClientBase).GetField("m_client", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(PacketManager.Instance.gameClient);
		HandlerErrors.Clear();
		client.ExceptionHandler += (remote, e) => HandlerErrors.Add(e);
	}

	// Runs frames until the request rmiName is queued to go out (or awaits its answer).
	public static void PumpUntilSent(string rmiName)
	{
		Pump(() => ((LinkedList<PacketManager.SendMessage>)s_queue.GetValue(PacketManager.Instance)).Any(m => m.rmiName == rmiName));
	}

	// Ends a test: nothing the scripts ran threw, and the client is disconnected.
	public static void End()
	{
		Assert.Empty(EngineHost.Exceptions);
		PacketManager.Instance.DisConnect(true);
	}

	// Runs frames until every queued request has gone out and been answered.
	public static void Settle()
	{
		PacketManager packets = PacketManager.Instance;
		try { Pump(() => ((LinkedList<PacketManager.SendMessage>)s_queue.GetValue(packets)).Count == 0 && s_waiting.GetValue(packets) == null); }
		catch (Xunit.Sdk.XunitException) { Assert.Fail("no answer; handlers threw: " + string.Join("\n", HandlerErrors)); }
	}

	// Boots, starts the game-server stand-in with a fresh account (setup fills it first) and connects the client, which
	// logs that account in outside the Login scene (CG_LoginInstantly, as a reconnect does).
	public static GameServer.Server LogIn(Action<GameServer.Account> setup = null)
	{
		Boot();
		var server = new GameServer.Server();
		server.Start(0);
		Guid uuid = Guid.NewGuid();
		GameServer.Account account = server.CreateAccount(uuid);
		if (setup != null) setup(account);
		DateTime lastLogin = account.lastLogin;
		App.Instance.m_userData.m_uuid = uuid;
		Assert.True(PacketManager.Instance.ConnectToGameServer("127.0.0.1", (ushort)server.Port));
		HookHandlerErrors();
		Pump(() => account.lastLogin != lastLogin);
		Settle();
		return server;
	}

	// Logs in as LogIn does (a full tutorial skip unless setup says otherwise) and loads the player's Lobby scene, with
	// the player's scenes and prefabs, as a log-in does: the jobs' tests start from its buttons.
	public static GameServer.Server EnterLobby(Action<GameServer.Account> setup = null)
	{
		EngineHost.UseTemporaryFolders();
		GameServer.Server server = LogIn(account =>
		{
			account.tutorialSeq = (short)TUTORIAL_SEQ_PLAY.DevelopmentFullSkip;
			if (setup != null) setup(account);
		});
		UnityPlayer.Scenes.Register();
		UnityPlayer.Prefabs.Register();
		new GameObject("PrivateDBManager").AddComponent<PrivateDBManager>();
		// from the Login scene, as LoginScene's App.LoadLevel leaves it: the lobby sends its entry requests
		App.Instance.SCENE_LAST = SCENE_STATE.Login;
		App.Instance.SCENE = SCENE_STATE.Lobby;
		EngineHost.LoadScene(SCENE_STATE.Lobby.ToString());
		EngineHost.RunFrames(2);
		Settle();
		return server;
	}
}
