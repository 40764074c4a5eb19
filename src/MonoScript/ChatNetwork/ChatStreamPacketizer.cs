/*
 * Splits an incoming chat byte stream into packets, keeping state between calls so a packet may
 * arrive across any number of reads. It reads a 2-byte head, then the rest of the header, then the
 * body. At each step it buffers what is still missing and recurses on the leftover bytes. The
 * return value counts the packets completed by this call.
 */
using UnityEngine;
using Sylania.IO;
using Sylania.Net;
namespace MonoScript.ChatNetwork
{
    class ChatStreamPacketizer : StreamPacketizer
    {

		public const int ChatHeadSize = 2;
		private int readProtocolState = 0;//0:读取协议头;1:第二次读取协议头;2:数据开始读取
		private bool _hasSyn = false;
		private int _synSeq = 0;


		public override int InputBytes(byte[] data, int offset, int size)
        {
			if (size > 0)
			{
				if (_buffer == null)
				{
					_buffer = ByteBufferPooledAllocator.Default.Alloc(PacketSizeMax);
					readProtocolState = 0;
					_hasSyn = false;
				}

				if (_length <= 0)
				{
					// count is how much of the 2-byte head is still missing. A short read is
					// buffered and picked up on the next call.
					int count = ChatHeadSize - _buffer.writerIndex; //still need
					if(size < count)
                    { //to small
						_buffer.WriteBytes(data, offset, size); //write all data to buffer
						return 0;
					}
					else
                    {
						_buffer.WriteBytes(data, offset, count);

						sbyte uVersion = _buffer.ReadSByte();
						sbyte byteOne = _buffer.ReadSByte();
						
						_hasSyn = PackProtocol.decodeHasSynSeq(byteOne);
						if (_hasSyn)
						{
							// The rest of the header is a 4-byte sequence, a 1-byte command and a
							// 4-byte body length: 9 bytes with the sequence bit set, 5 without it.
							_length = 4 + 1 + 4;
						}
						else
						{
							_length = 1 + 4;
						}
						readProtocolState = 1;
						int lenLeftSize = size - count;
						offset = offset + count;

						return InputBytes(data, offset, lenLeftSize);
					}
				}
				else
                {//当前缓冲区未读完则读取剩余
					int count = _length; //still need 还需要多少数据;
					if(size < count)
                    {
						_length = _length - size;
						_buffer.WriteBytes(data, offset, size); //write all data to buffer

						return 0;
                    }
                    if (readProtocolState == 1)
                    {
						_buffer.WriteBytes(data, offset, count);

						if (_hasSyn)
                        {
							_synSeq = _buffer.ReadInt32();
						}

						sbyte cmdID =_buffer.ReadSByte();

						int srcLength = _buffer.ReadInt32();
						// The body length must be positive and fit in the space left in the pooled
						// buffer; otherwise the stream is rejected with an exception.
						if (srcLength <= 0 || srcLength > PacketSizeMax - _buffer.writerIndex)
						{
							throw new System.IO.InvalidDataException("chat packet length out of range: " + srcLength);
						}
						int lenLeftSize = size - count;
						offset = offset + count;
						_length = srcLength;
						readProtocolState = 2;
						
						return InputBytes(data, offset, lenLeftSize);

					}
                    else if(readProtocolState == 2)
                    {
						_buffer.readerIndex = 0;
						_buffer.WriteBytes(data, offset, count);
						
						_NewPacket();
						int lenLeftSize = size - count;
						offset = offset + count;
						return 1 + InputBytes(data, offset, lenLeftSize);
					}
						
				}

			}

			return 0;
		}

	}
}
