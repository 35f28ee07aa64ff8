/*
 * Writes a fashion id, a time and a type byte. The first two match FashionInfo's UInt32 fields and
 * order, and the type byte comes after them.
 */
namespace Network.Messages {
using System;
using System.IO;

public class U2GS_BuyFashion : BaseMessage {

	public new const MessageType ID = MessageType.MSG_U2GS_BuyFashion;

	public UInt32 m_fashionID;
	public UInt32 m_time;
	public byte m_type;

	public U2GS_BuyFashion()
		: base(U2GS_BuyFashion.ID)
	{
	}

	public override MessageType GetId()
	{
		return MessageType.MSG_U2GS_BuyFashion;
	}

	public override int Serialize(BinaryWriter writer)
	{
		Int64 position = writer.BaseStream.Position;

		MessageSerializer.Write_UInt32(writer, m_fashionID);
		MessageSerializer.Write_UInt32(writer, m_time);
		MessageSerializer.Write_Byte(writer, m_type);

		return (int)(writer.BaseStream.Position - position);
	}
}
}
