// Stand-in for ProudNet (Nettention.Proud): the listening side, for the game-server stand-in and the tests.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Nettention.Proud
{
	/// <summary>
	/// Listens on 127.0.0.1, checks each client's protocol version, gives it a HostID (1000 up) and hands
	/// joins, leaves and received messages to the attached stubs one at a time on its own worker thread.
	/// </summary>
	public class NetServer : IRmiHost, IDisposable
	{
		public delegate void ClientJoinDelegate(HostID clientHostID);
		public delegate void ClientLeaveDelegate(HostID clientHostID, ErrorInfo errorInfo);
		public delegate void ExceptionDelegate(HostID remote, Exception e);

		public ClientJoinDelegate ClientJoinHandler;
		public ClientLeaveDelegate ClientLeaveHandler;
		public ExceptionDelegate ExceptionHandler;

		readonly List<RmiStub> m_stubs = new List<RmiStub>();
		readonly ConcurrentDictionary<HostID, FrameLink> m_clients = new ConcurrentDictionary<HostID, FrameLink>();
		readonly BlockingCollection<Action> m_work = new BlockingCollection<Action>();
		TcpListener m_listener;
		Guid m_protocolVersion;
		int m_lastHostID = (int)HostID.HostID_FirstClient - 1;

		/// <summary>The port bound by Start (useful when Start was given 0).</summary>
		public int Port { get; private set; }

		public void AttachProxy(RmiProxy proxy) { proxy.core = this; }
		public void AttachStub(RmiStub stub) { RmiHosts.AddStub(m_stubs, stub); }
		public bool IsSimplePacketMode() { return false; }

		/// <summary>Listens on 127.0.0.1:port (0 picks a free port) for clients of the given protocol version.</summary>
		public void Start(Guid protocolVersion, int port = 0)
		{
			if (m_listener != null) throw new InvalidOperationException("NetServer already started");
			m_protocolVersion = protocolVersion;
			m_listener = new TcpListener(IPAddress.Loopback, port);
			m_listener.Start();
			Port = ((IPEndPoint)m_listener.LocalEndpoint).Port;
			new Thread(AcceptLoop) { IsBackground = true, Name = "NetServer accept " + Port }.Start();
			new Thread(WorkLoop) { IsBackground = true, Name = "NetServer worker " + Port }.Start();
		}

		void AcceptLoop()
		{
			TcpListener listener = m_listener;
			while (true)
			{
				TcpClient tcp;
				try { tcp = listener.AcceptTcpClient(); }
				catch (Exception) { return; }
				new Thread(() => ClientLoop(new FrameLink(tcp))) { IsBackground = true }.Start();
			}
		}

		void ClientLoop(FrameLink link)
		{
			byte kind;
			byte[] payload;
			if (!link.Receive(out kind, out payload) || kind != FrameLink.Hello || payload.Length != 16 || new Guid(payload) != m_protocolVersion)
			{
				link.Send(FrameLink.Refuse, BitConverter.GetBytes((int)ErrorType.ErrorType_ProtocolVersionMismatch));
				link.Close();
				return;
			}
			HostID id = (HostID)Interlocked.Increment(ref m_lastHostID);
			m_clients[id] = link;
			Post(id, () => ClientJoinHandler?.Invoke(id));
			link.Send(FrameLink.Welcome, BitConverter.GetBytes((int)id));

			while (link.Receive(out kind, out payload))
			{
				byte[] data = payload;
				if (kind == FrameLink.Rmi)
					Post(id, () => { if (!RmiHosts.Dispatch(m_stubs, id, data)) throw new InvalidOperationException("no stub takes RmiID " + RmiHosts.PeekID(data)); });
			}
			link.Close();
			FrameLink gone;
			bool wasOpen = m_clients.TryRemove(id, out gone);
			Post(id, () => ClientLeaveHandler?.Invoke(id, new ErrorInfo(wasOpen ? ErrorType.ErrorType_DisconnectFromRemote : ErrorType.ErrorType_DisconnectFromLocal, id)));
		}

		void Post(HostID remote, Action a)
		{
			try
			{
				m_work.Add(() =>
				{
					try { a(); }
					catch (Exception e)
					{
						if (ExceptionHandler != null) ExceptionHandler(remote, e);
						else Console.Error.WriteLine("NetServer: " + remote + ": " + e);
					}
				});
			}
			catch (InvalidOperationException) { }
		}

		void WorkLoop()
		{
			foreach (Action a in m_work.GetConsumingEnumerable())
				a();
		}

		public HostID[] GetClientHostIDs() { return m_clients.Keys.OrderBy(h => h).ToArray(); }

		public bool Send(HostID[] remotes, RmiContext rmiContext, Message msg)
		{
			if (remotes == null) return false;
			byte[] data = msg.ToArray();
			bool all = remotes.Length > 0;
			foreach (HostID h in remotes)
			{
				FrameLink link;
				all &= m_clients.TryGetValue(h, out link) && link.Send(FrameLink.Rmi, data);
			}
			return all;
		}

		/// <summary>Drops one client; its leave event follows on the worker thread.</summary>
		public bool CloseConnection(HostID client)
		{
			FrameLink link;
			if (!m_clients.TryRemove(client, out link)) return false;
			link.Close();
			return true;
		}

		public void Stop()
		{
			if (m_listener == null) return;
			m_listener.Stop();
			foreach (HostID h in m_clients.Keys.ToArray()) CloseConnection(h);
			m_work.CompleteAdding();
		}

		public void Dispose() { Stop(); }
	}
}
