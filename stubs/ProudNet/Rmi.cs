// Stand-in for ProudNet (Nettention.Proud): the proxy/stub base classes the generated RMI code derives from.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Nettention.Proud
{
	/// <summary>What a proxy or stub is attached to: a NetClient or a NetServer.</summary>
	public interface IRmiHost
	{
		bool IsSimplePacketMode();
		bool Send(HostID[] remotes, RmiContext rmiContext, Message msg);
	}

	/// <summary>The core of a proxy that is attached to nothing: every send fails.</summary>
	sealed class DetachedHost : IRmiHost
	{
		public static readonly DetachedHost Instance = new DetachedHost();
		public bool IsSimplePacketMode() { return false; }
		public bool Send(HostID[] remotes, RmiContext rmiContext, Message msg) { return false; }
	}

	public abstract class RmiProxy
	{
		public IRmiHost core = DetachedHost.Instance;

		public virtual bool RmiSend(HostID[] remotes, RmiContext rmiContext, Message msg, string rmiName, RmiID rmiID)
		{
			return core.Send(remotes, rmiContext, msg);
		}

		public virtual RmiID[] GetRmiIDList() { return new RmiID[0]; }
	}

	static class RmiHosts
	{
		/// <summary>Two stubs of one host must not claim the same RmiID.</summary>
		public static void AddStub(List<RmiStub> stubs, RmiStub stub)
		{
			lock (stubs)
			{
				foreach (RmiStub other in stubs)
					if (other == stub || other.GetRmiIDList.Intersect(stub.GetRmiIDList).Any())
						throw new InvalidOperationException("AttachStub: " + stub.GetType() + " overlaps the RmiIDs of " + other.GetType());
				stubs.Add(stub);
			}
		}

		public static RmiID PeekID(byte[] data) { RmiID id = RmiID.RmiID_None; if (data.Length >= 2) new Message(data).Read(out id); return id; }

		/// <summary>Offers the message to each stub in turn; false when none takes its RmiID.</summary>
		public static bool Dispatch(List<RmiStub> stubs, HostID remote, byte[] data)
		{
			RmiStub[] list;
			lock (stubs) list = stubs.ToArray();
			foreach (RmiStub stub in list)
				if (stub.ProcessReceivedMessage(new ReceivedMessage(remote, new Message(data)), null))
					return true;
			return false;
		}
	}

	public class ReceivedMessage
	{
		readonly Message m_msg;
		readonly HostID m_remote;
		public ReceivedMessage(HostID remote, Message msg) { m_remote = remote; m_msg = msg; }
		public HostID RemoteHostID { get { return m_remote; } }
		public Message GetReadOnlyMessage() { return m_msg; }
	}

	public class BeforeRmiSummary
	{
		public RmiID rmiID;
		public string rmiName;
		public HostID hostID;
		public object hostTag;
	}

	public class AfterRmiSummary
	{
		public RmiID rmiID;
		public string rmiName;
		public HostID hostID;
		public object hostTag;
		public long elapsedTime;
	}

	public abstract class RmiStub
	{
		public delegate void AfterRmiInvocationDelegate(AfterRmiSummary summary);
		public delegate void BeforeRmiInvocationDelegate(BeforeRmiSummary summary);

		public bool enableStubProfiling;

		public abstract RmiID[] GetRmiIDList { get; }

		/// <summary>Reads the RmiID and the arguments, calls the handler; false when the id is not this stub's.</summary>
		public abstract bool ProcessReceivedMessage(ReceivedMessage pa, object hostTag);
	}
}
