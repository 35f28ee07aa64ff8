/*
 * Carries one friend-name string and, unlike most messages here, both writes and reads it.
 * Serialize emits the name through MessageSerializer, and Create builds an instance and fills it
 * through Deserialize, which reads the same single field.
 */
namespace Network.Messages {
using System;
using System.IO;

public class AddFriendRequest : BaseMessage {

	/// <summary>
	/// ID hides the base ID with new and must stay equal to what GetId returns, or the two disagree
	/// about the message's type.
	/// </summary>
	public new const MessageType ID = MessageType.MSG_AddFriendRequest;

	public string m_friendName = string.Empty;

	public AddFriendRequest()
		: base(AddFriendRequest.ID)
	{
	}

	static public BaseMessage Create(BinaryReader s)
	{
		AddFriendRequest ret = new AddFriendRequest();
		ret.Deserialize(s);
		return ret;
	}

	public override MessageType GetId()
	{
		return MessageType.MSG_AddFriendRequest;
	}

	public override int Serialize(BinaryWriter writer)
	{
		Int64 position = writer.BaseStream.Position;

		MessageSerializer.Write_String(writer, m_friendName);

		// Result is how far the stream advanced; for example, position 40 before and 52 after
		// returns 12.
		return (int)(writer.BaseStream.Position - position);
	}
	
	public override int Deserialize(BinaryReader reader)
	{
		Int64 position = reader.BaseStream.Position;

		m_friendName = MessageSerializer.Read_String(reader);


		return (int)(reader.BaseStream.Position - position);
	}
}
}
