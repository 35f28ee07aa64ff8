/*
 * Same fields as BlackOrNearbyinfo plus a trailing online byte, so the first five fields keep that
 * type's order and only m_friendOnline is appended. GS2U_TempInfo and GS2U_LoadTempFriendInfoList
 * read it, and Serialize and Deserialize process the six fields in identical order.
 */
namespace Network.Messages {
using System;
using System.IO;

public class TempInfo : SerializeAble {

	public UInt64 m_friendID;
	public string m_friendName = string.Empty;
	public byte m_friendCareer;
	public UInt16 m_friendLevel;
	public byte m_friendVip;
	public byte m_friendOnline;

	public override int Serialize(BinaryWriter writer)
	{
		Int64 position = writer.BaseStream.Position;

		MessageSerializer.Write_UInt64(writer, m_friendID);
		MessageSerializer.Write_String(writer, m_friendName);
		MessageSerializer.Write_Byte(writer, m_friendCareer);
		MessageSerializer.Write_UInt16(writer, m_friendLevel);
		MessageSerializer.Write_Byte(writer, m_friendVip);
		// Being last keeps the first five fields in the BlackOrNearbyinfo order; any field added
		// here must be added at the same point in Deserialize.
		MessageSerializer.Write_Byte(writer, m_friendOnline);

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
		m_friendOnline = MessageSerializer.Read_Byte(reader);


		return (int)(reader.BaseStream.Position - position);
	}
}
}
