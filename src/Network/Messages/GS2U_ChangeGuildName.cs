/*
 * Receives a new guild name as a single string. Create instantiates the message and runs
 * Deserialize, after which m_newGuildName replaces its string.Empty default; U2GS_ChangeGuildName
 * writes the same one-string payload.
 */
namespace Network.Messages {
using System;
using System.IO;

public class GS2U_ChangeGuildName : BaseMessage {

	public new const MessageType ID = MessageType.MSG_GS2U_ChangeGuildName;

	public string m_newGuildName = string.Empty;

	public GS2U_ChangeGuildName()
		: base(GS2U_ChangeGuildName.ID)
	{
	}

	static public BaseMessage Create(BinaryReader s)
	{
		GS2U_ChangeGuildName ret = new GS2U_ChangeGuildName();
		ret.Deserialize(s);
		return ret;
	}

	public override MessageType GetId()
	{
		return MessageType.MSG_GS2U_ChangeGuildName;
	}
	
	public override int Deserialize(BinaryReader reader)
	{
		Int64 position = reader.BaseStream.Position;

		m_newGuildName = MessageSerializer.Read_String(reader);


		return (int)(reader.BaseStream.Position - position);
	}
}
}
