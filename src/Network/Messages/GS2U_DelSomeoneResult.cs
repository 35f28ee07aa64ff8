/*
 * Reads a result byte, a friend-type byte and a player id, in that order. U2GS_DelSomeoneRequest
 * writes the type and id, type first as well.
 */
namespace Network.Messages {
using System;
using System.IO;

public class GS2U_DelSomeoneResult : BaseMessage {

	public new const MessageType ID = MessageType.MSG_GS2U_DelSomeoneResult;

	public byte m_resultcode;
	public byte m_friendType;
	public UInt64 m_playerID;

	public GS2U_DelSomeoneResult()
		: base(GS2U_DelSomeoneResult.ID)
	{
	}

	static public BaseMessage Create(BinaryReader s)
	{
		GS2U_DelSomeoneResult ret = new GS2U_DelSomeoneResult();
		ret.Deserialize(s);
		return ret;
	}

	public override MessageType GetId()
	{
		return MessageType.MSG_GS2U_DelSomeoneResult;
	}
	
	public override int Deserialize(BinaryReader reader)
	{
		Int64 position = reader.BaseStream.Position;

		// Reading order here defines the expected layout; reading the id before the two bytes
		// would misalign every field.
		m_resultcode = MessageSerializer.Read_Byte(reader);
		m_friendType = MessageSerializer.Read_Byte(reader);
		m_playerID = MessageSerializer.Read_UInt64(reader);


		return (int)(reader.BaseStream.Position - position);
	}
}
}
