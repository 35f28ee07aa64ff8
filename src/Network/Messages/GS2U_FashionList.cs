/*
 * Receives a list of FashionInfo entries. Counting and element decoding happen in
 * MessageSerializer.ReadList_FashionInfo, and m_datas is null until Deserialize runs.
 */
namespace Network.Messages {

using System;
using System.IO;
using System.Collections.Generic;

public class GS2U_FashionList : BaseMessage {

	public new const MessageType ID = MessageType.MSG_GS2U_FashionList;

	public List<FashionInfo> m_datas;

	public GS2U_FashionList()
		: base(GS2U_FashionList.ID)
	{
	}

	static public BaseMessage Create(BinaryReader s)
	{
		GS2U_FashionList ret = new GS2U_FashionList();
		ret.Deserialize(s);
		return ret;
	}

	public override MessageType GetId()
	{
		return MessageType.MSG_GS2U_FashionList;
	}
	
	public override int Deserialize(BinaryReader reader)
	{
		Int64 position = reader.BaseStream.Position;

		m_datas = MessageSerializer.ReadList_FashionInfo(reader);


		// Returns the byte span of the whole list, from start to end position.
		return (int)(reader.BaseStream.Position - position);
	}
}
}
