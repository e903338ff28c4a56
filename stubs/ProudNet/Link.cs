// Stand-in for ProudNet (Nettention.Proud): the TCP framing both sides use, and the connection result types.
using System;
using System.IO;
using System.Net.Sockets;

namespace Nettention.Proud
{
	/// <summary>
	/// Only these error kinds exist in this stub, while ProudNet's ErrorType has many more.
	/// </summary>
	public enum ErrorType
	{
		ErrorType_Ok = 0,
		ErrorType_Unexpected,
		ErrorType_TCPConnectFailure,
		ErrorType_ProtocolVersionMismatch,
		ErrorType_DisconnectFromRemote,
		ErrorType_DisconnectFromLocal,
		ErrorType_RMIUnhandled,
	}

	public class ErrorInfo
	{
		public ErrorType errorType;
		public ErrorType detailType;
		public HostID remote;
		public string comment = "";

		public ErrorInfo(ErrorType errorType, HostID remote = HostID.HostID_None, string comment = "")
		{
			this.errorType = errorType;
			this.detailType = errorType;
			this.remote = remote;
			this.comment = comment ?? "";
		}

		public override string ToString() { return errorType + (comment.Length > 0 ? ": " + comment : "") + " (remote " + remote + ")"; }
	}

	public enum ThreadModel { OnlyOne, OnePerCpu }

	/// <summary>One TCP connection carrying frames: int32 length, one kind byte, the payload.</summary>
	sealed class FrameLink
	{
		/// <summary>
		/// This framing belongs to the stub: it carries all traffic over one TCP connection, while
		/// ProudNet can also send over UDP.
		/// </summary>
		public const byte Hello = 1, Welcome = 2, Refuse = 3, Rmi = 4;
		const int MaxFrame = 16 << 20;

		readonly TcpClient m_tcp;
		readonly NetworkStream m_stream;
		readonly object m_sendLock = new object();

		public FrameLink(TcpClient tcp) { m_tcp = tcp; m_tcp.NoDelay = true; m_stream = tcp.GetStream(); }

		public bool Send(byte kind, byte[] payload)
		{
			byte[] frame = new byte[5 + payload.Length];
			BitConverter.TryWriteBytes(new Span<byte>(frame, 0, 4), payload.Length + 1);
			if (!BitConverter.IsLittleEndian) Array.Reverse(frame, 0, 4);
			frame[4] = kind;
			Buffer.BlockCopy(payload, 0, frame, 5, payload.Length);
			try { lock (m_sendLock) m_stream.Write(frame, 0, frame.Length); return true; }
			catch (Exception) { return false; }
		}

		/// <summary>Blocks for the next frame; false when the connection ended or broke the framing.</summary>
		public bool Receive(out byte kind, out byte[] payload)
		{
			kind = 0;
			payload = null;
			try
			{
				byte[] head = new byte[4];
				m_stream.ReadExactly(head, 0, 4);
				if (!BitConverter.IsLittleEndian) Array.Reverse(head);
				int len = BitConverter.ToInt32(head, 0);
				if (len < 1 || len > MaxFrame) return false;
				byte[] body = new byte[len];
				m_stream.ReadExactly(body, 0, len);
				kind = body[0];
				payload = body.AsSpan(1).ToArray();
				return true;
			}
			catch (Exception e) when (e is IOException || e is ObjectDisposedException || e is EndOfStreamException || e is SocketException)
			{
				return false;
			}
		}

		public void Close() { try { m_tcp.Close(); } catch (Exception) { } }
	}
}
