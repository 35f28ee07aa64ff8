/*
 * Receives the god-weapon list as GodWeaponInfo entries, each holding a weapon id with weapon and
 * skill levels. Decoding goes to MessageSerializer.ReadList_GodWeaponInfo, and m_infos is null
 * until Deserialize runs.
 */
namespace Network.Messages {

using System;
using System.IO;
using System.Collections.Generic;

public class GS2U_InitGodWeapon : BaseMessage {

	public new const MessageType ID = MessageType.MSG_GS2U_InitGodWeapon;

	public List<GodWeaponInfo> m_infos;

	public GS2U_InitGodWeapon()
		: base(GS2U_InitGodWeapon.ID)
	{
	}

	static public BaseMessage Create(BinaryReader s)
	{
		GS2U_InitGodWeapon ret = new GS2U_InitGodWeapon();
		ret.Deserialize(s);
		return ret;
	}

	public override MessageType GetId()
	{
		return MessageType.MSG_GS2U_InitGodWeapon;
	}
	
	public override int Deserialize(BinaryReader reader)
	{
		Int64 position = reader.BaseStream.Position;

		m_infos = MessageSerializer.ReadList_GodWeaponInfo(reader);


		return (int)(reader.BaseStream.Position - position);
	}
}
}
