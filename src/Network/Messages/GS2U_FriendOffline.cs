/*
 * Carries just a friend id, read as UInt64. Create constructs the message and fills m_friendID
 * through Deserialize; GS2U_FriendOnline carries the same id followed by a friend code.
 */
namespace Network.Messages {
using System;
using System.IO;

public class GS2U_FriendOffline : BaseMessage {

	public new const MessageType ID = MessageType.MSG_GS2U_FriendOffline;

	public UInt64 m_friendID;

	public GS2U_FriendOffline()
		: base(GS2U_FriendOffline.ID)
	{
	}

	static public BaseMessage Create(BinaryReader s)
	{
		GS2U_FriendOffline ret = new GS2U_FriendOffline();
		ret.Deserialize(s);
		return ret;
	}

	public override MessageType GetId()
	{
		return MessageType.MSG_GS2U_FriendOffline;
	}
	
	public override int Deserialize(BinaryReader reader)
	{
		Int64 position = reader.BaseStream.Position;

		m_friendID = MessageSerializer.Read_UInt64(reader);


		return (int)(reader.BaseStream.Position - position);
	}
}
}
