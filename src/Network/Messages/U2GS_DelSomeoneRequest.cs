/*
 * Writes a friend-type byte and a player id, in that order.
 */
namespace Network.Messages {
using System;
using System.IO;

public class U2GS_DelSomeoneRequest : BaseMessage {

	public new const MessageType ID = MessageType.MSG_U2GS_DelSomeoneRequest;

	public UInt64 m_playerID;
	public byte m_friendType;

	public U2GS_DelSomeoneRequest()
		: base(U2GS_DelSomeoneRequest.ID)
	{
	}

	public override MessageType GetId()
	{
		return MessageType.MSG_U2GS_DelSomeoneRequest;
	}

	public override int Serialize(BinaryWriter writer)
	{
		Int64 position = writer.BaseStream.Position;

		// The type byte goes on the wire before the id, the reverse of the field declarations; the
		// write calls, not the field order, set the layout.
		MessageSerializer.Write_Byte(writer, m_friendType);
		MessageSerializer.Write_UInt64(writer, m_playerID);

		return (int)(writer.BaseStream.Position - position);
	}
}
}
