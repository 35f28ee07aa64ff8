/*
 * Shop messages. U2GS_MallInfo is an outbound request carrying an int seed, and
 * U2GS_ItemBuyRequest is an outbound purchase request. The inbound messages are two lists of
 * MallInfo entries and a per-entry purchase result. MallInfo is a SerializeAble record that both
 * list messages read through MessageSerializer.ReadList_MallInfo; its Serialize and Deserialize
 * walk the same fourteen fields in the same order. Inbound messages are built by Create, which
 * constructs an instance, runs Deserialize and returns it. Each read or write method returns the
 * change in stream position.
 */
using System.Collections.Generic;
using System.IO;
namespace Network.Messages
{
	public class U2GS_MallInfo : BaseMessage
	{
		public const MessageType ID = (MessageType)33516;
		/// <summary>
		/// Written as a single Int32. GS2U_MallInfoList also starts with an Int32 named m_seed,
		/// which it reads before its list.
		/// </summary>
		public int m_seed;
		public U2GS_MallInfo()
		{
		}
		public override MessageType GetId()
		{
			return MessageType.MSG_U2GS_MallInfo;
		}
		public override int Serialize(BinaryWriter writer)
		{
			long position = writer.BaseStream.Position;
			MessageSerializer.Write_Int32(writer, this.m_seed);
			return (int)(writer.BaseStream.Position - position);
		}
	}
	/// <summary>
	/// The field order is the wire layout: two UInt32 ids, two sbyte menu values, seven Int32
	/// values, then three sbytes. Any field added or reordered must change identically in Serialize
	/// and Deserialize. Otherwise every later field of this entry, and every entry after it in a
	/// list, is read from the wrong offset.
	/// </summary>
	public class MallInfo : SerializeAble
	{
		public uint m_db_id;
		public uint m_itemid;
		/// <summary>
		/// sbyte, so each menu value ranges from -128 to 127.
		/// </summary>
		public sbyte m_mainmenu;
		public sbyte m_submenu;
		public int m_gold;
		public int m_bind_gold;
		public int m_use_integral;
		public int m_get_integral;
		public int m_lefttime;
		public int m_leftcount;
		public int m_sortNumber;
		public sbyte m_rebate;
		public sbyte m_showtype;
		public sbyte m_limitType;
		public MallInfo()
		{
		}
		/// <summary>
		/// Mirrors Deserialize field for field. With the widths mixed, a single swapped line shifts
		/// every following value.
		/// </summary>
		public override int Serialize(BinaryWriter writer)
		{
			long position = writer.BaseStream.Position;
			MessageSerializer.Write_UInt32(writer, this.m_db_id);
			MessageSerializer.Write_UInt32(writer, this.m_itemid);
			MessageSerializer.Write_SByte(writer, this.m_mainmenu);
			MessageSerializer.Write_SByte(writer, this.m_submenu);
			MessageSerializer.Write_Int32(writer, this.m_gold);
			MessageSerializer.Write_Int32(writer, this.m_bind_gold);
			MessageSerializer.Write_Int32(writer, this.m_use_integral);
			MessageSerializer.Write_Int32(writer, this.m_get_integral);
			MessageSerializer.Write_Int32(writer, this.m_lefttime);
			MessageSerializer.Write_Int32(writer, this.m_leftcount);
			MessageSerializer.Write_Int32(writer, this.m_sortNumber);
			MessageSerializer.Write_SByte(writer, this.m_rebate);
			MessageSerializer.Write_SByte(writer, this.m_showtype);
			MessageSerializer.Write_SByte(writer, this.m_limitType);
			return (int)(writer.BaseStream.Position - position);
		}
		public override int Deserialize(BinaryReader reader)
		{
			long position = reader.BaseStream.Position;
			this.m_db_id = MessageSerializer.Read_UInt32(reader);
			this.m_itemid = MessageSerializer.Read_UInt32(reader);
			this.m_mainmenu = MessageSerializer.Read_SByte(reader);
			this.m_submenu = MessageSerializer.Read_SByte(reader);
			this.m_gold = MessageSerializer.Read_Int32(reader);
			this.m_bind_gold = MessageSerializer.Read_Int32(reader);
			this.m_use_integral = MessageSerializer.Read_Int32(reader);
			this.m_get_integral = MessageSerializer.Read_Int32(reader);
			this.m_lefttime = MessageSerializer.Read_Int32(reader);
			this.m_leftcount = MessageSerializer.Read_Int32(reader);
			this.m_sortNumber = MessageSerializer.Read_Int32(reader);
			this.m_rebate = MessageSerializer.Read_SByte(reader);
			this.m_showtype = MessageSerializer.Read_SByte(reader);
			this.m_limitType = MessageSerializer.Read_SByte(reader);
			return (int)(reader.BaseStream.Position - position);
		}
	}
	/// <summary>
	/// Carries the same MallInfo entries as GS2U_MallInfoList but has no leading seed, so the list
	/// starts at the first byte of the payload.
	/// </summary>
	public class GS2U_MallPriceList : BaseMessage
	{
		public const MessageType ID = (MessageType)23547;
		/// <summary>
		/// Null until Deserialize assigns the list returned by ReadList_MallInfo.
		/// </summary>
		public List<MallInfo> m_mallinfolist;
		public GS2U_MallPriceList()
		{
		}
		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_MallPriceList gS2U_MallPriceList = new GS2U_MallPriceList();
			gS2U_MallPriceList.Deserialize(s);
			return gS2U_MallPriceList;
		}
		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_MallPriceList;
		}
		public override int Deserialize(BinaryReader reader)
		{
			long position = reader.BaseStream.Position;
			this.m_mallinfolist = MessageSerializer.ReadList_MallInfo(reader);
			return (int)(reader.BaseStream.Position - position);
		}
	}
	public class GS2U_MallInfoList : BaseMessage
	{
		public const MessageType ID = (MessageType)48388;
		public int m_seed;
		public List<MallInfo> m_mallinfolist;
		public GS2U_MallInfoList()
		{
		}
		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_MallInfoList gS2U_MallInfoList = new GS2U_MallInfoList();
			gS2U_MallInfoList.Deserialize(s);
			return gS2U_MallInfoList;
		}
		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_MallInfoList;
		}
		public override int Deserialize(BinaryReader reader)
		{
			long position = reader.BaseStream.Position;
			// The seed must be read first because it comes before the list on the wire. Moving
			// this line below the list read would take the seed's bytes as the list's leading
			// data.
			this.m_seed = MessageSerializer.Read_Int32(reader);
			this.m_mallinfolist = MessageSerializer.ReadList_MallInfo(reader);
			return (int)(reader.BaseStream.Position - position);
		}
	}
	/// <summary>
	/// Writes the entry id, the item id, the count and a one-byte money type, in that order. The
	/// count is a signed Int32 and is written as given, with no range check here.
	/// </summary>
	public class U2GS_ItemBuyRequest : BaseMessage
	{
		public const MessageType ID = (MessageType)57190;
		public uint m_db_id;
		public uint m_itemid;
		public int m_itemnum;
		public sbyte m_moneytype;
		public U2GS_ItemBuyRequest()
		{
		}
		public override MessageType GetId()
		{
			return MessageType.MSG_U2GS_ItemBuyRequest;
		}
		public override int Serialize(BinaryWriter writer)
		{
			long position = writer.BaseStream.Position;
			MessageSerializer.Write_UInt32(writer, this.m_db_id);
			MessageSerializer.Write_UInt32(writer, this.m_itemid);
			MessageSerializer.Write_Int32(writer, this.m_itemnum);
			MessageSerializer.Write_SByte(writer, this.m_moneytype);
			return (int)(writer.BaseStream.Position - position);
		}
	}
	/// <summary>
	/// Reads an entry id and a purchase count, both UInt32, in that order.
	/// </summary>
	public class GS2U_MallBuyResult : BaseMessage
	{
		public const MessageType ID = (MessageType)2111;
		public uint m_db_id;
		public uint m_buyCount;
		public GS2U_MallBuyResult()
		{
		}
		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_MallBuyResult gS2U_MallBuyResult = new GS2U_MallBuyResult();
			gS2U_MallBuyResult.Deserialize(s);
			return gS2U_MallBuyResult;
		}
		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_MallBuyResult;
		}
		public override int Deserialize(BinaryReader reader)
		{
			long position = reader.BaseStream.Position;
			this.m_db_id = MessageSerializer.Read_UInt32(reader);
			this.m_buyCount = MessageSerializer.Read_UInt32(reader);
			return (int)(reader.BaseStream.Position - position);
		}
	}
}
