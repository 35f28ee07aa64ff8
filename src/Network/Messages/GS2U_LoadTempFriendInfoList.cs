/*
 * Receives a list of TempInfo entries through MessageSerializer.ReadList_TempInfo, while
 * GS2U_TempInfo delivers a single entry of the same type. m_tempInfoList is null before
 * Deserialize.
 */
namespace Network.Messages {

using System;
using System.IO;
using System.Collections.Generic;

public class GS2U_LoadTempFriendInfoList : BaseMessage {

	public new const MessageType ID = MessageType.MSG_GS2U_LoadTempFriendInfoList;

	public List<TempInfo> m_tempInfoList;

	public GS2U_LoadTempFriendInfoList()
		: base(GS2U_LoadTempFriendInfoList.ID)
	{
	}

	static public BaseMessage Create(BinaryReader s)
	{
		GS2U_LoadTempFriendInfoList ret = new GS2U_LoadTempFriendInfoList();
		ret.Deserialize(s);
		return ret;
	}

	public override MessageType GetId()
	{
		return MessageType.MSG_GS2U_LoadTempFriendInfoList;
	}
	
	public override int Deserialize(BinaryReader reader)
	{
		Int64 position = reader.BaseStream.Position;

		m_tempInfoList = MessageSerializer.ReadList_TempInfo(reader);


		return (int)(reader.BaseStream.Position - position);
	}
}
}
