/*
 * Pairs a fashion id with a time value, both UInt32, written and read in that order;
 * GS2U_FashionList receives a list of these.
 */
namespace Network.Messages {
using System;
using System.IO;

public class FashionInfo : SerializeAble {

	public UInt32 m_fashionID;
	public UInt32 m_time;

	public override int Serialize(BinaryWriter writer)
	{
		// Bytes written are measured by stream position, so BaseStream must support Position.
		Int64 position = writer.BaseStream.Position;

		MessageSerializer.Write_UInt32(writer, m_fashionID);
		MessageSerializer.Write_UInt32(writer, m_time);

		return (int)(writer.BaseStream.Position - position);
	}

	public override int Deserialize(BinaryReader reader)
	{
		Int64 position = reader.BaseStream.Position;

		m_fashionID = MessageSerializer.Read_UInt32(reader);
		m_time = MessageSerializer.Read_UInt32(reader);


		return (int)(reader.BaseStream.Position - position);
	}
}
}
