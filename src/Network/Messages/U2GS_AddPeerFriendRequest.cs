/*
 * Writes one friend-name string. AddFriendRequest has the same one-string payload, but this class
 * has no Create or Deserialize.
 */
namespace Network.Messages {
using System;
using System.IO;

public class U2GS_AddPeerFriendRequest : BaseMessage {

	public new const MessageType ID = MessageType.MSG_U2GS_AddPeerFriendRequest;

	public string m_friendName = string.Empty;

	public U2GS_AddPeerFriendRequest()
		: base(U2GS_AddPeerFriendRequest.ID)
	{
	}

	public override MessageType GetId()
	{
		return MessageType.MSG_U2GS_AddPeerFriendRequest;
	}

	public override int Serialize(BinaryWriter writer)
	{
		Int64 position = writer.BaseStream.Position;

		MessageSerializer.Write_String(writer, m_friendName);

		return (int)(writer.BaseStream.Position - position);
	}
}
}
