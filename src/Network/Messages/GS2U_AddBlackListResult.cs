/*
 * Reply holding one result byte. Only Deserialize is overridden, so this class reads its payload
 * but defines no Serialize of its own, and Create is the entry point that builds and fills it.
 */
namespace Network.Messages {
using System;
using System.IO;

public class GS2U_AddBlackListResult : BaseMessage {

	public new const MessageType ID = MessageType.MSG_GS2U_AddBlackListResult;

	public byte m_resultcode;

	public GS2U_AddBlackListResult()
		: base(GS2U_AddBlackListResult.ID)
	{
	}

	static public BaseMessage Create(BinaryReader s)
	{
		GS2U_AddBlackListResult ret = new GS2U_AddBlackListResult();
		ret.Deserialize(s);
		return ret;
	}

	public override MessageType GetId()
	{
		return MessageType.MSG_GS2U_AddBlackListResult;
	}
	
	public override int Deserialize(BinaryReader reader)
	{
		Int64 position = reader.BaseStream.Position;

		m_resultcode = MessageSerializer.Read_Byte(reader);


		return (int)(reader.BaseStream.Position - position);
	}
}
}
