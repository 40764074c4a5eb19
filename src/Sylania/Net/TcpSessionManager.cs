using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using UnityEngine;
using Sylania.IO;

namespace Sylania.Net
{
	/// <summary>
	/// One TCP connection. A background thread feeds the received bytes to the packetizer that the
	/// subclass creates; every finished packet reaches onPacket in Update, on the main thread, and is released
	/// when onPacket returns.
	/// </summary>
	public abstract class TcpSessionManager : MonoBehaviour
	{
		public Action<ByteBuffer> onPacket;

		protected StreamPacketizer packetizer;

		TcpClient _client;
		NetworkStream _stream;
		readonly object _sendLock = new object();
		readonly Queue<ByteBuffer> _received = new Queue<ByteBuffer>();

		protected void Awake()
		{
			OnInitialize();
		}

		protected virtual void OnInitialize()
		{
			packetizer = createStreamPacketizer();
			packetizer.session = this;
		}

		protected abstract StreamPacketizer createStreamPacketizer();

		/// <summary>
		/// Connects (blocking) and starts the receive thread. Each connection gets a fresh packetizer,
		/// so the bytes of a frame cut off with the connection before are not put in front of its own.
		/// </summary>
		public void Connect(string host, int port)
		{
			Close();
			OnInitialize();
			StreamPacketizer connPacketizer = packetizer;
			_client = new TcpClient();
			_client.NoDelay = true;
			_client.Connect(host, port);
			NetworkStream stream = _stream = _client.GetStream();
			Thread thread = new Thread(() => receiveLoop(stream, connPacketizer));
			thread.IsBackground = true;
			thread.Start();
		}

		public void Close()
		{
			if (_client != null)
			{
				_client.Close();
				_client = null;
				_stream = null;
			}
		}

		/// <summary>
		/// Writes the buffer's readable bytes before it returns; the caller keeps the buffer.
		/// </summary>
		public void Send(ByteBuffer buf)
		{
			NetworkStream stream = _stream;
			if (stream == null)
			{
				throw new InvalidOperationException("TcpSessionManager: not connected");
			}
			lock (_sendLock)
			{
				stream.Write(buf._array, buf.readerIndex, buf.readableBytes);
			}
		}

		void receiveLoop(NetworkStream stream, StreamPacketizer connPacketizer)
		{
			byte[] data = new byte[4096];
			try
			{
				int n;
				while ((n = stream.Read(data, 0, data.Length)) > 0)
				{
					connPacketizer.InputBytes(data, 0, n);
				}
			}
			catch (IOException)
			{
			}
			catch (ObjectDisposedException)
			{
			}
			catch (Exception e)
			{
				// A malformed stream (InvalidDataException from the packetizer) ends the connection.
				Debug.LogError("TcpSessionManager: " + e.Message);
			}
			stream.Close();
		}

		internal void onPacketReceived(ByteBuffer packet)
		{
			lock (_received)
			{
				_received.Enqueue(packet);
			}
		}

		protected void Update()
		{
			while (true)
			{
				ByteBuffer packet;
				lock (_received)
				{
					if (_received.Count == 0)
					{
						return;
					}
					packet = _received.Dequeue();
				}
				try
				{
					if (onPacket != null)
					{
						onPacket(packet);
					}
				}
				finally
				{
					packet.Release();
				}
			}
		}

		protected void OnDestroy()
		{
			Close();
		}
	}
}
