/*
 * Lets code that writes to a Stream fill a ByteBuffer directly. The bytes it writes become
 * readable from readerIndex up to the new writerIndex, and the array grows as they arrive.
 */
using System;
using System.IO;

namespace Sylania.IO
{
	/// <summary>
	/// Write-only stream that appends to a ByteBuffer at writerIndex. Disposing it leaves the
	/// buffer alone.
	/// </summary>
	public class ByteBufferWriter : Stream
	{
		readonly ByteBuffer _buffer;

		public ByteBufferWriter(ByteBuffer buffer)
		{
			_buffer = buffer;
		}

		public override bool CanRead { get { return false; } }
		public override bool CanSeek { get { return false; } }
		public override bool CanWrite { get { return true; } }
		public override long Length { get { throw new NotSupportedException(); } }
		public override long Position { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }

		/// <summary>
		/// The buffer keeps the position, not this stream: WriteBytes grows the array to at least
		/// writerIndex + count and then advances writerIndex by count.
		/// </summary>
		public override void Write(byte[] buffer, int offset, int count)
		{
			_buffer.WriteBytes(buffer, offset, count);
		}

		public override void Flush()
		{
		}

		public override int Read(byte[] buffer, int offset, int count) { throw new NotSupportedException(); }
		public override long Seek(long offset, SeekOrigin origin) { throw new NotSupportedException(); }
		public override void SetLength(long value) { throw new NotSupportedException(); }
	}
}
