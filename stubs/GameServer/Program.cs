// Stand-in for the game server process: `dotnet run --project stubs/GameServer` listens on 127.0.0.1 at
// DRAVELIO_GAME_PORT (default 19000) until it is stopped (Ctrl+C).
using System;
using System.Threading;

namespace GameServer
{
	public static class Program
	{
		public const int DefaultPort = 19000;

		public static int PortSetting()
		{
			int port;
			string text = Environment.GetEnvironmentVariable("DRAVELIO_GAME_PORT");
			return int.TryParse(text, out port) ? port : DefaultPort;
		}

		public static int Main(string[] args)
		{
			using (Server server = new Server())
			{
				server.Start(args.Length > 0 ? int.Parse(args[0]) : PortSetting());
				ManualResetEvent quit = new ManualResetEvent(false);
				Console.CancelKeyPress += (s, e) => { e.Cancel = true; quit.Set(); };
				quit.WaitOne();
			}
			return 0;
		}
	}
}
