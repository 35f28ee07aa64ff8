/*
 * Same shape as the black-list result: a single result byte read by Deserialize. Create constructs
 * the instance and drops the byte count that Deserialize returns.
 */
namespace Network.Messages {
using System;
using System.IO;

public class GS2U_AddFriendResult : BaseMessage {

	/// <summary>
	/// Must match the constant returned by GetId.
	/// </summary>
	public new const MessageType ID = MessageType.MSG_GS2U_AddFriendResult;

	public byte m_resultcode;

	public GS2U_AddFriendResult()
		: base(GS2U_AddFriendResult.ID)
	{
	}

	static public BaseMessage Create(BinaryReader s)
	{
		GS2U_AddFriendResult ret = new GS2U_AddFriendResult();
		ret.Deserialize(s);
		return ret;
	}

	public override MessageType GetId()
	{
		return MessageType.MSG_GS2U_AddFriendResult;
	}
	
	public override int Deserialize(BinaryReader reader)
	{
		Int64 position = reader.BaseStream.Position;

		m_resultcode = MessageSerializer.Read_Byte(reader);


		return (int)(reader.BaseStream.Position - position);
	}
}
}
