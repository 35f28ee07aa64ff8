/*
 * Receives a nearby-player list that uses the BlackOrNearbyinfo layout and the same
 * ReadList_BlackOrNearbyinfo call as the black list. A change to that type therefore affects both
 * messages.
 */
namespace Network.Messages {

using System;
using System.IO;
using System.Collections.Generic;

public class GS2U_LoadNearByFriendInfoList : BaseMessage {

	public new const MessageType ID = MessageType.MSG_GS2U_LoadNearByFriendInfoList;

	public List<BlackOrNearbyinfo> m_nearbyInfoList;

	public GS2U_LoadNearByFriendInfoList()
		: base(GS2U_LoadNearByFriendInfoList.ID)
	{
	}

	static public BaseMessage Create(BinaryReader s)
	{
		GS2U_LoadNearByFriendInfoList ret = new GS2U_LoadNearByFriendInfoList();
		ret.Deserialize(s);
		return ret;
	}

	public override MessageType GetId()
	{
		return MessageType.MSG_GS2U_LoadNearByFriendInfoList;
	}
	
	public override int Deserialize(BinaryReader reader)
	{
		Int64 position = reader.BaseStream.Position;

		m_nearbyInfoList = MessageSerializer.ReadList_BlackOrNearbyinfo(reader);


		return (int)(reader.BaseStream.Position - position);
	}
}
}
