using System;
using System.IO;

namespace Sylania.IO
{
	/// <summary>
	/// Read-only stream over a ByteBuffer: reads from readerIndex up to writerIndex and advances
	/// readerIndex. Disposing it leaves the buffer alone.
	/// </summary>
	public class ByteBufferReader : Stream
	{
		readonly ByteBuffer _buffer;

		public ByteBufferReader(ByteBuffer buffer)
		{
			_buffer = buffer;
		}

		public override bool CanRead { get { return true; } }
		public override bool CanSeek { get { return false; } }
		public override bool CanWrite { get { return false; } }
		public override long Length { get { throw new NotSupportedException(); } }
		public override long Position { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }

		public override int Read(byte[] buffer, int offset, int count)
		{
			return _buffer.ReadBytes(buffer, offset, count);
		}

		public override void Flush()
		{
		}

		public override long Seek(long offset, SeekOrigin origin) { throw new NotSupportedException(); }
		public override void SetLength(long value) { throw new NotSupportedException(); }
		public override void Write(byte[] buffer, int offset, int count) { throw new NotSupportedException(); }
	}
}
