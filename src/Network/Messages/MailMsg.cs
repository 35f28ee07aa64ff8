/*
 * Mail wire messages, in three kinds. The U2GS_ classes only write their fields. The GS2U_ classes
 * only read them and are built by a static Create. retMailOpt is a record that GS2U_LockMail and
 * GS2U_UnlockMail embed. Create constructs an empty instance, fills it with Deserialize and
 * returns it as a BaseMessage. Every Serialize or Deserialize here writes or reads its fields in
 * declaration order through MessageSerializer and returns how far the stream position moved.
 */
using System.IO;
namespace Network.Messages
{
	/// <summary>
	/// Carries two ids, the mail id first and then the item id. The order of the reads in
	/// Deserialize is the wire order, so a payload with the two values swapped would be accepted
	/// silently with the ids exchanged.
	/// </summary>
	public class GS2U_DelMailItem : BaseMessage
	{
		/// <summary>
		/// Numeric id kept as a constant next to GetId, which returns a named MessageType member
		/// instead; nothing in this class compares or links the two.
		/// </summary>
		public const MessageType ID = (MessageType)42981;
		public ulong m_mailID;
		public ulong m_itemUID;
		public GS2U_DelMailItem()
		{
		}
		/// <summary>
		/// Factory with a reader-in, message-out shape. It discards the byte count that Deserialize
		/// returns, so the caller of Create cannot learn how many bytes the message consumed.
		/// </summary>
		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_DelMailItem gS2U_DelMailItem = new GS2U_DelMailItem();
			gS2U_DelMailItem.Deserialize(s);
			return gS2U_DelMailItem;
		}
		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_DelMailItem;
		}
		public override int Deserialize(BinaryReader reader)
		{
			// The count comes from BaseStream.Position, so the stream must support seeking; a
			// non-seekable .NET stream throws NotSupportedException on Position. Example: the
			// position is 40 before the reads and 56 after, so Deserialize returns 16.
			long position = reader.BaseStream.Position;
			this.m_mailID = MessageSerializer.Read_UInt64(reader);
			this.m_itemUID = MessageSerializer.Read_UInt64(reader);
			return (int)(reader.BaseStream.Position - position);
		}
	}
	/// <summary>
	/// Outbound only: it overrides Serialize but not Deserialize and has no Create, unlike the
	/// GS2U_ classes in this file.
	/// </summary>
	public class U2GS_GetMailCoin : BaseMessage
	{
		public const MessageType ID = (MessageType)63480;
		public ulong m_mailID;
		public U2GS_GetMailCoin()
		{
		}
		public override MessageType GetId()
		{
			return MessageType.MSG_U2GS_GetMailCoin;
		}
		public override int Serialize(BinaryWriter writer)
		{
			long position = writer.BaseStream.Position;
			MessageSerializer.Write_UInt64(writer, this.m_mailID);
			return (int)(writer.BaseStream.Position - position);
		}
	}
	public class GS2U_DelMailCoin : BaseMessage
	{
		public const MessageType ID = (MessageType)50315;
		public ulong m_mailID;
		public GS2U_DelMailCoin()
		{
		}
		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_DelMailCoin gS2U_DelMailCoin = new GS2U_DelMailCoin();
			gS2U_DelMailCoin.Deserialize(s);
			return gS2U_DelMailCoin;
		}
		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_DelMailCoin;
		}
		public override int Deserialize(BinaryReader reader)
		{
			long position = reader.BaseStream.Position;
			this.m_mailID = MessageSerializer.Read_UInt64(reader);
			return (int)(reader.BaseStream.Position - position);
		}
	}
	/// <summary>
	/// Result record with no message id of its own. It travels inside GS2U_LockMail and
	/// GS2U_UnlockMail, which read it through Read_retMailOpt. Serialize and Deserialize must keep
	/// the id-then-flag order in step, or the flag would be read from the id's bytes.
	/// </summary>
	public class retMailOpt : SerializeAble
	{
		public ulong m_mailID;
		public bool m_result;
		public retMailOpt()
		{
		}
		public override int Serialize(BinaryWriter writer)
		{
			long position = writer.BaseStream.Position;
			MessageSerializer.Write_UInt64(writer, this.m_mailID);
			MessageSerializer.Write_Boolean(writer, this.m_result);
			return (int)(writer.BaseStream.Position - position);
		}
		public override int Deserialize(BinaryReader reader)
		{
			long position = reader.BaseStream.Position;
			this.m_mailID = MessageSerializer.Read_UInt64(reader);
			this.m_result = MessageSerializer.Read_Boolean(reader);
			return (int)(reader.BaseStream.Position - position);
		}
	}
	/// <summary>
	/// U2GS_LockMail and U2GS_UnlockMail have the same payload, a single mail id; only the class
	/// and GetId tell them apart.
	/// </summary>
	public class U2GS_LockMail : BaseMessage
	{
		public const MessageType ID = (MessageType)15616;
		public ulong m_mailID;
		public U2GS_LockMail()
		{
		}
		public override MessageType GetId()
		{
			return MessageType.MSG_U2GS_LockMail;
		}
		public override int Serialize(BinaryWriter writer)
		{
			long position = writer.BaseStream.Position;
			MessageSerializer.Write_UInt64(writer, this.m_mailID);
			return (int)(writer.BaseStream.Position - position);
		}
	}
	public class GS2U_LockMail : BaseMessage
	{
		public const MessageType ID = (MessageType)8814;
		public retMailOpt m_ret;
		public GS2U_LockMail()
		{
		}
		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_LockMail gS2U_LockMail = new GS2U_LockMail();
			gS2U_LockMail.Deserialize(s);
			return gS2U_LockMail;
		}
		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_LockMail;
		}
		public override int Deserialize(BinaryReader reader)
		{
			long position = reader.BaseStream.Position;
			// The whole body of this message is one retMailOpt, so its byte count equals whatever
			// the nested record consumed.
			this.m_ret = MessageSerializer.Read_retMailOpt(reader);
			return (int)(reader.BaseStream.Position - position);
		}
	}
	public class U2GS_UnlockMail : BaseMessage
	{
		public const MessageType ID = (MessageType)14953;
		public ulong m_mailID;
		public U2GS_UnlockMail()
		{
		}
		public override MessageType GetId()
		{
			return MessageType.MSG_U2GS_UnlockMail;
		}
		public override int Serialize(BinaryWriter writer)
		{
			long position = writer.BaseStream.Position;
			MessageSerializer.Write_UInt64(writer, this.m_mailID);
			return (int)(writer.BaseStream.Position - position);
		}
	}
	public class GS2U_UnlockMail : BaseMessage
	{
		public const MessageType ID = (MessageType)47879;
		public retMailOpt m_ret;
		public GS2U_UnlockMail()
		{
		}
		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_UnlockMail gS2U_UnlockMail = new GS2U_UnlockMail();
			gS2U_UnlockMail.Deserialize(s);
			return gS2U_UnlockMail;
		}
		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_UnlockMail;
		}
		public override int Deserialize(BinaryReader reader)
		{
			long position = reader.BaseStream.Position;
			this.m_ret = MessageSerializer.Read_retMailOpt(reader);
			return (int)(reader.BaseStream.Position - position);
		}
	}
	public class U2GS_DeleteMail : BaseMessage
	{
		public const MessageType ID = (MessageType)46884;
		public ulong m_mailID;
		public U2GS_DeleteMail()
		{
		}
		public override MessageType GetId()
		{
			return MessageType.MSG_U2GS_DeleteMail;
		}
		public override int Serialize(BinaryWriter writer)
		{
			long position = writer.BaseStream.Position;
			MessageSerializer.Write_UInt64(writer, this.m_mailID);
			return (int)(writer.BaseStream.Position - position);
		}
	}
	/// <summary>
	/// Has no fields. Serialize writes nothing and always returns 0, because the start and end
	/// positions are the same.
	/// </summary>
	public class U2GS_DeleteAllReadMail : BaseMessage
	{
		public const MessageType ID = (MessageType)23877;
		public U2GS_DeleteAllReadMail()
		{
		}
		public override MessageType GetId()
		{
			return MessageType.MSG_U2GS_DeleteAllReadMail;
		}
		public override int Serialize(BinaryWriter writer)
		{
			long position = writer.BaseStream.Position;
			return (int)(writer.BaseStream.Position - position);
		}
	}
	/// <summary>
	/// Same wire shape as GS2U_DelMailCoin, one UInt64 mail id; only the class and GetId
	/// distinguish them.
	/// </summary>
	public class GS2U_DeleteMail : BaseMessage
	{
		public const MessageType ID = (MessageType)14274;
		public ulong m_mailID;
		public GS2U_DeleteMail()
		{
		}
		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_DeleteMail gS2U_DeleteMail = new GS2U_DeleteMail();
			gS2U_DeleteMail.Deserialize(s);
			return gS2U_DeleteMail;
		}
		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_DeleteMail;
		}
		public override int Deserialize(BinaryReader reader)
		{
			long position = reader.BaseStream.Position;
			this.m_mailID = MessageSerializer.Read_UInt64(reader);
			return (int)(reader.BaseStream.Position - position);
		}
	}
}
