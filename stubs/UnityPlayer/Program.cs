// Stand-in for the Unity player: starts the patch and game server stand-ins on 127.0.0.1, maps the code's host
// names to them, registers the scenes, boots scene Patch and runs frames until Application.Quit or --frames N.
// Each stdin line `Type.Method [args]` calls that public method on the live component of that type (a button's click).
//   dotnet run --project stubs/UnityPlayer -- [--frames N] [--no-servers]
//   DRAVELIO_PATCH_PORT, DRAVELIO_GAME_PORT: the servers' ports (unset: free ports; with --no-servers: 18080, 19000).
//   DRAVELIO_PLATFORM=Android: the player runs as an Android phone (AndroidDevice) with the push web service stand-in on a
//   free port for the push hosts.
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Threading;
using UnityEngine;

namespace UnityPlayer
{
	public static class Program
	{
		static readonly string[] PatchHosts = { "patch.example", "patch-cdn.example", "cdn.example" };

		public static int Main(string[] args)
		{
			int frames = int.MaxValue;
			bool servers = true;
			for (int i = 0; i < args.Length; i++)
			{
				if (args[i] == "--frames" && i + 1 < args.Length) frames = int.Parse(args[++i]);
				else if (args[i] == "--no-servers") servers = false;
			}

			int patchPort = PatchServer.Program.Setting("DRAVELIO_PATCH_PORT", servers ? 0 : PatchServer.Program.DefaultPort);
			int gamePort = PatchServer.Program.Setting("DRAVELIO_GAME_PORT", servers ? 0 : GameServer.Program.DefaultPort);
			PatchServer.Server patchServer = null;
			GameServer.Server gameServer = null;
			if (servers)
			{
				gameServer = new GameServer.Server();
				gameServer.Start(gamePort);
				patchServer = new PatchServer.Server(PatchServer.Server.DefaultRoot) { GamePort = gameServer.Port };
				patchServer.Start(patchPort);
				patchPort = patchServer.Port;
			}
			foreach (string host in PatchHosts)
				EngineHost.MapHost(host, "127.0.0.1:" + patchPort);
			PushServer pushServer = null;
			if (Environment.GetEnvironmentVariable("DRAVELIO_PLATFORM") == "Android")
			{
				AndroidDevice.Use();
				pushServer = new PushServer();
				pushServer.Start();
			}
			else DesktopDevice.Use();

			ConcurrentQueue<string> input = new ConcurrentQueue<string>();
			new Thread(() => { string line; while ((line = Console.In.ReadLine()) != null) input.Enqueue(line); }) { IsBackground = true, Name = "stdin" }.Start();

			Scenes.Register();
			Prefabs.Register();
			EngineHost.SceneLoaded += name => Console.WriteLine("[UnityPlayer] scene " + name);
			EngineHost.LoadScene(SCENE_STATE.Patch.ToString());

			Stopwatch clock = Stopwatch.StartNew();
			int frame = 0;
			while (frame < frames && !EngineHost.QuitRequested)
			{
				string line;
				while (input.TryDequeue(out line))
					Commands.Run(line);
				EngineHost.RunFrame();
				frame++;
				int wait = (int)(frame * EngineHost.TimeStep * 1000 - clock.ElapsedMilliseconds);
				if (wait > 0) Thread.Sleep(wait);
			}
			Console.WriteLine("[UnityPlayer] stopped after " + frame + " frames" + (EngineHost.QuitRequested ? " (Application.Quit)" : ""));

			if (patchServer != null) patchServer.Stop();
			if (gameServer != null) gameServer.Stop();
			if (pushServer != null) pushServer.Stop();
			return 0;
		}
	}
}
