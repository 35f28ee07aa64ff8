/*
 * Reads a weapon id byte and a UInt16 weapon level, the same types as the first two GodWeaponInfo
 * fields. U2GS_LevelUpGodWeapon writes just the weapon id byte, and Create fills both fields here.
 */
namespace Network.Messages {
using System;
using System.IO;

public class GS2U_LevelUpGodWeaponResult : BaseMessage {

	public new const MessageType ID = MessageType.MSG_GS2U_LevelUpGodWeaponResult;

	public byte m_weaponID;
	public UInt16 m_weaponLevel;

	public GS2U_LevelUpGodWeaponResult()
		: base(GS2U_LevelUpGodWeaponResult.ID)
	{
	}

	static public BaseMessage Create(BinaryReader s)
	{
		GS2U_LevelUpGodWeaponResult ret = new GS2U_LevelUpGodWeaponResult();
		ret.Deserialize(s);
		return ret;
	}

	public override MessageType GetId()
	{
		return MessageType.MSG_GS2U_LevelUpGodWeaponResult;
	}
	
	public override int Deserialize(BinaryReader reader)
	{
		Int64 position = reader.BaseStream.Position;

		m_weaponID = MessageSerializer.Read_Byte(reader);
		m_weaponLevel = MessageSerializer.Read_UInt16(reader);


		return (int)(reader.BaseStream.Position - position);
	}
}
}
