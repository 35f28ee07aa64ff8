/*
 * Writes a single friend-name string through Write_String, defaulting to string.Empty when unset;
 * GS2U_SearchFriendAck reads a BlackOrNearbyinfo record.
 */
namespace Network.Messages {
using System;
using System.IO;

public class U2GS_SearchFriend : BaseMessage {

	public new const MessageType ID = MessageType.MSG_U2GS_SearchFriend;

	public string m_friendName = string.Empty;

	public U2GS_SearchFriend()
		: base(U2GS_SearchFriend.ID)
	{
	}

	public override MessageType GetId()
	{
		return MessageType.MSG_U2GS_SearchFriend;
	}

	public override int Serialize(BinaryWriter writer)
	{
		Int64 position = writer.BaseStream.Position;

		MessageSerializer.Write_String(writer, m_friendName);

		return (int)(writer.BaseStream.Position - position);
	}
}
}
