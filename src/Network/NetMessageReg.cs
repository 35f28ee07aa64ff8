using System;
using System.Reflection;
using Network.Messages;

namespace Network
{
	/// <summary>
	/// A set of message handlers on the Networker: the constructor adds them, Dispose removes them.
	/// </summary>
	public class NetMessageReg : IDisposable
	{
		public class Binding
		{
			public MessageType m_id;
			public Action<BaseMessage> m_handler;
		}

		private Binding[] m_bindings;

		public NetMessageReg(params Binding[] bindings)
		{
			m_bindings = bindings;
			foreach (Binding binding in m_bindings)
			{
				Networker.Instance.AddHandler(binding.m_id, binding.m_handler);
			}
		}

		/// <summary>
		/// A handler for message class T, keyed by the class's own const ID.
		/// </summary>
		public static Binding Bind<T>(Action<T> handler) where T : BaseMessage
		{
			Binding binding = new Binding();
			binding.m_id = (MessageType)typeof(T).GetField("ID", BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly).GetRawConstantValue();
			binding.m_handler = msg => handler((T)msg);
			return binding;
		}

		public void Dispose()
		{
			if (m_bindings == null)
			{
				return;
			}
			foreach (Binding binding in m_bindings)
			{
				Networker.Instance.RemoveHandler(binding.m_id, binding.m_handler);
			}
			m_bindings = null;
		}
	}
}
