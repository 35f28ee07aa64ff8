using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace Network.Messages
{
	/// <summary>
	/// Base of every message. Outbound classes override Serialize, inbound ones Deserialize and
	/// declare their own static Create; each declares its own const ID.
	/// </summary>
	public abstract class BaseMessage
	{
		public const MessageType ID = 0;

		// MessageType -> the class's own static Create, found once over all message classes.
		private static readonly Dictionary<MessageType, Func<BinaryReader, BaseMessage>> ms_creators = FindCreators();

		public BaseMessage()
		{
		}

		public BaseMessage(MessageType id)
		{
		}

		public abstract MessageType GetId();

		public virtual int Serialize(BinaryWriter writer)
		{
			return 0;
		}

		public virtual int Deserialize(BinaryReader reader)
		{
			return 0;
		}

		/// <summary>
		/// Reads a UInt16 message id and then builds that message from the rest of the stream.
		/// Returns null for an id whose class has no Create (an outbound-only message).
		/// </summary>
		public static BaseMessage Create(BinaryReader s)
		{
			Func<BinaryReader, BaseMessage> create;
			if (!ms_creators.TryGetValue((MessageType)s.ReadUInt16(), out create))
			{
				return null;
			}
			return create(s);
		}

		private static Dictionary<MessageType, Func<BinaryReader, BaseMessage>> FindCreators()
		{
			Dictionary<MessageType, Func<BinaryReader, BaseMessage>> creators = new Dictionary<MessageType, Func<BinaryReader, BaseMessage>>();
			foreach (Type type in typeof(BaseMessage).Assembly.GetTypes())
			{
				if (!type.IsSubclassOf(typeof(BaseMessage)) || type.IsAbstract)
				{
					continue;
				}
				FieldInfo id = type.GetField("ID", BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly);
				MethodInfo create = type.GetMethod("Create", BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly, null, new Type[] { typeof(BinaryReader) }, null);
				if (id != null && create != null)
				{
					creators[(MessageType)id.GetRawConstantValue()] = (Func<BinaryReader, BaseMessage>)create.CreateDelegate(typeof(Func<BinaryReader, BaseMessage>));
				}
			}
			return creators;
		}
	}
}
