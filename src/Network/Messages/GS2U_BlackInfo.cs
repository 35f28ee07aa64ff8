/*
 * Wraps one BlackOrNearbyinfo, which Deserialize obtains from
 * MessageSerializer.Read_BlackOrNearbyinfo rather than by reading fields inline. m_blackInfo stays
 * null until Create or Deserialize runs.
 */
namespace Network.Messages {
using System;
using System.IO;

public class GS2U_BlackInfo : BaseMessage {

	public new const MessageType ID = MessageType.MSG_GS2U_BlackInfo;

	public BlackOrNearbyinfo m_blackInfo;

	public GS2U_BlackInfo()
		: base(GS2U_BlackInfo.ID)
	{
	}

	static public BaseMessage Create(BinaryReader s)
	{
		GS2U_BlackInfo ret = new GS2U_BlackInfo();
		ret.Deserialize(s);
		return ret;
	}

	public override MessageType GetId()
	{
		return MessageType.MSG_GS2U_BlackInfo;
	}
	
	public override int Deserialize(BinaryReader reader)
	{
		Int64 position = reader.BaseStream.Position;

		m_blackInfo = MessageSerializer.Read_BlackOrNearbyinfo(reader);


		return (int)(reader.BaseStream.Position - position);
	}
}
}
