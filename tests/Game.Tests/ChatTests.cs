using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using ChatServer;
using MonoScript.ChatNetwork;
using MonoScript.xGame.Battle;
using Sylania.IO;
using Sylania.Net;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class ChatTests
    {
        // Feeds bytes to the session's own packetizer, as its receive thread does.
        class ProbeSession : ChatSessionManager
        {
            /// <summary>
            /// InputBytes returns how many complete packets the given bytes finished, so one byte
            /// can finish zero or one, and a whole stream can finish several.
            /// </summary>
            public int feed(byte[] data, int offset, int size) { return packetizer.InputBytes(data, offset, size); }
        }

        /// <summary>
        /// Reading consumes the buffer's readable bytes, so the buffer is empty once the copy is
        /// made.
        /// </summary>
        static byte[] bytesOf(ByteBuffer buf)
        {
            byte[] b = new byte[buf.readableBytes];
            buf.ReadBytes(b, 0, b.Length);
            return b;
        }

        /// <summary>
        /// Replaces any handler already set on onPacket; the returned list grows as packets are
        /// delivered, one byte array per packet.
        /// </summary>
        static List<byte[]> received(TcpSessionManager session)
        {
            var got = new List<byte[]>();
            session.onPacket = p => got.Add(bytesOf(p));
            return got;
        }

        [Theory]
        [InlineData(0)]
        [InlineData(77)]
        public void SendIsEchoedByChatServerThroughTheSession(int sessionId)
        {
            EngineLoop.Reset();
            var server = new ChatServerHost(0);
            server.Start();
            try
            {
                var session = new GameObject("chat").AddComponent<ProbeSession>();
                var got = received(session);
                // A frame cut off by a connection before stays with that connection.
                session.feed(new byte[] { 1, 0x51, 3 }, 0, 3);
                session.Connect("127.0.0.1", server.Port);
                session.Send(3, new byte[] { 10, 20, 30 }, sessionId);
                // Waits at most 300 rounds of 10 ms, about three seconds, pumping a frame each
                // round so the echoed packet can reach onPacket.
                for (int i = 0; i < 300 && got.Count == 0; i++) { Thread.Sleep(10); EngineLoop.Frame(0.01f); }
                // A session id above zero adds the 0x20 flag bit (0x51 becomes 0x71) and the id as
                // four big-endian bytes, here 0, 0, 0, 77; with id 0 neither is written.
                byte[] head = sessionId > 0 ? new byte[] { 1, 0x71, 0, 0, 0, 77 } : new byte[] { 1, 0x51 };
                Assert.Equal(head.Concat(new byte[] { 3, 0, 0, 0, 3, 10, 20, 30 }), Assert.Single(got));
                session.Close();
            }
            finally
            {
                // Stopping in finally ends the server even when an assertion above fails.
                server.Stop();
            }
        }

        [Fact]
        public void PacketizerSplitsAStreamCutAtEveryByteAndTwoFramesInOneRead()
        {
            EngineLoop.Reset();
            byte[] f1 = { 1, 0x71, 0, 0, 0, 5, 2, 0, 0, 0, 2, 7, 8 };
            byte[] f2 = { 1, 0x51, 4, 0, 0, 0, 1, 9 };
            byte[] stream = f1.Concat(f2).ToArray();
            var probe = new GameObject("chat").AddComponent<ProbeSession>();
            var got = received(probe);
            int packets = 0;
            // Feeding one byte per call makes the packetizer keep partial headers and bodies
            // across calls; the counts from all the calls must add up to the two frames.
            for (int i = 0; i < stream.Length; i++)
                packets += probe.feed(stream, i, 1);
            Assert.Equal(2, packets);
            // Both frames in a single call must both be returned from that call.
            Assert.Equal(2, probe.feed(stream, 0, stream.Length));
            EngineLoop.Frame(0.01f);
            // Both passes give f1 then f2 with their headers intact, so got holds four packets in
            // feed order.
            Assert.Equal(new[] { f1, f2, f1, f2 }, got);
        }

        [Fact]
        public void PacketizerRejectsBodyLengthOutOfRange()
        {
            EngineLoop.Reset();
            var go = new GameObject("chat");
            // Each call uses a fresh session, so bytes kept from the first rejected input cannot
            // affect the second.
            Assert.Throws<InvalidDataException>(() => go.AddComponent<ProbeSession>().feed(new byte[] { 1, 0x51, 4, 0, 0, 0, 0 }, 0, 7));
            Assert.Throws<InvalidDataException>(() => go.AddComponent<ProbeSession>().feed(new byte[] { 1, 0x51, 4, 0, 1, 0, 0 }, 0, 7));
        }

        [Fact]
        public void PackProtocolSetsAndClearsEachFlag()
        {
            byte b = PackProtocol.encodeCompress(1, true);
            Assert.True(PackProtocol.decodeCompress((sbyte)b));
            Assert.False(PackProtocol.decodeCompress((sbyte)PackProtocol.encodeCompress(b, false)));
            b = PackProtocol.encodeHasSynSeq(b, true);
            Assert.True(PackProtocol.decodeHasSynSeq(unchecked((sbyte)(b | 0x80))));
            Assert.Equal(0x41, PackProtocol.encodeHasSynSeq(b, false));
            b = PackProtocol.encode4ByteLength(b, true);
            Assert.True(PackProtocol.decode4ByteLength((sbyte)b));
            Assert.Equal(0x61, PackProtocol.encode4ByteLength(b, false));
            // Turning encryption off keeps the other flags.
            Assert.Equal(0x71, PackProtocol.encodeEncrypt(b, false));
            Assert.Equal(0x71, PackProtocol.encodeEncrypt(b, true));
        }

        [Fact]
        public void CompressThenUncompressGivesTheBytesBack()
        {
            // 3000 bytes repeating 0 to 6 compress well, so the compressed size must fall between
            // 1 and 500 bytes.
            byte[] original = Enumerable.Range(0, 3000).Select(i => (byte)(i % 7)).ToArray();
            ByteBuffer data = ByteBufferPooledAllocator.Default.Alloc(16);
            ByteBuffer zipped = ByteBufferPooledAllocator.Default.Alloc(16);
            ByteBuffer back = ByteBufferPooledAllocator.Default.Alloc(16);
            data.WriteBytes(original);
            BytesHelpers.compress(zipped, data);
            Assert.InRange(zipped.readableBytes, 1, 500);
            BytesHelpers.uncompress(back, zipped);
            Assert.Equal(original, bytesOf(back));
        }

        [Fact]
        public void SimpleRNGRepeatsForASeedAndStaysInRange()
        {
            var a = new SimpleRNG();
            var b = new SimpleRNG();
            // The same two seeds must give the same sequence from both generators.
            a.initialize(7, 9);
            b.initialize(7, 9);
            for (int i = 0; i < 5; i++)
                Assert.Equal(a.nextU32(), b.nextU32());
            var seen = new HashSet<int>();
            for (int i = 0; i < 1000; i++)
                seen.Add(a.range(-5, 5));
            // Enumerable.Range(-5, 10) is -5 to 4, so range excludes its upper bound, and all ten
            // values must show up within 1000 draws.
            Assert.Equal(Enumerable.Range(-5, 10), seen.OrderBy(v => v));
        }
    }
}
