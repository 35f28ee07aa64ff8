/*
 * Writes one uint page number through Write_UInt32; uint and UInt32 are the same type, so no
 * conversion takes place.
 */
namespace Network.Messages {
using System;
using System.IO;

public class U2GS_GuildList : BaseMessage {

	public new const MessageType ID = MessageType.MSG_U2GS_GuildList;

	public uint m_requestPageNumber;

	public U2GS_GuildList()
		: base(U2GS_GuildList.ID)
	{
	}

	public override MessageType GetId()
	{
		return MessageType.MSG_U2GS_GuildList;
	}

	public override int Serialize(BinaryWriter writer)
	{
		Int64 position = writer.BaseStream.Position;

		MessageSerializer.Write_UInt32(writer, m_requestPageNumber);

		return (int)(writer.BaseStream.Position - position);
	}
}
}
