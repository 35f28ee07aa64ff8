/*
 * Wraps one TempInfo decoded through MessageSerializer.Read_TempInfo. Create builds the instance
 * and sets m_tempInfo, which stays null until then.
 */
namespace Network.Messages {
using System;
using System.IO;

public class GS2U_TempInfo : BaseMessage {

	public new const MessageType ID = MessageType.MSG_GS2U_TempInfo;

	public TempInfo m_tempInfo;

	public GS2U_TempInfo()
		: base(GS2U_TempInfo.ID)
	{
	}

	static public BaseMessage Create(BinaryReader s)
	{
		GS2U_TempInfo ret = new GS2U_TempInfo();
		ret.Deserialize(s);
		return ret;
	}

	public override MessageType GetId()
	{
		return MessageType.MSG_GS2U_TempInfo;
	}
	
	public override int Deserialize(BinaryReader reader)
	{
		Int64 position = reader.BaseStream.Position;

		m_tempInfo = MessageSerializer.Read_TempInfo(reader);


		return (int)(reader.BaseStream.Position - position);
	}
}
}
