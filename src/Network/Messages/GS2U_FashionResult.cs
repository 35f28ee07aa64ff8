/*
 * Reads a fashion result as a UInt32 id, a byte type and a UInt32 value. The byte sits between the
 * two UInt32 fields, so the read order here fixes where the value begins.
 */
namespace Network.Messages {
using System;
using System.IO;

public class GS2U_FashionResult : BaseMessage {

	public new const MessageType ID = MessageType.MSG_GS2U_FashionResult;

	public UInt32 m_fashionID;
	public byte m_type;
	public UInt32 m_value;

	public GS2U_FashionResult()
		: base(GS2U_FashionResult.ID)
	{
	}

	static public BaseMessage Create(BinaryReader s)
	{
		GS2U_FashionResult ret = new GS2U_FashionResult();
		ret.Deserialize(s);
		return ret;
	}

	public override MessageType GetId()
	{
		return MessageType.MSG_GS2U_FashionResult;
	}
	
	public override int Deserialize(BinaryReader reader)
	{
		Int64 position = reader.BaseStream.Position;

		m_fashionID = MessageSerializer.Read_UInt32(reader);
		m_type = MessageSerializer.Read_Byte(reader);
		m_value = MessageSerializer.Read_UInt32(reader);


		return (int)(reader.BaseStream.Position - position);
	}
}
}
