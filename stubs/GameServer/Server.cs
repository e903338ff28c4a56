// Stand-in for the game server: listens on 127.0.0.1 with ProudNet's NetServer, takes the client's requests
// through TorriRa.Stub, answers through PrireNia.Proxy and keeps every account in memory.
// Each group of requests is answered in its own partial file (Server.Login.cs, Server.Lobby.cs, ...) whose Init*
// the constructor calls; requests no group answers are refused (InitRefusals).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using Nettention.Proud;

namespace GameServer
{
	public partial class Server : IDisposable
	{
		/// <summary>The client's ClientBase.PROTOCOLVERSION (002 CBase.cs); a client with another one is refused.</summary>
		public static readonly Guid ProtocolVersion = new Guid(0x5186d441, 0x4483, 0x476a, 0x9c, 0xdc, 0x77, 0x91, 0x5b, 0xbe, 0xe0, 0xe9);

		/// <summary>App versions let in (major*10000 + minor*100 + build), the range Config.txt serves.</summary>
		public int LowerAppVersion = 10000;
		public int UpperAppVersion = 10003;
		/// <summary>The world this server is, as Config.txt lists it first (its second world is this server too).</summary>
		public short WorldNumber = 1;

		/// <summary>Refusals PacketError has no name for; the client shows them as an unknown error with the code.</summary>
		const PacketError NotLoggedIn = (PacketError)100;
		const PacketError NicknameTaken = (PacketError)101;
		const PacketError NotServed = (PacketError)102;

		readonly NetServer m_net = new NetServer();
		readonly TorriRa.Stub m_stub = new TorriRa.Stub();
		readonly PrireNia.Proxy m_proxy = new PrireNia.Proxy();
		readonly RmiContext m_reply = RmiContext.ReliableSend;

		readonly Dictionary<Guid, Account> m_accounts = new Dictionary<Guid, Account>();
		readonly Dictionary<HostID, Account> m_sessions = new Dictionary<HostID, Account>();
		/// <summary>The platform player id each connection signed in with (CG_RequestFenretoAuth), for the account it registers.</summary>
		readonly Dictionary<HostID, string> m_platformPlayers = new Dictionary<HostID, string>();

		public Server()
		{
			m_net.AttachProxy(m_proxy);
			m_net.AttachStub(m_stub);
			m_net.ClientLeaveHandler = (host, error) => { lock (m_accounts) { m_sessions.Remove(host); m_platformPlayers.Remove(host); } };
			m_net.ExceptionHandler = (host, e) => Console.Error.WriteLine("[GameServer] " + host + ": " + e);

			InitRefusals();
			InitLogin();
			InitLobby();
			InitAccount();
			InitShops();
			InitUnits();
			InitStages();
			InitSocial();
		}

		// Each slice of the protocol answers its requests in its own file (Server.Account.cs, Server.Shops.cs, ...).
		partial void InitAccount();
		partial void InitShops();
		partial void InitUnits();
		partial void InitStages();
		partial void InitSocial();

		/// <summary>The port listened on (the free one picked when Start got 0).</summary>
		public int Port { get { return m_net.Port; } }

		public void Start(int port = 0)
		{
			m_net.Start(ProtocolVersion, port);
			Log("listening on 127.0.0.1:" + Port);
		}

		public void Stop() { m_net.Stop(); m_seasonTimer.Dispose(); }
		public void Dispose() { Stop(); }

		/// <summary>The account with this uuid, or null.</summary>
		public Account FindAccount(Guid uuid)
		{
			lock (m_accounts)
			{
				Account account;
				return m_accounts.TryGetValue(uuid, out account) ? account : null;
			}
		}

		/// <summary>A fresh account (what a first log-in or CG_RegisterUser makes); tests may fill it before logging in.</summary>
		public Account CreateAccount(Guid uuid)
		{
			Account account = new Account(uuid);
			NewAccountSetting(account, Environment.GetEnvironmentVariable("DRAVELIO_NEW_ACCOUNT"));
			lock (m_accounts) m_accounts[uuid] = account;
			Log("new account " + uuid);
			return account;
		}

		Account FindAccountByNickname(string nickname)
		{
			lock (m_accounts)
			{
				foreach (Account account in m_accounts.Values)
					if (account.nickname.Length > 0 && string.Equals(account.nickname, nickname, StringComparison.OrdinalIgnoreCase))
						return account;
			}
			return null;
		}

		/// <summary>The account logged in on this connection, or null.</summary>
		Account Own(HostID remote)
		{
			lock (m_accounts)
			{
				Account account;
				if (!m_sessions.TryGetValue(remote, out account))
					return null;
				account.Grow();
				account.NewDay();
				return account;
			}
		}

		void BindSession(HostID remote, Account account)
		{
			lock (m_accounts) m_sessions[remote] = account;
		}

		/// <summary>
		/// Every request no group answers yet is refused through its *Cancel reply (NotServed), so the client's send
		/// queue hears back instead of waiting out its timeout. The groups' Init* assign their answers over these.
		/// </summary>
		void InitRefusals()
		{
			MethodInfo refuse = typeof(Server).GetMethod("Refuse", BindingFlags.NonPublic | BindingFlags.Instance);
			foreach (FieldInfo field in typeof(TorriRa.Stub).GetFields(BindingFlags.Public | BindingFlags.Instance))
			{
				if (!typeof(Delegate).IsAssignableFrom(field.FieldType)) continue;
				MethodInfo cancel = typeof(PrireNia.Proxy).GetMethod(field.Name + "Cancel", new[] { typeof(HostID), typeof(RmiContext), typeof(PacketError) });
				if (cancel == null) continue;
				ParameterExpression[] args = field.FieldType.GetMethod("Invoke").GetParameters()
					.Select(p => Expression.Parameter(p.ParameterType, p.Name)).ToArray();
				if (args.Length < 1 || args[0].Type != typeof(HostID)) continue;
				Expression call = Expression.Call(Expression.Constant(this), refuse, args[0], Expression.Constant(field.Name), Expression.Constant(cancel));
				field.SetValue(m_stub, Expression.Lambda(field.FieldType, call, args).Compile());
			}
		}

		bool Refuse(HostID remote, string request, MethodInfo cancel)
		{
			Log("not served yet: " + request);
			return (bool)cancel.Invoke(m_proxy, new object[] { remote, m_reply, NotServed });
		}

		static void Log(string text)
		{
			Console.WriteLine("[GameServer] " + text);
		}
	}
}
