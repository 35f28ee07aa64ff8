/*
 * Writes the new guild name as one string, the same single-field payload GS2U_ChangeGuildName
 * reads; m_newGuildName defaults to string.Empty.
 */
namespace Network.Messages {
using System;
using System.IO;

public class U2GS_ChangeGuildName : BaseMessage {

	public new const MessageType ID = MessageType.MSG_U2GS_ChangeGuildName;

	public string m_newGuildName = string.Empty;

	public U2GS_ChangeGuildName()
		: base(U2GS_ChangeGuildName.ID)
	{
	}

	public override MessageType GetId()
	{
		return MessageType.MSG_U2GS_ChangeGuildName;
	}

	public override int Serialize(BinaryWriter writer)
	{
		Int64 position = writer.BaseStream.Position;

		MessageSerializer.Write_String(writer, m_newGuildName);

		return (int)(writer.BaseStream.Position - position);
	}
}
}
