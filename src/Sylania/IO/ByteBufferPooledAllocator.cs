using System.Collections.Generic;

namespace Sylania.IO
{
	/// <summary>
	/// Hands out ByteBuffers and takes them back on Release; shared by the network thread and the
	/// main thread, so every access locks the pool.
	/// </summary>
	public class ByteBufferPooledAllocator
	{
		public static readonly ByteBufferPooledAllocator Default = new ByteBufferPooledAllocator();

		readonly Stack<ByteBuffer> _pool = new Stack<ByteBuffer>();

		/// <summary>
		/// Returns an empty buffer (both indexes 0) holding at least capacity bytes.
		/// </summary>
		public ByteBuffer Alloc(int capacity)
		{
			ByteBuffer buf = null;
			lock (_pool)
			{
				if (_pool.Count > 0)
				{
					buf = _pool.Pop();
				}
			}
			if (buf == null)
			{
				return new ByteBuffer(capacity, this);
			}
			buf.ensureCapacity(capacity);
			return buf;
		}

		internal void free(ByteBuffer buf)
		{
			buf.readerIndex = 0;
			buf.writerIndex = 0;
			lock (_pool)
			{
				_pool.Push(buf);
			}
		}
	}
}
