// Stand-in for the patch/CDN web server process: `dotnet run --project stubs/PatchServer` serves www on
// 127.0.0.1 at DRAVELIO_PATCH_PORT (default 18080); Config.txt names the game server at DRAVELIO_GAME_PORT.
using System;
using System.Threading;

namespace PatchServer
{
	public static class Program
	{
		public const int DefaultPort = 18080;

		public static int Setting(string name, int fallback)
		{
			int value;
			return int.TryParse(Environment.GetEnvironmentVariable(name), out value) ? value : fallback;
		}

		public static int Main(string[] args)
		{
			using (Server server = new Server(args.Length > 0 ? args[0] : Server.DefaultRoot))
			{
				server.GamePort = Setting("DRAVELIO_GAME_PORT", 19000);
				server.Start(Setting("DRAVELIO_PATCH_PORT", DefaultPort));
				ManualResetEvent quit = new ManualResetEvent(false);
				Console.CancelKeyPress += (s, e) => { e.Cancel = true; quit.Set(); };
				quit.WaitOne();
			}
			return 0;
		}
	}
}
