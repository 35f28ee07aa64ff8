/*
 * Writes a single weapon id byte, the same payload as U2GS_LevelUpGodWeapon but under a different
 * MessageType; GS2U_LevelUpGodWeaponSkillResult reads a weapon id with a skill level.
 */
namespace Network.Messages {
using System;
using System.IO;

public class U2GS_LevelUpGodWeaponSkill : BaseMessage {

	public new const MessageType ID = MessageType.MSG_U2GS_LevelUpGodWeaponSkill;

	public byte m_weaponID;

	public U2GS_LevelUpGodWeaponSkill()
		: base(U2GS_LevelUpGodWeaponSkill.ID)
	{
	}

	public override MessageType GetId()
	{
		return MessageType.MSG_U2GS_LevelUpGodWeaponSkill;
	}

	public override int Serialize(BinaryWriter writer)
	{
		Int64 position = writer.BaseStream.Position;

		MessageSerializer.Write_Byte(writer, m_weaponID);

		return (int)(writer.BaseStream.Position - position);
	}
}
}
