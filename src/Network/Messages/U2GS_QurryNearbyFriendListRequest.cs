/*
 * Writes a single byte field, m_m_in, through Write_Byte; the class defines no other payload and
 * no Deserialize.
 */
namespace Network.Messages {
using System;
using System.IO;

public class U2GS_QurryNearbyFriendListRequest : BaseMessage {

	public new const MessageType ID = MessageType.MSG_U2GS_QurryNearbyFriendListRequest;

	public byte m_m_in;

	public U2GS_QurryNearbyFriendListRequest()
		: base(U2GS_QurryNearbyFriendListRequest.ID)
	{
	}

	public override MessageType GetId()
	{
		return MessageType.MSG_U2GS_QurryNearbyFriendListRequest;
	}

	public override int Serialize(BinaryWriter writer)
	{
		Int64 position = writer.BaseStream.Position;

		MessageSerializer.Write_Byte(writer, m_m_in);

		return (int)(writer.BaseStream.Position - position);
	}
}
}
