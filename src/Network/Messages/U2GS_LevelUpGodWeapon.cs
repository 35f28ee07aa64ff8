/*
 * Writes a single weapon id byte; GS2U_LevelUpGodWeaponResult reads a weapon id together with a
 * UInt16 weapon level.
 */
namespace Network.Messages {
using System;
using System.IO;

public class U2GS_LevelUpGodWeapon : BaseMessage {

	public new const MessageType ID = MessageType.MSG_U2GS_LevelUpGodWeapon;

	public byte m_weaponID;

	public U2GS_LevelUpGodWeapon()
		: base(U2GS_LevelUpGodWeapon.ID)
	{
	}

	public override MessageType GetId()
	{
		return MessageType.MSG_U2GS_LevelUpGodWeapon;
	}

	public override int Serialize(BinaryWriter writer)
	{
		Int64 position = writer.BaseStream.Position;

		MessageSerializer.Write_Byte(writer, m_weaponID);

		return (int)(writer.BaseStream.Position - position);
	}
}
}
