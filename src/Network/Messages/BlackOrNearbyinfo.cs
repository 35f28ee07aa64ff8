/*
 * Holds a player's id, name, career, level and vip byte. Serialize and Deserialize walk these five
 * fields in one fixed order, and GS2U_BlackInfo, GS2U_SearchFriendAck and the black and nearby
 * list messages read it through MessageSerializer.
 */
namespace Network.Messages {
using System;
using System.IO;

public class BlackOrNearbyinfo : SerializeAble {

	public UInt64 m_friendID;
	public string m_friendName = string.Empty;
	public byte m_friendCareer;
	public UInt16 m_friendLevel;
	public byte m_friendVip;

	public override int Serialize(BinaryWriter writer)
	{
		Int64 position = writer.BaseStream.Position;

		// Write order is the wire layout, and Deserialize reads the same sequence, so reordering
		// or inserting a field here needs the same change there.
		MessageSerializer.Write_UInt64(writer, m_friendID);
		MessageSerializer.Write_String(writer, m_friendName);
		MessageSerializer.Write_Byte(writer, m_friendCareer);
		MessageSerializer.Write_UInt16(writer, m_friendLevel);
		MessageSerializer.Write_Byte(writer, m_friendVip);

		return (int)(writer.BaseStream.Position - position);
	}

	public override int Deserialize(BinaryReader reader)
	{
		Int64 position = reader.BaseStream.Position;

		m_friendID = MessageSerializer.Read_UInt64(reader);
		m_friendName = MessageSerializer.Read_String(reader);
		m_friendCareer = MessageSerializer.Read_Byte(reader);
		m_friendLevel = MessageSerializer.Read_UInt16(reader);
		m_friendVip = MessageSerializer.Read_Byte(reader);


		return (int)(reader.BaseStream.Position - position);
	}
}
}
