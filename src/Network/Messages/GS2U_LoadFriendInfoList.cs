/*
 * Receives a list of FriendInfo entries through MessageSerializer.ReadList_FriendInfo, each with
 * the nine fields FriendInfo defines. m_friendInfoList is null until Create or Deserialize runs;
 * GS2U_FriendInfo carries one entry.
 */
namespace Network.Messages {

using System;
using System.IO;
using System.Collections.Generic;

public class GS2U_LoadFriendInfoList : BaseMessage {

	public new const MessageType ID = MessageType.MSG_GS2U_LoadFriendInfoList;

	public List<FriendInfo> m_friendInfoList;

	public GS2U_LoadFriendInfoList()
		: base(GS2U_LoadFriendInfoList.ID)
	{
	}

	static public BaseMessage Create(BinaryReader s)
	{
		GS2U_LoadFriendInfoList ret = new GS2U_LoadFriendInfoList();
		ret.Deserialize(s);
		return ret;
	}

	public override MessageType GetId()
	{
		return MessageType.MSG_GS2U_LoadFriendInfoList;
	}
	
	public override int Deserialize(BinaryReader reader)
	{
		Int64 position = reader.BaseStream.Position;

		m_friendInfoList = MessageSerializer.ReadList_FriendInfo(reader);


		return (int)(reader.BaseStream.Position - position);
	}
}
}
