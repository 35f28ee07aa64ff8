/*
 * NPC messages. The inbound ones are an instant NPC move with target coordinates, a rift NPC
 * record and a batch of NPC title changes. The outbound ones are a rift NPC query keyed by
 * m_npcCode and a request to enter a rift. The inbound rift NPC record also starts with m_npcCode.
 * NpcTitle is a SerializeAble record read in bulk through ReadList_NpcTitle. Inbound classes are
 * produced by Create, outbound ones override only Serialize, and each read or write returns the
 * stream position delta.
 */
using System.Collections.Generic;
using System.IO;
namespace Network.Messages
{
	public class GS2U_NpcMomentMove : BaseMessage
	{
		public const MessageType ID = (MessageType)46886;
		public uint m_npcCode;
		public uint m_npcID;
		/// <summary>
		/// Target coordinates read as Single; only X and Y are carried, with no third axis.
		/// </summary>
		public float m_tX;
		public float m_tY;
		public GS2U_NpcMomentMove()
		{
		}
		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_NpcMomentMove gS2U_NpcMomentMove = new GS2U_NpcMomentMove();
			gS2U_NpcMomentMove.Deserialize(s);
			return gS2U_NpcMomentMove;
		}
		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_NpcMomentMove;
		}
		public override int Deserialize(BinaryReader reader)
		{
			long position = reader.BaseStream.Position;
			// Code is read before ID. Both are UInt32, so swapping these two lines would not break
			// parsing, but it would silently exchange the values.
			this.m_npcCode = MessageSerializer.Read_UInt32(reader);
			this.m_npcID = MessageSerializer.Read_UInt32(reader);
			this.m_tX = MessageSerializer.Read_Single(reader);
			this.m_tY = MessageSerializer.Read_Single(reader);
			return (int)(reader.BaseStream.Position - position);
		}
	}
	public class U2GS_RequestRiftNpcInfo : BaseMessage
	{
		public const MessageType ID = (MessageType)18129;
		public uint m_npcCode;
		public U2GS_RequestRiftNpcInfo()
		{
		}
		public override MessageType GetId()
		{
			return MessageType.MSG_U2GS_RequestRiftNpcInfo;
		}
		public override int Serialize(BinaryWriter writer)
		{
			long position = writer.BaseStream.Position;
			MessageSerializer.Write_UInt32(writer, this.m_npcCode);
			return (int)(writer.BaseStream.Position - position);
		}
	}
	/// <summary>
	/// Field order: four UInt32 values, then the UInt64 group id, then the UInt32 bitplane map id.
	/// </summary>
	public class GS2U_RequestRiftNpcInfo : BaseMessage
	{
		public const MessageType ID = (MessageType)26415;
		public uint m_npcCode;
		public uint m_npcID;
		public uint m_surplusTimes;
		public uint m_disappearTime;
		public ulong m_groupID;
		public uint m_bitplaneMapID;
		public GS2U_RequestRiftNpcInfo()
		{
		}
		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_RequestRiftNpcInfo gS2U_RequestRiftNpcInfo = new GS2U_RequestRiftNpcInfo();
			gS2U_RequestRiftNpcInfo.Deserialize(s);
			return gS2U_RequestRiftNpcInfo;
		}
		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_RequestRiftNpcInfo;
		}
		public override int Deserialize(BinaryReader reader)
		{
			long position = reader.BaseStream.Position;
			this.m_npcCode = MessageSerializer.Read_UInt32(reader);
			this.m_npcID = MessageSerializer.Read_UInt32(reader);
			this.m_surplusTimes = MessageSerializer.Read_UInt32(reader);
			this.m_disappearTime = MessageSerializer.Read_UInt32(reader);
			// The only 64-bit field in this record; it sits fifth, after the four UInt32 reads.
			this.m_groupID = MessageSerializer.Read_UInt64(reader);
			this.m_bitplaneMapID = MessageSerializer.Read_UInt32(reader);
			return (int)(reader.BaseStream.Position - position);
		}
	}
	/// <summary>
	/// Sends the same group id and bitplane map id pair that GS2U_RequestRiftNpcInfo carries, in
	/// the same order.
	/// </summary>
	public class U2GS_RequestEnterRift : BaseMessage
	{
		public const MessageType ID = (MessageType)61996;
		public ulong m_groupID;
		public uint m_bitplaneMapID;
		public U2GS_RequestEnterRift()
		{
		}
		public override MessageType GetId()
		{
			return MessageType.MSG_U2GS_RequestEnterRift;
		}
		public override int Serialize(BinaryWriter writer)
		{
			long position = writer.BaseStream.Position;
			MessageSerializer.Write_UInt64(writer, this.m_groupID);
			MessageSerializer.Write_UInt32(writer, this.m_bitplaneMapID);
			return (int)(writer.BaseStream.Position - position);
		}
	}
	public class NpcTitle : SerializeAble
	{
		public uint m_npccode;
		/// <summary>
		/// Starts as string.Empty rather than null, so a freshly constructed NpcTitle hands
		/// Write_String a non-null string.
		/// </summary>
		public string m_new_title = string.Empty;
		public NpcTitle()
		{
		}
		public override int Serialize(BinaryWriter writer)
		{
			long position = writer.BaseStream.Position;
			MessageSerializer.Write_UInt32(writer, this.m_npccode);
			MessageSerializer.Write_String(writer, this.m_new_title);
			return (int)(writer.BaseStream.Position - position);
		}
		public override int Deserialize(BinaryReader reader)
		{
			long position = reader.BaseStream.Position;
			this.m_npccode = MessageSerializer.Read_UInt32(reader);
			this.m_new_title = MessageSerializer.Read_String(reader);
			return (int)(reader.BaseStream.Position - position);
		}
	}
	public class GS2U_NpcTitleChange : BaseMessage
	{
		public const MessageType ID = (MessageType)25583;
		/// <summary>
		/// Null until Deserialize assigns the list built by ReadList_NpcTitle.
		/// </summary>
		public List<NpcTitle> m_npclists;
		public GS2U_NpcTitleChange()
		{
		}
		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_NpcTitleChange gS2U_NpcTitleChange = new GS2U_NpcTitleChange();
			gS2U_NpcTitleChange.Deserialize(s);
			return gS2U_NpcTitleChange;
		}
		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_NpcTitleChange;
		}
		public override int Deserialize(BinaryReader reader)
		{
			long position = reader.BaseStream.Position;
			this.m_npclists = MessageSerializer.ReadList_NpcTitle(reader);
			return (int)(reader.BaseStream.Position - position);
		}
	}
}
