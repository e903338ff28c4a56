// Stand-in for ProudNet (Nettention.Proud): the message buffer, ids and the base marshaler.
using System;
using System.IO;
using System.Text;

namespace Nettention.Proud
{
	public enum RmiID : ushort { RmiID_None = 0 }

	public enum HostID { HostID_None = 0, HostID_Server = 1, HostID_FirstClient = 1000 }

	public class RmiContext
	{
		// Everything goes over one TCP connection, so every context is reliable and in order.
		public static readonly RmiContext ReliableSend = new RmiContext();
		/// <summary>
		/// This context is as empty as ReliableSend and adds no encryption, unlike ProudNet, where
		/// it selects encrypted reliable sending.
		/// </summary>
		public static readonly RmiContext FastEncryptedReliableSend = new RmiContext();
	}

	public class ByteArray
	{
		public byte[] data;
		public ByteArray(byte[] data = null) { this.data = data ?? new byte[0]; }
	}

	/// <summary>A growable byte buffer written at its end and read from a cursor (little-endian).</summary>
	public class Message
	{
		byte[] m_buf;
		int m_length;
		public bool SimplePacketMode { get; set; }
		public int ReadOffset { get; set; }
		public int Length { get { return m_length; } }

		public Message() { m_buf = new byte[64]; }
		public Message(byte[] data) { m_buf = (byte[])data.Clone(); m_length = data.Length; }

		public byte[] ToArray() { byte[] r = new byte[m_length]; Buffer.BlockCopy(m_buf, 0, r, 0, m_length); return r; }

		void Put(ReadOnlySpan<byte> src)
		{
			if (m_length + src.Length > m_buf.Length) Array.Resize(ref m_buf, Math.Max(m_buf.Length * 2, m_length + src.Length));
			src.CopyTo(m_buf.AsSpan(m_length));
			m_length += src.Length;
		}
		ReadOnlySpan<byte> Take(int n)
		{
			if (n < 0 || ReadOffset + n > m_length) throw new EndOfStreamException("Message: read past the end (offset " + ReadOffset + ", need " + n + ", length " + m_length + ")");
			var s = new ReadOnlySpan<byte>(m_buf, ReadOffset, n);
			ReadOffset += n;
			return s;
		}
		static byte[] LE(byte[] b) { if (!BitConverter.IsLittleEndian) Array.Reverse(b); return b; }
		byte[] TakeLE(int n) { byte[] b = Take(n).ToArray(); return LE(b); }

		public void Write(bool v) { Put(new[] { (byte)(v ? 1 : 0) }); }
		public void Write(byte v) { Put(new[] { v }); }
		public void Write(sbyte v) { Put(new[] { (byte)v }); }
		public void Write(short v) { Put(LE(BitConverter.GetBytes(v))); }
		public void Write(ushort v) { Put(LE(BitConverter.GetBytes(v))); }
		public void Write(int v) { Put(LE(BitConverter.GetBytes(v))); }
		public void Write(uint v) { Put(LE(BitConverter.GetBytes(v))); }
		public void Write(long v) { Put(LE(BitConverter.GetBytes(v))); }
		public void Write(Guid v) { Put(v.ToByteArray()); }
		public void Write(RmiID v) { Write((ushort)v); }
		public void Write(HostID v) { Write((int)v); }
		public void Write(string v)
		{
			if (v == null) { WriteScalar(-1); return; }
			byte[] b = Encoding.UTF8.GetBytes(v);
			WriteScalar(b.Length);
			Put(b);
		}

		/// <summary>
		/// Each Read returns true or throws EndOfStreamException from Take on a short buffer,
		/// whereas ProudNet's reads report a short buffer by returning false.
		/// </summary>
		public bool Read(out bool v) { v = Take(1)[0] != 0; return true; }
		public bool Read(out byte v) { v = Take(1)[0]; return true; }
		public bool Read(out sbyte v) { v = (sbyte)Take(1)[0]; return true; }
		public bool Read(out short v) { v = BitConverter.ToInt16(TakeLE(2), 0); return true; }
		public bool Read(out ushort v) { v = BitConverter.ToUInt16(TakeLE(2), 0); return true; }
		public bool Read(out int v) { v = BitConverter.ToInt32(TakeLE(4), 0); return true; }
		public bool Read(out uint v) { v = BitConverter.ToUInt32(TakeLE(4), 0); return true; }
		public bool Read(out long v) { v = BitConverter.ToInt64(TakeLE(8), 0); return true; }
		public bool Read(out Guid v) { v = new Guid(Take(16)); return true; }
		public bool Read(out RmiID v) { ushort u; Read(out u); v = (RmiID)u; return true; }
		public bool Read(out HostID v) { int i; Read(out i); v = (HostID)i; return true; }
		public bool Read(out string v)
		{
			int n = 0;
			ReadScalar(ref n);
			v = n < 0 ? null : Encoding.UTF8.GetString(Take(n));
			return true;
		}

		/// <summary>Variable-length (zig-zag, 7 bits a byte) count or size.</summary>
		public void WriteScalar(long v)
		{
			ulong z = (ulong)((v << 1) ^ (v >> 63));
			while (z >= 0x80) { Write((byte)(z | 0x80)); z >>= 7; }
			Write((byte)z);
		}
		public bool ReadScalar(ref long v)
		{
			ulong z = 0;
			for (int shift = 0; ; shift += 7)
			{
				if (shift > 63) throw new InvalidDataException("Message: bad scalar");
				byte b = Take(1)[0];
				z |= (ulong)(b & 0x7f) << shift;
				if (b < 0x80) break;
			}
			v = (long)(z >> 1) ^ -(long)(z & 1);
			return true;
		}
		public bool ReadScalar(ref int v) { long l = 0; ReadScalar(ref l); v = checked((int)l); return true; }
	}

	/// <summary>Static writers/readers of the basic types; a game marshaler derives from it and adds its own types.</summary>
	public class Marshaler
	{
		/// <summary>
		/// No float, double or ByteArray overloads exist here, unlike ProudNet's Marshaler.
		/// </summary>
		public static void Write(Message msg, bool v) { msg.Write(v); }
		public static void Write(Message msg, byte v) { msg.Write(v); }
		public static void Write(Message msg, sbyte v) { msg.Write(v); }
		public static void Write(Message msg, short v) { msg.Write(v); }
		public static void Write(Message msg, ushort v) { msg.Write(v); }
		public static void Write(Message msg, int v) { msg.Write(v); }
		public static void Write(Message msg, uint v) { msg.Write(v); }
		public static void Write(Message msg, long v) { msg.Write(v); }
		public static void Write(Message msg, string v) { msg.Write(v); }
		public static void Write(Message msg, Guid v) { msg.Write(v); }
		public static void Write(Message msg, HostID v) { msg.Write(v); }

		public static void Read(Message msg, out bool v) { msg.Read(out v); }
		public static void Read(Message msg, out byte v) { msg.Read(out v); }
		public static void Read(Message msg, out sbyte v) { msg.Read(out v); }
		public static void Read(Message msg, out short v) { msg.Read(out v); }
		public static void Read(Message msg, out ushort v) { msg.Read(out v); }
		public static void Read(Message msg, out int v) { msg.Read(out v); }
		public static void Read(Message msg, out uint v) { msg.Read(out v); }
		public static void Read(Message msg, out long v) { msg.Read(out v); }
		public static void Read(Message msg, out string v) { msg.Read(out v); }
		public static void Read(Message msg, out Guid v) { msg.Read(out v); }
		public static void Read(Message msg, out HostID v) { msg.Read(out v); }
	}
}
