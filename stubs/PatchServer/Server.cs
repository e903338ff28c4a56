// Stand-in for the patch and CDN web servers (patch.example, patch-cdn.example, cdn.example): answers HTTP GETs
// on 127.0.0.1 from the www folder. A folder asked for by name is sent as a zip of its files (how the stand-in
// ships an asset bundle: one entry per asset, a sub-folder becomes a nested zip). In .txt files "$(GamePort)"
// becomes the game-server stand-in's port.
using System;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace PatchServer
{
	public class Server : IDisposable
	{
		readonly string m_root;
		TcpListener m_listener;

		public int GamePort = 19000;
		public int Port { get; private set; }

		public Server(string root)
		{
			m_root = Path.GetFullPath(root);
		}

		/// <summary>The www folder copied beside the running program.</summary>
		public static string DefaultRoot { get { return Path.Combine(AppContext.BaseDirectory, "www"); } }

		public void Start(int port = 0)
		{
			m_listener = new TcpListener(IPAddress.Loopback, port);
			m_listener.Start();
			Port = ((IPEndPoint)m_listener.LocalEndpoint).Port;
			new Thread(AcceptLoop) { IsBackground = true, Name = "PatchServer " + Port }.Start();
			Console.WriteLine("[PatchServer] serving " + m_root + " on 127.0.0.1:" + Port);
		}

		public void Stop()
		{
			if (m_listener != null) m_listener.Stop();
		}

		public void Dispose() { Stop(); }

		void AcceptLoop()
		{
			while (true)
			{
				TcpClient client;
				try { client = m_listener.AcceptTcpClient(); }
				catch (Exception) { return; }
				ThreadPool.QueueUserWorkItem(_ => Serve(client));
			}
		}

		void Serve(TcpClient client)
		{
			using (client)
			using (NetworkStream stream = client.GetStream())
			{
				try
				{
					StreamReader reader = new StreamReader(stream, Encoding.ASCII);
					string[] request = (reader.ReadLine() ?? "").Split(' ');
					while (!string.IsNullOrEmpty(reader.ReadLine())) { }

					string status = "200 OK";
					byte[] body = request.Length >= 2 && (request[0] == "GET" || request[0] == "HEAD") ? Load(request[1]) : null;
					if (body == null)
					{
						status = "404 Not Found";
						body = Encoding.ASCII.GetBytes(status);
					}
					Console.WriteLine("[PatchServer] " + string.Join(" ", request, 0, Math.Min(2, request.Length)) + " -> " + status);
					string head = "HTTP/1.1 " + status + "\r\nContent-Length: " + body.Length + "\r\nContent-Type: application/octet-stream\r\nConnection: close\r\n\r\n";
					stream.Write(Encoding.ASCII.GetBytes(head));
					if (request[0] != "HEAD") stream.Write(body);
				}
				catch (IOException) { }
			}
		}

		/// <summary>The bytes for a request path (query dropped), or null when nothing is there.</summary>
		byte[] Load(string target)
		{
			int query = target.IndexOf('?');
			string path = Uri.UnescapeDataString(query < 0 ? target : target.Substring(0, query)).TrimStart('/');
			string full = Path.GetFullPath(Path.Combine(m_root, path));
			if (full != m_root && !full.StartsWith(m_root + Path.DirectorySeparatorChar, StringComparison.Ordinal))
				return null;
			if (Directory.Exists(full))
				return Zip(full);
			if (!File.Exists(full))
				return null;
			if (full.EndsWith(".txt", StringComparison.OrdinalIgnoreCase))
				return Encoding.UTF8.GetBytes(File.ReadAllText(full).Replace("$(GamePort)", GamePort.ToString()));
			return File.ReadAllBytes(full);
		}

		static byte[] Zip(string folder)
		{
			using (MemoryStream output = new MemoryStream())
			{
				using (ZipArchive zip = new ZipArchive(output, ZipArchiveMode.Create, true))
				{
					foreach (string entryPath in Directory.GetFileSystemEntries(folder))
					{
						byte[] data = Directory.Exists(entryPath) ? Zip(entryPath) : File.ReadAllBytes(entryPath);
						using (Stream entry = zip.CreateEntry(Path.GetFileName(entryPath)).Open())
							entry.Write(data, 0, data.Length);
					}
				}
				return output.ToArray();
			}
		}
	}
}
