/*
 * Write-only request carrying one UInt64 player id. Only Serialize is overridden, and the int it
 * returns is the number of bytes written.
 */
namespace Network.Messages {
using System;
using System.IO;

public class U2GS_AddBlackListRequest : BaseMessage {

	public new const MessageType ID = MessageType.MSG_U2GS_AddBlackListRequest;

	public UInt64 m_playerID;

	public U2GS_AddBlackListRequest()
		: base(U2GS_AddBlackListRequest.ID)
	{
	}

	public override MessageType GetId()
	{
		return MessageType.MSG_U2GS_AddBlackListRequest;
	}

	public override int Serialize(BinaryWriter writer)
	{
		// Requires a BaseStream that supports Position.
		Int64 position = writer.BaseStream.Position;

		MessageSerializer.Write_UInt64(writer, m_playerID);

		return (int)(writer.BaseStream.Position - position);
	}
}
}
