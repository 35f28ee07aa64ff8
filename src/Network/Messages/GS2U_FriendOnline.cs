/*
 * Reads a friend id, then a friend code, matching the types and order of the first two FriendInfo
 * fields. Create builds the instance, fills both fields through Deserialize and drops the byte
 * count.
 */
namespace Network.Messages {
using System;
using System.IO;

public class GS2U_FriendOnline : BaseMessage {

	public new const MessageType ID = MessageType.MSG_GS2U_FriendOnline;

	public UInt64 m_friendID;
	public UInt32 m_friendCode;

	public GS2U_FriendOnline()
		: base(GS2U_FriendOnline.ID)
	{
	}

	static public BaseMessage Create(BinaryReader s)
	{
		GS2U_FriendOnline ret = new GS2U_FriendOnline();
		ret.Deserialize(s);
		return ret;
	}

	public override MessageType GetId()
	{
		return MessageType.MSG_GS2U_FriendOnline;
	}
	
	public override int Deserialize(BinaryReader reader)
	{
		Int64 position = reader.BaseStream.Position;

		m_friendID = MessageSerializer.Read_UInt64(reader);
		m_friendCode = MessageSerializer.Read_UInt32(reader);


		return (int)(reader.BaseStream.Position - position);
	}
}
}
