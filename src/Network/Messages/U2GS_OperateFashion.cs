/*
 * Writes a UInt32 fashion id followed by a boolean flag through Write_Boolean. Only Serialize is
 * overridden.
 */
namespace Network.Messages {
using System;
using System.IO;

public class U2GS_OperateFashion : BaseMessage {

	public new const MessageType ID = MessageType.MSG_U2GS_OperateFashion;

	public UInt32 m_fashionID;
	public bool m_flag;

	public U2GS_OperateFashion()
		: base(U2GS_OperateFashion.ID)
	{
	}

	public override MessageType GetId()
	{
		return MessageType.MSG_U2GS_OperateFashion;
	}

	public override int Serialize(BinaryWriter writer)
	{
		Int64 position = writer.BaseStream.Position;

		MessageSerializer.Write_UInt32(writer, m_fashionID);
		MessageSerializer.Write_Boolean(writer, m_flag);

		return (int)(writer.BaseStream.Position - position);
	}
}
}
