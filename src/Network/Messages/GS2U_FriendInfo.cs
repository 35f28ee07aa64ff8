/*
 * Wraps a single FriendInfo decoded through MessageSerializer.Read_FriendInfo. Create builds the
 * instance and fills m_friendInfo, which is null before that; the list counterpart is
 * GS2U_LoadFriendInfoList.
 */
namespace Network.Messages {
using System;
using System.IO;

public class GS2U_FriendInfo : BaseMessage {

	public new const MessageType ID = MessageType.MSG_GS2U_FriendInfo;

	public FriendInfo m_friendInfo;

	public GS2U_FriendInfo()
		: base(GS2U_FriendInfo.ID)
	{
	}

	static public BaseMessage Create(BinaryReader s)
	{
		GS2U_FriendInfo ret = new GS2U_FriendInfo();
		ret.Deserialize(s);
		return ret;
	}

	public override MessageType GetId()
	{
		return MessageType.MSG_GS2U_FriendInfo;
	}
	
	public override int Deserialize(BinaryReader reader)
	{
		Int64 position = reader.BaseStream.Position;

		m_friendInfo = MessageSerializer.Read_FriendInfo(reader);


		return (int)(reader.BaseStream.Position - position);
	}
}
}
