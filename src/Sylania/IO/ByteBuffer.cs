using System;

namespace Sylania.IO
{
	/// <summary>
	/// A growable byte array with separate read and write positions. Multi-byte values are stored
	/// big-endian (network order). Release hands it back to the allocator it came from.
	/// </summary>
	public class ByteBuffer
	{
		internal byte[] _array;
		internal ByteBufferPooledAllocator _allocator;

		public int readerIndex;
		public int writerIndex;

		internal ByteBuffer(int capacity, ByteBufferPooledAllocator allocator)
		{
			_array = new byte[capacity];
			_allocator = allocator;
		}

		public int readableBytes
		{
			get { return writerIndex - readerIndex; }
		}

		internal void ensureCapacity(int size)
		{
			if (size > _array.Length)
			{
				Array.Resize(ref _array, Math.Max(size, _array.Length * 2));
			}
		}

		public void WriteByte(byte value)
		{
			ensureCapacity(writerIndex + 1);
			_array[writerIndex++] = value;
		}

		public void WriteInt32(int value)
		{
			ensureCapacity(writerIndex + 4);
			_array[writerIndex++] = (byte)(value >> 24);
			_array[writerIndex++] = (byte)(value >> 16);
			_array[writerIndex++] = (byte)(value >> 8);
			_array[writerIndex++] = (byte)value;
		}

		public void WriteBytes(byte[] src)
		{
			WriteBytes(src, 0, src.Length);
		}

		public void WriteBytes(byte[] src, int offset, int count)
		{
			ensureCapacity(writerIndex + count);
			Buffer.BlockCopy(src, offset, _array, writerIndex, count);
			writerIndex += count;
		}

		/// <summary>
		/// Copies up to count readable bytes into dst and returns how many were copied.
		/// </summary>
		public int ReadBytes(byte[] dst, int offset, int count)
		{
			int n = Math.Min(count, readableBytes);
			Buffer.BlockCopy(_array, readerIndex, dst, offset, n);
			readerIndex += n;
			return n;
		}

		public sbyte ReadSByte()
		{
			checkReadable(1);
			return (sbyte)_array[readerIndex++];
		}

		public int ReadInt32()
		{
			checkReadable(4);
			int value = (_array[readerIndex] << 24) | (_array[readerIndex + 1] << 16) | (_array[readerIndex + 2] << 8) | _array[readerIndex + 3];
			readerIndex += 4;
			return value;
		}

		void checkReadable(int size)
		{
			if (readerIndex + size > writerIndex)
			{
				throw new IndexOutOfRangeException("ByteBuffer: reading past writerIndex");
			}
		}

		public void Release()
		{
			_allocator.free(this);
		}
	}
}
