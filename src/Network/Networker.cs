using System;
using System.Collections.Generic;
using Network.Messages;

namespace Network
{
	/// <summary>
	/// The client's link to the login or game server at m_ip:m_port. Messages received on the
	/// socket's thread reach their NetMessageReg handlers in Update, on the main thread's frame.
	/// </summary>
	public class Networker : Singleton<Networker>
	{
		public string m_ip = string.Empty;
		public int m_port = 0;

		private SocketClient m_socket = new SocketClient();
		private Dictionary<MessageType, List<Action<BaseMessage>>> m_handlers = new Dictionary<MessageType, List<Action<BaseMessage>>>();

		/// <summary>
		/// Drops any open connection, then connects to m_ip:m_port; false when that fails.
		/// </summary>
		public bool Connect()
		{
			return m_socket.Connect(m_ip, m_port);
		}

		public void Close()
		{
			m_socket.Close();
		}

		/// <summary>
		/// False when there is no connection or the write fails.
		/// </summary>
		public bool SendMessage(BaseMessage msg)
		{
			return m_socket.Send(msg);
		}

		/// <summary>
		/// Called each frame: hands every received message to the handlers bound to its id.
		/// </summary>
		public void Update()
		{
			BaseMessage msg;
			while ((msg = m_socket.Receive()) != null)
			{
				List<Action<BaseMessage>> handlers;
				if (m_handlers.TryGetValue(msg.GetId(), out handlers))
				{
					// A handler may unbind while this runs.
					foreach (Action<BaseMessage> handler in handlers.ToArray())
					{
						handler(msg);
					}
				}
			}
		}

		public void AddHandler(MessageType id, Action<BaseMessage> handler)
		{
			List<Action<BaseMessage>> handlers;
			if (!m_handlers.TryGetValue(id, out handlers))
			{
				handlers = new List<Action<BaseMessage>>();
				m_handlers[id] = handlers;
			}
			handlers.Add(handler);
		}

		public void RemoveHandler(MessageType id, Action<BaseMessage> handler)
		{
			List<Action<BaseMessage>> handlers;
			if (m_handlers.TryGetValue(id, out handlers))
			{
				handlers.Remove(handler);
			}
		}
	}
}
