// Stand-in for the push web service PushNotificationManager calls (push.example, and dev-push.example for the dev zone):
// GET /v1/push/allow?serviceCode=&registrationId=&userKey= answers that user's three flags, POST /v1/push/allow with the
// JSON {serviceCode, registrationId, userKey, allowNoticePush, allowGamePush, allowNightNoticePush} saves them. The flags
// are kept in memory per service and user; a user who never saved any is unknown ("success": false). Once started, the
// engine's WWW reaches it by the push hosts' names.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using UnityEngine;

namespace UnityPlayer
{
	public class PushServer : IDisposable
	{
		/// <summary>The host names the game's push URLs name.</summary>
		static readonly string[] Hosts = { "push.example", "dev-push.example" };
		static readonly string[] Flags = { "allowNoticePush", "allowGamePush", "allowNightNoticePush" };

		readonly HttpListener m_listener = new HttpListener();
		readonly Dictionary<string, bool[]> m_flags = new Dictionary<string, bool[]>();

		public int Port { get; private set; }

		public void Start(int port = 0)
		{
			if (port == 0)
			{
				TcpListener free = new TcpListener(IPAddress.Loopback, 0);
				free.Start();
				port = ((IPEndPoint)free.LocalEndpoint).Port;
				free.Stop();
			}
			Port = port;
			m_listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
			m_listener.Start();
			Task.Run(AcceptLoop);
			foreach (string host in Hosts)
				EngineHost.MapHost(host, "127.0.0.1:" + port);
			Console.WriteLine("[PushServer] listening on 127.0.0.1:" + port);
		}

		public void Stop() { if (m_listener.IsListening) m_listener.Stop(); }
		public void Dispose() { Stop(); }

		async Task AcceptLoop()
		{
			try { while (true) Serve(await m_listener.GetContextAsync()); }
			catch (Exception) { }
		}

		void Serve(HttpListenerContext context)
		{
			HttpListenerRequest request = context.Request;
			JsonObject answer;
			if (request.Url.AbsolutePath != "/v1/push/allow")
				answer = null;
			else if (request.HttpMethod == "GET")
				answer = Get(request.QueryString["serviceCode"], request.QueryString["userKey"]);
			else if (request.HttpMethod == "POST")
				answer = Post(new StreamReader(request.InputStream, Encoding.UTF8).ReadToEnd());
			else
				answer = null;
			Console.WriteLine("[PushServer] " + request.HttpMethod + " " + request.Url.PathAndQuery + " -> " + (answer == null ? "404" : answer.ToJsonString()));

			byte[] body = Encoding.UTF8.GetBytes(answer == null ? "Not Found" : answer.ToJsonString());
			context.Response.StatusCode = answer == null ? 404 : 200;
			context.Response.ContentType = "application/json";
			context.Response.ContentLength64 = body.Length;
			context.Response.OutputStream.Write(body, 0, body.Length);
			context.Response.Close();
		}

		JsonObject Get(string serviceCode, string userKey)
		{
			bool[] flags;
			lock (m_flags)
				if (!m_flags.TryGetValue(serviceCode + "/" + userKey, out flags))
					return Refusal("unknown user " + userKey);
			JsonObject data = new JsonObject();
			for (int i = 0; i < Flags.Length; i++)
				data[Flags[i]] = flags[i];
			return new JsonObject { ["success"] = true, ["resultData"] = data };
		}

		JsonObject Post(string json)
		{
			JsonObject request;
			try { request = JsonNode.Parse(json) as JsonObject; }
			catch (JsonException) { request = null; }
			if (request == null || string.IsNullOrEmpty((string)request["userKey"]))
				return Refusal("no userKey");
			bool[] flags = new bool[Flags.Length];
			for (int i = 0; i < Flags.Length; i++)
			{
				JsonNode flag = request[Flags[i]];
				if (flag == null || flag.GetValueKind() != JsonValueKind.True && flag.GetValueKind() != JsonValueKind.False)
					return Refusal("no " + Flags[i]);
				flags[i] = (bool)flag;
			}
			lock (m_flags) m_flags[(string)request["serviceCode"] + "/" + (string)request["userKey"]] = flags;
			return new JsonObject { ["success"] = true };
		}

		static JsonObject Refusal(string message)
		{
			return new JsonObject { ["success"] = false, ["resultMessage"] = message };
		}
	}
}
