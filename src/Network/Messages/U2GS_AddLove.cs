/*
 * Writes a single UInt64 friend id. Only Serialize is overridden, and it returns the bytes written
 * as the advance of the stream position.
 */
namespace Network.Messages {
using System;
using System.IO;

public class U2GS_AddLove : BaseMessage {

	public new const MessageType ID = MessageType.MSG_U2GS_AddLove;

	public UInt64 m_friendID;

	public U2GS_AddLove()
		: base(U2GS_AddLove.ID)
	{
	}

	public override MessageType GetId()
	{
		return MessageType.MSG_U2GS_AddLove;
	}

	public override int Serialize(BinaryWriter writer)
	{
		Int64 position = writer.BaseStream.Position;

		MessageSerializer.Write_UInt64(writer, m_friendID);

		return (int)(writer.BaseStream.Position - position);
	}
}
}
