/*
 * Reads a boolean flag followed by a time value. m_time is declared ulong, the same type as
 * UInt64, so Read_UInt64 assigns it directly; Create builds the message and fills both fields.
 */
namespace Network.Messages {
using System;
using System.IO;

public class GS2U_IsGuildCopyOpen : BaseMessage {

	public new const MessageType ID = MessageType.MSG_GS2U_IsGuildCopyOpen;

	public bool m_flag;
	public ulong m_time;

	public GS2U_IsGuildCopyOpen()
		: base(GS2U_IsGuildCopyOpen.ID)
	{
	}

	static public BaseMessage Create(BinaryReader s)
	{
		GS2U_IsGuildCopyOpen ret = new GS2U_IsGuildCopyOpen();
		ret.Deserialize(s);
		return ret;
	}

	public override MessageType GetId()
	{
		return MessageType.MSG_GS2U_IsGuildCopyOpen;
	}
	
	public override int Deserialize(BinaryReader reader)
	{
		Int64 position = reader.BaseStream.Position;

		m_flag = MessageSerializer.Read_Boolean(reader);
		m_time = MessageSerializer.Read_UInt64(reader);


		return (int)(reader.BaseStream.Position - position);
	}
}
}
