using Sylania.IO;

namespace Sylania.Net
{
	/// <summary>
	/// Cuts a session's byte stream into packets. A subclass fills _buffer from InputBytes, using
	/// _length for the bytes it still waits for, and calls _NewPacket once a packet is complete.
	/// </summary>
	public abstract class StreamPacketizer
	{
		/// <summary>
		/// The largest packet, header included.
		/// </summary>
		protected virtual int PacketSizeMax
		{
			get { return 64 * 1024; }
		}

		protected ByteBuffer _buffer;
		protected int _length;

		/// <summary>
		/// The session the finished packets go to.
		/// </summary>
		internal TcpSessionManager session;

		/// <summary>
		/// Returns how many packets the bytes completed.
		/// </summary>
		public abstract int InputBytes(byte[] data, int offset, int size);

		/// <summary>
		/// Hands the finished packet (read from its readerIndex) to the session, which releases it
		/// after use, and starts a fresh one.
		/// </summary>
		protected void _NewPacket()
		{
			ByteBuffer packet = _buffer;
			_buffer = null;
			_length = 0;
			session.onPacketReceived(packet);
		}
	}
}
