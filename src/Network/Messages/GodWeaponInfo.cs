/*
 * Describes one god weapon as a byte id followed by UInt16 weapon and skill levels. Serialize and
 * Deserialize use this order, and GS2U_InitGodWeapon reads a list of these.
 */
namespace Network.Messages {
using System;
using System.IO;

public class GodWeaponInfo : SerializeAble {

	public byte m_weaponID;
	public UInt16 m_weaponLevel;
	public UInt16 m_skillLevel;

	public override int Serialize(BinaryWriter writer)
	{
		Int64 position = writer.BaseStream.Position;

		MessageSerializer.Write_Byte(writer, m_weaponID);
		MessageSerializer.Write_UInt16(writer, m_weaponLevel);
		MessageSerializer.Write_UInt16(writer, m_skillLevel);

		return (int)(writer.BaseStream.Position - position);
	}

	public override int Deserialize(BinaryReader reader)
	{
		Int64 position = reader.BaseStream.Position;

		// Must mirror Serialize exactly; swapping the two UInt16 reads would silently exchange
		// weapon and skill levels.
		m_weaponID = MessageSerializer.Read_Byte(reader);
		m_weaponLevel = MessageSerializer.Read_UInt16(reader);
		m_skillLevel = MessageSerializer.Read_UInt16(reader);


		return (int)(reader.BaseStream.Position - position);
	}
}
}
