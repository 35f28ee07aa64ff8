using System;
using System.Buffers.Binary;
using System.Collections.Concurrent;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using Network.Messages;

namespace Network
{
	/// <summary>
	/// One TCP connection carrying frames: Int32 length of what follows, UInt16 message id, body.
	/// A thread reads the frames and queues the decoded messages for the main thread.
	/// </summary>
	public class SocketClient
	{
		public enum Status
		{
			Disconnected,
			Connected,
			ConnectFailed,
			Lost,
		}

		public Status status = Status.Disconnected;

		private TcpClient m_client;
		private NetworkStream m_stream;
		private readonly ConcurrentQueue<BaseMessage> m_received = new ConcurrentQueue<BaseMessage>();

		public bool Connect(string ip, int port)
		{
			Close();
			try
			{
				m_client = new TcpClient();
				m_client.NoDelay = true;
				m_client.Connect(ip, port);
			}
			catch (SocketException e)
			{
				UnityEngine.Debug.LogWarning(string.Format("SocketClient: connect to {0}:{1} failed: {2}", ip, port, e.Message));
				m_client.Close();
				m_client = null;
				status = Status.ConnectFailed;
				return false;
			}
			m_stream = m_client.GetStream();
			status = Status.Connected;

			Thread thread = new Thread(ReceiveLoop);
			thread.IsBackground = true;
			thread.Start(m_stream);
			return true;
		}

		public void Close()
		{
			if (m_client != null)
			{
				// m_stream goes first, so the receive thread sees this as a close, not a loss.
				m_stream = null;
				m_client.Close();
				m_client = null;
			}
			status = Status.Disconnected;
		}

		public bool Send(BaseMessage msg)
		{
			NetworkStream stream = m_stream;
			if (stream == null)
			{
				return false;
			}
			byte[] frame = Pack(msg);
			try
			{
				stream.Write(frame, 0, frame.Length);
			}
			catch (Exception e) when (e is IOException || e is ObjectDisposedException)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// The next message the thread has decoded, or null when none is waiting.
		/// </summary>
		public BaseMessage Receive()
		{
			BaseMessage msg;
			return m_received.TryDequeue(out msg) ? msg : null;
		}

		private void ReceiveLoop(object arg)
		{
			NetworkStream stream = (NetworkStream)arg;
			try
			{
				byte[] frame;
				while ((frame = ReadFrame(stream)) != null)
				{
					BaseMessage msg = BaseMessage.Create(new BinaryReader(new MemoryStream(frame)));
					if (msg != null)
					{
						m_received.Enqueue(msg);
					}
				}
			}
			catch (Exception e) when (e is IOException || e is ObjectDisposedException)
			{
			}
			// The peer went away while this stream was still the open one.
			if (m_stream == stream)
			{
				status = Status.Lost;
			}
		}

		/// <summary>
		/// The whole frame of a message: length, id, then what its Serialize writes.
		/// </summary>
		public static byte[] Pack(BaseMessage msg)
		{
			MemoryStream body = new MemoryStream();
			msg.Serialize(new BinaryWriter(body));
			return Pack(msg.GetId(), body.ToArray());
		}

		/// <summary>
		/// Frames a body written elsewhere (a server writing a message the client only reads).
		/// </summary>
		public static byte[] Pack(MessageType id, byte[] body)
		{
			MemoryStream frame = new MemoryStream(6 + body.Length);
			BinaryWriter writer = new BinaryWriter(frame);
			writer.Write(2 + body.Length);
			writer.Write((ushort)id);
			writer.Write(body);
			return frame.ToArray();
		}

		/// <summary>
		/// Reads one frame and returns what follows its length (the UInt16 id, then the body), or null
		/// when the stream ends before a new frame.
		/// </summary>
		public static byte[] ReadFrame(Stream stream)
		{
			byte[] head = new byte[4];
			if (stream.ReadAtLeast(head, 4, false) < 4)
			{
				return null;
			}
			byte[] frame = new byte[BinaryPrimitives.ReadInt32LittleEndian(head)];
			stream.ReadExactly(frame);
			return frame;
		}
	}
}
