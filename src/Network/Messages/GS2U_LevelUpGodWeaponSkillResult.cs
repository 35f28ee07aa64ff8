/*
 * Same shape as GS2U_LevelUpGodWeaponResult, except that the UInt16 after the weapon id is the
 * skill level, matching GodWeaponInfo.m_skillLevel. U2GS_LevelUpGodWeaponSkill writes the matching
 * weapon id byte.
 */
namespace Network.Messages {
using System;
using System.IO;

public class GS2U_LevelUpGodWeaponSkillResult : BaseMessage {

	public new const MessageType ID = MessageType.MSG_GS2U_LevelUpGodWeaponSkillResult;

	public byte m_weaponID;
	public UInt16 m_skillLevel;

	public GS2U_LevelUpGodWeaponSkillResult()
		: base(GS2U_LevelUpGodWeaponSkillResult.ID)
	{
	}

	static public BaseMessage Create(BinaryReader s)
	{
		GS2U_LevelUpGodWeaponSkillResult ret = new GS2U_LevelUpGodWeaponSkillResult();
		ret.Deserialize(s);
		return ret;
	}

	public override MessageType GetId()
	{
		return MessageType.MSG_GS2U_LevelUpGodWeaponSkillResult;
	}
	
	public override int Deserialize(BinaryReader reader)
	{
		Int64 position = reader.BaseStream.Position;

		m_weaponID = MessageSerializer.Read_Byte(reader);
		m_skillLevel = MessageSerializer.Read_UInt16(reader);


		return (int)(reader.BaseStream.Position - position);
	}
}
}
