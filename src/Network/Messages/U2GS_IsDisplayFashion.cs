/*
 * Writes one signed byte flag through Write_SByte. The field is SByte, not bool, so any value from
 * -128 to 127 is passed to the writer unchanged.
 */
namespace Network.Messages {
using System;
using System.IO;

public class U2GS_IsDisplayFashion : BaseMessage {

	public new const MessageType ID = MessageType.MSG_U2GS_IsDisplayFashion;

	public SByte m_flag;

	public U2GS_IsDisplayFashion()
		: base(U2GS_IsDisplayFashion.ID)
	{
	}

	public override MessageType GetId()
	{
		return MessageType.MSG_U2GS_IsDisplayFashion;
	}

	public override int Serialize(BinaryWriter writer)
	{
		Int64 position = writer.BaseStream.Position;

		MessageSerializer.Write_SByte(writer, m_flag);

		return (int)(writer.BaseStream.Position - position);
	}
}
}
