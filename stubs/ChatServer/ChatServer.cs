// Stand-in for the game's chat server: TCP on 127.0.0.1. It reads frames in the layout
// ChatSessionManager.Send writes (version, flags, [4-byte session id when flag 0x20 is set], command,
// 4-byte big-endian body length, body) and sends each frame back to its sender.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace ChatServer
{
    /// <summary>
    /// Each accepted client is served on its own background thread, and every frame is read whole
    /// before it is echoed. Stop closes the listener, which ends the accept loop through its caught
    /// exception, while client threads run on until their peer closes.
    /// </summary>
    public class ChatServerHost
    {
        readonly TcpListener _listener;

        /// <summary>
        /// port 0 picks a free port; Port tells which one after Start.
        /// </summary>
        public ChatServerHost(int port)
        {
            _listener = new TcpListener(IPAddress.Loopback, port);
        }

        public int Port
        {
            get { return ((IPEndPoint)_listener.LocalEndpoint).Port; }
        }

        public void Start()
        {
            _listener.Start();
            new Thread(acceptLoop) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            _listener.Stop();
        }

        void acceptLoop()
        {
            try
            {
                while (true)
                {
                    TcpClient client = _listener.AcceptTcpClient();
                    new Thread(() => serve(client)) { IsBackground = true }.Start();
                }
            }
            catch (SocketException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
        }

        static void serve(TcpClient client)
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                try
                {
                    byte[] head = new byte[2];
                    while (readFull(stream, head, 0, 2))
                    {
                        int rest = ((head[1] & 0x20) != 0 ? 4 : 0) + 1 + 4;
                        byte[] frame = new byte[2 + rest];
                        head.CopyTo(frame, 0);
                        if (!readFull(stream, frame, 2, rest))
                            return;
                        int p = frame.Length - 4;
                        int bodyLen = (frame[p] << 24) | (frame[p + 1] << 16) | (frame[p + 2] << 8) | frame[p + 3];
                        if (bodyLen < 0)
                            return;
                        Array.Resize(ref frame, frame.Length + bodyLen);
                        if (!readFull(stream, frame, frame.Length - bodyLen, bodyLen))
                            return;
                        stream.Write(frame, 0, frame.Length);
                    }
                }
                catch (IOException)
                {
                }
            }
        }

        static bool readFull(Stream stream, byte[] buf, int offset, int count)
        {
            while (count > 0)
            {
                int n = stream.Read(buf, offset, count);
                if (n <= 0)
                    return false;
                offset += n;
                count -= n;
            }
            return true;
        }
    }
}
