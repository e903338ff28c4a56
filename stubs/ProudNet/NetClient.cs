// Stand-in for ProudNet (Nettention.Proud): the client side, one TCP connection to the game server.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Threading;

namespace Nettention.Proud
{
	public class ProtocolVersion
	{
		public System.Guid value;
		public void Set(System.Guid v) { value = v; }
	}

	public class NetConnectionParam
	{
		public string serverIP;
		public ushort serverPort;
		/// <summary>
		/// Never read here; ProudNet uses it to recover a dropped connection automatically.
		/// </summary>
		public bool enableAutoConnectionRecovery;
		public bool allowOnExceptionCallback;
		public ProtocolVersion protocolVersion = new ProtocolVersion();
		/// <summary>
		/// Both thread models are ignored here, where each connection gets one thread; ProudNet
		/// sizes its worker threads by them.
		/// </summary>
		public ThreadModel netWorkerThreadModel = ThreadModel.OnePerCpu;
		public ThreadModel userWorkerThreadModel = ThreadModel.OnlyOne;
	}

	/// <summary>
	/// Connect starts a background thread that connects, sends the protocol version and reads frames into a queue;
	/// FrameMove delivers the queued join/leave events and messages on the caller's thread.
	/// </summary>
	public class NetClient : IRmiHost, IDisposable
	{
		public delegate void JoinServerCompleteDelegate(ErrorInfo info, ByteArray replyFromServer);
		public delegate void LeaveServerDelegate(ErrorInfo errorInfo);
		public delegate void ErrorInfoDelegate(ErrorInfo errorInfo);
		public delegate void ExceptionDelegate(HostID remote, Exception e);

		public JoinServerCompleteDelegate JoinServerCompleteHandler;
		public LeaveServerDelegate LeaveServerHandler;
		/// <summary>
		/// ErrorHandler and InformationHandler are never raised in this stub; ProudNet reports
		/// through them.
		/// </summary>
		public ErrorInfoDelegate ErrorHandler;
		public ErrorInfoDelegate WarningHandler;
		public ErrorInfoDelegate InformationHandler;
		public ExceptionDelegate ExceptionHandler;

		sealed class Session
		{
			public readonly ConcurrentQueue<Action> events = new ConcurrentQueue<Action>();
			public NetConnectionParam param;
			public FrameLink link;
			public volatile bool joined;
			public volatile bool closed;
		}

		readonly List<RmiStub> m_stubs = new List<RmiStub>();
		Session m_session;

		public HostID LocalHostID { get; private set; }

		public void AttachProxy(RmiProxy proxy) { proxy.core = this; }
		public void AttachStub(RmiStub stub) { RmiHosts.AddStub(m_stubs, stub); }

		public bool IsSimplePacketMode() { return false; }

		public bool Connect(NetConnectionParam param)
		{
			if ((m_session != null && !m_session.closed) || param == null || string.IsNullOrEmpty(param.serverIP))
				return false;
			Session s = new Session { param = param };
			m_session = s;
			Thread t = new Thread(() => Run(s)) { IsBackground = true, Name = "NetClient " + param.serverIP + ":" + param.serverPort };
			t.Start();
			return true;
		}

		void Run(Session s)
		{
			TcpClient tcp = new TcpClient();
			try { tcp.Connect(s.param.serverIP, s.param.serverPort); }
			catch (Exception e)
			{
				tcp.Dispose();
				s.closed = true;
				s.events.Enqueue(() => JoinServerCompleteHandler?.Invoke(new ErrorInfo(ErrorType.ErrorType_TCPConnectFailure, HostID.HostID_Server, e.Message), new ByteArray()));
				return;
			}
			s.link = new FrameLink(tcp);
			if (s.closed) { s.link.Close(); return; }
			s.link.Send(FrameLink.Hello, s.param.protocolVersion.value.ToByteArray());

			byte kind;
			byte[] payload;
			while (s.link.Receive(out kind, out payload))
			{
				if (kind == FrameLink.Welcome && !s.joined)
				{
					HostID local = (HostID)BitConverter.ToInt32(payload, 0);
					s.joined = true;
					s.events.Enqueue(() => { LocalHostID = local; JoinServerCompleteHandler?.Invoke(new ErrorInfo(ErrorType.ErrorType_Ok, HostID.HostID_Server), new ByteArray()); });
				}
				else if (kind == FrameLink.Refuse && !s.joined)
				{
					ErrorType why = (ErrorType)BitConverter.ToInt32(payload, 0);
					s.closed = true;
					s.events.Enqueue(() => JoinServerCompleteHandler?.Invoke(new ErrorInfo(why, HostID.HostID_Server, "refused by the server"), new ByteArray()));
					break;
				}
				else if (kind == FrameLink.Rmi && s.joined)
				{
					byte[] data = payload;
					s.events.Enqueue(() => Deliver(s, data));
				}
			}
			s.link.Close();
			bool wasJoined = s.joined && !s.closed;
			s.joined = false;
			s.closed = true;
			if (wasJoined)
				s.events.Enqueue(() => LeaveServerHandler?.Invoke(new ErrorInfo(ErrorType.ErrorType_DisconnectFromRemote, HostID.HostID_Server)));
		}

		void Deliver(Session s, byte[] data)
		{
			try
			{
				if (!RmiHosts.Dispatch(m_stubs, HostID.HostID_Server, data))
					WarningHandler?.Invoke(new ErrorInfo(ErrorType.ErrorType_RMIUnhandled, HostID.HostID_Server, "no stub takes RmiID " + RmiHosts.PeekID(data)));
			}
			catch (Exception e)
			{
				if (s.param.allowOnExceptionCallback && ExceptionHandler != null) ExceptionHandler(HostID.HostID_Server, e);
				else throw;
			}
		}

		/// <summary>Runs the received events and messages on this thread, in arrival order.</summary>
		public void FrameMove()
		{
			Session s = m_session;
			if (s == null) return;
			Action a;
			while (m_session == s && s.events.TryDequeue(out a))
				a();
		}

		public bool HasServerConnection()
		{
			Session s = m_session;
			return s != null && s.joined && !s.closed;
		}

		public bool Send(HostID[] remotes, RmiContext rmiContext, Message msg)
		{
			Session s = m_session;
			if (s == null || !s.joined || s.closed || remotes == null || Array.IndexOf(remotes, HostID.HostID_Server) < 0)
				return false;
			return s.link.Send(FrameLink.Rmi, msg.ToArray());
		}

		public void Disconnect()
		{
			Session s = m_session;
			m_session = null;
			LocalHostID = HostID.HostID_None;
			if (s == null) return;
			s.closed = true;
			s.link?.Close();
		}

		public void Dispose() { Disconnect(); }
	}
}
