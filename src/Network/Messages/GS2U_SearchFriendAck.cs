/*
 * Reads one BlackOrNearbyinfo, sharing that layout with the black-list messages; U2GS_SearchFriend
 * writes a single friend-name string. Create builds and fills the message.
 */
namespace Network.Messages {
using System;
using System.IO;

public class GS2U_SearchFriendAck : BaseMessage {

	public new const MessageType ID = MessageType.MSG_GS2U_SearchFriendAck;

	public BlackOrNearbyinfo m_friendInfo;

	public GS2U_SearchFriendAck()
		: base(GS2U_SearchFriendAck.ID)
	{
	}

	static public BaseMessage Create(BinaryReader s)
	{
		GS2U_SearchFriendAck ret = new GS2U_SearchFriendAck();
		ret.Deserialize(s);
		return ret;
	}

	public override MessageType GetId()
	{
		return MessageType.MSG_GS2U_SearchFriendAck;
	}
	
	public override int Deserialize(BinaryReader reader)
	{
		Int64 position = reader.BaseStream.Position;

		m_friendInfo = MessageSerializer.Read_BlackOrNearbyinfo(reader);


		return (int)(reader.BaseStream.Position - position);
	}
}
}
