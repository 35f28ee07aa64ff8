/*
 * Writes a single UInt16 map id; U2GS_RequestAutoDeal has the same one-field UInt16 payload under
 * a different MessageType.
 */
namespace Network.Messages {
using System;
using System.IO;

public class U2GS_GoonCopyMap : BaseMessage {

	public new const MessageType ID = MessageType.MSG_U2GS_GoonCopyMap;

	public UInt16 m_mapID;

	public U2GS_GoonCopyMap()
		: base(U2GS_GoonCopyMap.ID)
	{
	}

	public override MessageType GetId()
	{
		return MessageType.MSG_U2GS_GoonCopyMap;
	}

	public override int Serialize(BinaryWriter writer)
	{
		Int64 position = writer.BaseStream.Position;

		MessageSerializer.Write_UInt16(writer, m_mapID);

		return (int)(writer.BaseStream.Position - position);
	}
}
}
