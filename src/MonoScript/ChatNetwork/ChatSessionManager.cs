/*
 * Session manager for the chat connection: it plugs in the chat packetizer for incoming bytes and
 * frames outgoing messages in the same layout. Send writes the version, a flag byte, an optional
 * 4-byte session id when session_id is above 0, a command byte, a 4-byte body length and then the
 * body.
 */
using UnityEngine;
using Sylania.Net;
using Sylania.IO;

namespace MonoScript.ChatNetwork
{
	public class ChatSessionManager : TcpSessionManager
	{
		public int maskByte = 0;
        public byte version = 1;

        protected override void OnInitialize()
		{
			base.OnInitialize();
		}

		protected override StreamPacketizer createStreamPacketizer()
		{
			return new ChatStreamPacketizer();
		}

		public void Send(int nCmd,byte[] msg,int session_id = 0)
		{
			ByteBuffer buf = ByteBufferPooledAllocator.Default.Alloc(1024);

			try
            {
                //压缩默认已启用
                bool isCompress = true;
                bool isBodyLength4Byte = true;
                bool hasSynSeq = session_id > 0;
                bool isEncrypt = true;
                // The flag byte starts from the version and then gets the compress, sequence and
                // 4-byte-length bits. Version 1 with no session gives 0x51.
                byte byteOne = PackProtocol.encodeEncrypt(this.version, isEncrypt);
                byteOne = PackProtocol.encodeCompress(byteOne, isCompress);
                byteOne = PackProtocol.encodeHasSynSeq(byteOne, hasSynSeq);
                byteOne = PackProtocol.encode4ByteLength(byteOne, isBodyLength4Byte);
                byte cmdID = 0;
                // Only the low 8 bits of nCmd survive the cast.
                if (nCmd != 0)
                    cmdID = (byte)(cmdID | nCmd);
                

				buf.WriteByte(this.version);
				buf.WriteByte(byteOne);

                if (hasSynSeq)
                {
                    buf.WriteInt32(session_id);

                }

				buf.WriteByte(cmdID);

				buf.WriteInt32(msg.Length);
				buf.WriteBytes(msg);
				Send(buf);
			}
			finally
			{
				if (buf != null)
					buf.Release();
			}
		}
	}

}
