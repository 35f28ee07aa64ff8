/*
 * Writes a UInt16 map id, the same payload shape as U2GS_GoonCopyMap; only the MessageType passed
 * to the base constructor and returned by GetId tells them apart.
 */
namespace Network.Messages {
using System;
using System.IO;

public class U2GS_RequestAutoDeal : BaseMessage {

	public new const MessageType ID = MessageType.MSG_U2GS_RequestAutoDeal;

	public UInt16 m_mapID;

	public U2GS_RequestAutoDeal()
		: base(U2GS_RequestAutoDeal.ID)
	{
	}

	public override MessageType GetId()
	{
		return MessageType.MSG_U2GS_RequestAutoDeal;
	}

	public override int Serialize(BinaryWriter writer)
	{
		Int64 position = writer.BaseStream.Position;

		MessageSerializer.Write_UInt16(writer, m_mapID);

		return (int)(writer.BaseStream.Position - position);
	}
}
}
