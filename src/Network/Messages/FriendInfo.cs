/*
 * Full friend record: the BlackOrNearbyinfo fields, plus a code after the id and value, online and
 * lucky-coin fields at the end. Serialize and Deserialize cover all nine in the same order, and
 * GS2U_FriendInfo and GS2U_LoadFriendInfoList read it singly or as a list.
 */
namespace Network.Messages {
using System;
using System.IO;

public class FriendInfo : SerializeAble {

	public UInt64 m_friendID;
	public UInt32 m_friendCode;
	public string m_friendName = string.Empty;
	public byte m_friendCareer;
	public UInt16 m_friendLevel;
	public byte m_friendVip;
	public UInt32 m_friendValue;
	public byte m_friendOnline;
	public bool m_friendLuckyCoin;

	public override int Serialize(BinaryWriter writer)
	{
		Int64 position = writer.BaseStream.Position;

		MessageSerializer.Write_UInt64(writer, m_friendID);
		// The code sits between id and name, so this layout does not begin with the
		// BlackOrNearbyinfo layout even though most field types match.
		MessageSerializer.Write_UInt32(writer, m_friendCode);
		MessageSerializer.Write_String(writer, m_friendName);
		MessageSerializer.Write_Byte(writer, m_friendCareer);
		MessageSerializer.Write_UInt16(writer, m_friendLevel);
		MessageSerializer.Write_Byte(writer, m_friendVip);
		MessageSerializer.Write_UInt32(writer, m_friendValue);
		MessageSerializer.Write_Byte(writer, m_friendOnline);
		MessageSerializer.Write_Boolean(writer, m_friendLuckyCoin);

		return (int)(writer.BaseStream.Position - position);
	}

	public override int Deserialize(BinaryReader reader)
	{
		Int64 position = reader.BaseStream.Position;

		m_friendID = MessageSerializer.Read_UInt64(reader);
		m_friendCode = MessageSerializer.Read_UInt32(reader);
		m_friendName = MessageSerializer.Read_String(reader);
		m_friendCareer = MessageSerializer.Read_Byte(reader);
		m_friendLevel = MessageSerializer.Read_UInt16(reader);
		m_friendVip = MessageSerializer.Read_Byte(reader);
		m_friendValue = MessageSerializer.Read_UInt32(reader);
		m_friendOnline = MessageSerializer.Read_Byte(reader);
		m_friendLuckyCoin = MessageSerializer.Read_Boolean(reader);


		// Returns consumed bytes as an int; for example, start 100 and end 137 gives 37.
		return (int)(reader.BaseStream.Position - position);
	}
}
}
