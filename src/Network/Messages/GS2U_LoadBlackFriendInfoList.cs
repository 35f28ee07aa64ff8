/*
 * Receives a list of BlackOrNearbyinfo entries through
 * MessageSerializer.ReadList_BlackOrNearbyinfo. GS2U_LoadNearByFriendInfoList uses the same
 * reader, so both lists share one element layout; GS2U_BlackInfo carries a single entry of it.
 */
namespace Network.Messages {

using System;
using System.IO;
using System.Collections.Generic;

public class GS2U_LoadBlackFriendInfoList : BaseMessage {

	public new const MessageType ID = MessageType.MSG_GS2U_LoadBlackFriendInfoList;

	public List<BlackOrNearbyinfo> m_blackInfoList;

	public GS2U_LoadBlackFriendInfoList()
		: base(GS2U_LoadBlackFriendInfoList.ID)
	{
	}

	static public BaseMessage Create(BinaryReader s)
	{
		GS2U_LoadBlackFriendInfoList ret = new GS2U_LoadBlackFriendInfoList();
		ret.Deserialize(s);
		return ret;
	}

	public override MessageType GetId()
	{
		return MessageType.MSG_GS2U_LoadBlackFriendInfoList;
	}
	
	public override int Deserialize(BinaryReader reader)
	{
		Int64 position = reader.BaseStream.Position;

		m_blackInfoList = MessageSerializer.ReadList_BlackOrNearbyinfo(reader);


		return (int)(reader.BaseStream.Position - position);
	}
}
}
