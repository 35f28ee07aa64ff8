/*
 * Gives each wire type static readers and writers that message classes call field by field in wire
 * order, with no tags, padding or separators between values. Primitives go straight to
 * BinaryReader and BinaryWriter. Records are built fresh through Read<T> and written through their
 * own Serialize. Every list, of primitives or of records, goes through ReadList and WriteList,
 * with the element reader or writer passed in as a delegate. The only state is the stream
 * position, so a reader that consumes more or fewer bytes than its writer produced shifts every
 * field after it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Network.Messages
{
	/// <summary>
	/// The other part of MessageSerializer: primitives, their lists and the records the messages carry.
	/// Little-endian, fixed widths, bool one byte, strings a UInt16 byte length then UTF-8 bytes;
	/// lists an Int16 count then the elements, and a count of 0 or less reads as null.
	/// </summary>
	public partial class MessageSerializer
	{
		/// <summary>
		/// Builds a list of type L, which is either List&lt;T&gt; itself or a named subclass such
		/// as BattleProp_List, so callers get the exact field type without a cast. Example: the
		/// bytes 02 00 followed by two Int32 values give a two-element list and consume 10 bytes.
		/// </summary>
		private static L ReadList<L, T>(BinaryReader s, Func<BinaryReader, T> read) where L : List<T>, new()
		{
			// The count is signed. The bytes FF FF read as -1 and 00 80 as -32768, and both take
			// the null branch without consuming any element bytes, so the next field starts right
			// after the count.
			short count = s.ReadInt16();
			// A zero count reads as null, not as an empty list, so a list written empty comes back
			// null. Code that reads these fields must check for null before using Count or
			// foreach.
			if (count <= 0) return null;

			L value = new L();
			// Capacity is set to the count up front so the adds never regrow the list. The count
			// can be at most 32767, the Int16 limit.
			value.Capacity = count;
			for (int i = 0; i < count; i++)
			{
				// Elements are read in order by the given delegate, each consuming its own bytes.
				// A reader that consumes nothing, such as Read_LadderLS, still yields count
				// entries.
				value.Add(read(s));
			}
			return value;
		}

		/// <summary>
		/// This mirrors ReadList. A null list writes the same two zero bytes as an empty one, which
		/// is why the reader cannot tell them apart.
		/// </summary>
		private static void WriteList<T>(BinaryWriter s, List<T> value, Action<BinaryWriter, T> write)
		{
			if (value == null)
			{
				s.Write((short)0);
				return;
			}
			// The count is cast to Int16 to match ReadList, and the elements follow in list order
			// with nothing between them. A null element inside a record list is passed to that
			// record's Write_, which calls Serialize on it.
			s.Write((short)value.Count);
			for (int i = 0; i < value.Count; i++)
			{
				write(s, value[i]);
			}
		}

		/// <summary>
		/// Every record reader goes through here. It makes a new T from the parameterless
		/// constructor the new() constraint requires and fills it with T's own Deserialize. The int
		/// that Deserialize returns is dropped, so a record's length shows only in how far the
		/// stream moved.
		/// </summary>
		private static T Read<T>(BinaryReader s) where T : SerializeAble, new()
		{
			T value = new T();
			value.Deserialize(s);
			return value;
		}

		/// <summary>
		/// Example: the bytes 03 00 61 62 63 give length 3 and decode as "abc", consuming 5 bytes.
		/// A length of 0 gives an empty string, never null.
		/// </summary>
		public static string Read_String(BinaryReader s)
		{
			ushort length = s.ReadUInt16();
			// ReadBytes is given the exact length, so the next field starts right after the
			// string's bytes. The length counts UTF-8 bytes, not characters.
			return Encoding.UTF8.GetString(s.ReadBytes(length));
		}

		/// <summary>
		/// Encoding.UTF8.GetBytes throws ArgumentNullException for null, so a null string field
		/// cannot be written and must be replaced by an empty string first.
		/// </summary>
		public static void Write_String(BinaryWriter s, string value)
		{
			byte[] bytes = Encoding.UTF8.GetBytes(value);
			// The prefix is the byte count, not value.Length, because characters outside ASCII
			// take 2 to 4 bytes in UTF-8. For example, two 3-byte characters write the prefix 6
			// and then 6 bytes, 8 in all. The prefix holds at most 65535.
			s.Write((ushort)bytes.Length);
			s.Write(bytes);
		}

		#region primitives
		/// <summary>
		/// BinaryReader.ReadBoolean reads one byte and takes any nonzero value as true.
		/// BinaryWriter writes 1 or 0, so a 2 on the wire reads back as true even though these
		/// writers never produce it.
		/// </summary>
		public static bool Read_Boolean(BinaryReader s) { return s.ReadBoolean(); }
		public static void Write_Boolean(BinaryWriter s, bool value) { s.Write(value); }
		/// <summary>
		/// A boolean list costs 2 bytes of count plus one byte per element, so five flags take 7
		/// bytes. A count of 0 reads as null, as with every list here.
		/// </summary>
		public static List<bool> ReadList_Boolean(BinaryReader s) { return ReadList<List<bool>, bool>(s, Read_Boolean); }
		public static void WriteList_Boolean(BinaryWriter s, List<bool> value) { WriteList(s, value, Write_Boolean); }
		/// <summary>
		/// Byte and SByte take one byte each and differ only in sign. The byte FF reads as 255
		/// through Read_Byte and as -1 through Read_SByte, so the reader must match how the field
		/// was written.
		/// </summary>
		public static byte Read_Byte(BinaryReader s) { return s.ReadByte(); }
		public static void Write_Byte(BinaryWriter s, byte value) { s.Write(value); }
		/// <summary>
		/// A byte list is read element by element through the delegate rather than as one block. A
		/// count of n calls ReadByte n times, and the bytes consumed are the same as a block read.
		/// </summary>
		public static List<byte> ReadList_Byte(BinaryReader s) { return ReadList<List<byte>, byte>(s, Read_Byte); }
		public static void WriteList_Byte(BinaryWriter s, List<byte> value) { WriteList(s, value, Write_Byte); }
		public static sbyte Read_SByte(BinaryReader s) { return s.ReadSByte(); }
		public static void Write_SByte(BinaryWriter s, sbyte value) { s.Write(value); }
		public static List<sbyte> ReadList_SByte(BinaryReader s) { return ReadList<List<sbyte>, sbyte>(s, Read_SByte); }
		public static void WriteList_SByte(BinaryWriter s, List<sbyte> value) { WriteList(s, value, Write_SByte); }
		/// <summary>
		/// Int16 and UInt16 are two bytes, low byte first: 34 12 reads as 0x1234, which is 4660.
		/// </summary>
		public static short Read_Int16(BinaryReader s) { return s.ReadInt16(); }
		public static void Write_Int16(BinaryWriter s, short value) { s.Write(value); }
		/// <summary>
		/// An Int16 list of three values is 2 + 3 × 2 = 8 bytes, and the count in front is itself
		/// an Int16.
		/// </summary>
		public static List<short> ReadList_Int16(BinaryReader s) { return ReadList<List<short>, short>(s, Read_Int16); }
		public static void WriteList_Int16(BinaryWriter s, List<short> value) { WriteList(s, value, Write_Int16); }
		/// <summary>
		/// UInt16 is also the width of string lengths and of the message id that BaseMessage.Create
		/// reads first. List counts, by contrast, use the signed Int16.
		/// </summary>
		public static ushort Read_UInt16(BinaryReader s) { return s.ReadUInt16(); }
		public static void Write_UInt16(BinaryWriter s, ushort value) { s.Write(value); }
		public static List<ushort> ReadList_UInt16(BinaryReader s) { return ReadList<List<ushort>, ushort>(s, Read_UInt16); }
		public static void WriteList_UInt16(BinaryWriter s, List<ushort> value) { WriteList(s, value, Write_UInt16); }
		/// <summary>
		/// Int32 and UInt32 take four bytes, low byte first. The bytes 01 00 00 00 read as 1, and
		/// FF FF FF FF read as -1 through Read_Int32 or as 4294967295 through Read_UInt32.
		/// </summary>
		public static int Read_Int32(BinaryReader s) { return s.ReadInt32(); }
		public static void Write_Int32(BinaryWriter s, int value) { s.Write(value); }
		/// <summary>
		/// Example: 02 00 01 00 00 00 02 00 00 00 is ten bytes and reads as the list [1, 2].
		/// </summary>
		public static List<int> ReadList_Int32(BinaryReader s) { return ReadList<List<int>, int>(s, Read_Int32); }
		public static void WriteList_Int32(BinaryWriter s, List<int> value) { WriteList(s, value, Write_Int32); }
		/// <summary>
		/// A stream that ends inside a fixed-width value makes BinaryReader throw
		/// EndOfStreamException, so a truncated message fails at the first field it cuts into.
		/// </summary>
		public static uint Read_UInt32(BinaryReader s) { return s.ReadUInt32(); }
		public static void Write_UInt32(BinaryWriter s, uint value) { s.Write(value); }
		public static List<uint> ReadList_UInt32(BinaryReader s) { return ReadList<List<uint>, uint>(s, Read_UInt32); }
		public static void WriteList_UInt32(BinaryWriter s, List<uint> value) { WriteList(s, value, Write_UInt32); }
		/// <summary>
		/// Int64 and UInt64 take eight bytes in the same order. Reading a field at the wrong width
		/// shifts every later field by the difference, 4 bytes between Int32 and Int64.
		/// </summary>
		public static long Read_Int64(BinaryReader s) { return s.ReadInt64(); }
		public static void Write_Int64(BinaryWriter s, long value) { s.Write(value); }
		/// <summary>
		/// A list of two Int64 values is 2 + 16 = 18 bytes.
		/// </summary>
		public static List<long> ReadList_Int64(BinaryReader s) { return ReadList<List<long>, long>(s, Read_Int64); }
		public static void WriteList_Int64(BinaryWriter s, List<long> value) { WriteList(s, value, Write_Int64); }
		public static ulong Read_UInt64(BinaryReader s) { return s.ReadUInt64(); }
		public static void Write_UInt64(BinaryWriter s, ulong value) { s.Write(value); }
		public static List<ulong> ReadList_UInt64(BinaryReader s) { return ReadList<List<ulong>, ulong>(s, Read_UInt64); }
		public static void WriteList_UInt64(BinaryWriter s, List<ulong> value) { WriteList(s, value, Write_UInt64); }
		/// <summary>
		/// Single is the four-byte IEEE 754 float as BinaryWriter writes it, so NaN and the
		/// infinities pass through as they are.
		/// </summary>
		public static float Read_Single(BinaryReader s) { return s.ReadSingle(); }
		public static void Write_Single(BinaryWriter s, float value) { s.Write(value); }
		/// <summary>
		/// A Single list of three values is 2 + 12 = 14 bytes.
		/// </summary>
		public static List<float> ReadList_Single(BinaryReader s) { return ReadList<List<float>, float>(s, Read_Single); }
		public static void WriteList_Single(BinaryWriter s, List<float> value) { WriteList(s, value, Write_Single); }
		/// <summary>
		/// Each string in the list carries its own UInt16 length, so ["a", ""] is 02 00, 01 00 61,
		/// 00 00: seven bytes. An empty element reads back as an empty string, not null, and a null
		/// element makes Write_String throw.
		/// </summary>
		public static List<string> ReadList_String(BinaryReader s) { return ReadList<List<string>, string>(s, Read_String); }
		public static void WriteList_String(BinaryWriter s, List<string> value) { WriteList(s, value, Write_String); }
		#endregion primitives

		#region records (generated, one line per member)
		/// <summary>
		/// Most records below get the same four members. Read_ builds one record through
		/// Read&lt;T&gt;. ReadList_ reads an Int16 count and then that many records through Read_.
		/// Write_ calls the record's Serialize, and WriteList_ writes the count and then each
		/// record through Write_. The record's own Serialize and Deserialize define its bytes, so a
		/// field added to a record changes its wire form wherever it appears, inside lists as well.
		/// </summary>
		public static AchieveSchedule Read_AchieveSchedule(BinaryReader s) { return Read<AchieveSchedule>(s); }
		/// <summary>
		/// ReadList_ passes Read_ as the delegate, so each element is a separate new instance. A
		/// count of 3 calls Read&lt;AchieveSchedule&gt; three times, even if the entries hold equal
		/// values.
		/// </summary>
		public static List<AchieveSchedule> ReadList_AchieveSchedule(BinaryReader s) { return ReadList<List<AchieveSchedule>, AchieveSchedule>(s, Read_AchieveSchedule); }
		/// <summary>
		/// Write_ has no null check of its own and calls Serialize on the value directly, so a null
		/// record throws NullReferenceException. WriteList, by contrast, writes a zero count for a
		/// null list. Whatever int Serialize returns is dropped.
		/// </summary>
		public static void Write_AchieveSchedule(BinaryWriter s, AchieveSchedule value) { value.Serialize(s); }
		/// <summary>
		/// WriteList_ passes Write_, so the count goes out first. The null check on the whole list
		/// happens once, before any element's Serialize runs.
		/// </summary>
		public static void WriteList_AchieveSchedule(BinaryWriter s, List<AchieveSchedule> value) { WriteList(s, value, Write_AchieveSchedule); }
		public static ActivityMapRankData Read_ActivityMapRankData(BinaryReader s) { return Read<ActivityMapRankData>(s); }
		public static List<ActivityMapRankData> ReadList_ActivityMapRankData(BinaryReader s) { return ReadList<List<ActivityMapRankData>, ActivityMapRankData>(s, Read_ActivityMapRankData); }
		public static void Write_ActivityMapRankData(BinaryWriter s, ActivityMapRankData value) { value.Serialize(s); }
		public static void WriteList_ActivityMapRankData(BinaryWriter s, List<ActivityMapRankData> value) { WriteList(s, value, Write_ActivityMapRankData); }
		public static AddProp Read_AddProp(BinaryReader s) { return Read<AddProp>(s); }
		public static List<AddProp> ReadList_AddProp(BinaryReader s) { return ReadList<List<AddProp>, AddProp>(s, Read_AddProp); }
		public static void Write_AddProp(BinaryWriter s, AddProp value) { value.Serialize(s); }
		public static void WriteList_AddProp(BinaryWriter s, List<AddProp> value) { WriteList(s, value, Write_AddProp); }
		/// <summary>
		/// AttackResultList is a record, not a list type, so ReadList_AttackResultList yields a
		/// List&lt;AttackResultList&gt;. QueryTradeList further down works the same way.
		/// </summary>
		public static AttackResultList Read_AttackResultList(BinaryReader s) { return Read<AttackResultList>(s); }
		public static List<AttackResultList> ReadList_AttackResultList(BinaryReader s) { return ReadList<List<AttackResultList>, AttackResultList>(s, Read_AttackResultList); }
		public static void Write_AttackResultList(BinaryWriter s, AttackResultList value) { value.Serialize(s); }
		public static void WriteList_AttackResultList(BinaryWriter s, List<AttackResultList> value) { WriteList(s, value, Write_AttackResultList); }
		public static BadgeInfo Read_BadgeInfo(BinaryReader s) { return Read<BadgeInfo>(s); }
		public static List<BadgeInfo> ReadList_BadgeInfo(BinaryReader s) { return ReadList<List<BadgeInfo>, BadgeInfo>(s, Read_BadgeInfo); }
		public static void Write_BadgeInfo(BinaryWriter s, BadgeInfo value) { value.Serialize(s); }
		public static void WriteList_BadgeInfo(BinaryWriter s, List<BadgeInfo> value) { WriteList(s, value, Write_BadgeInfo); }
		public static BagSlot Read_BagSlot(BinaryReader s) { return Read<BagSlot>(s); }
		public static List<BagSlot> ReadList_BagSlot(BinaryReader s) { return ReadList<List<BagSlot>, BagSlot>(s, Read_BagSlot); }
		public static void Write_BagSlot(BinaryWriter s, BagSlot value) { value.Serialize(s); }
		public static void WriteList_BagSlot(BinaryWriter s, List<BagSlot> value) { WriteList(s, value, Write_BagSlot); }
		public static BattleProp Read_BattleProp(BinaryReader s) { return Read<BattleProp>(s); }
		/// <summary>
		/// BattleProp's list reader returns its own type, BattleProp_List. The List&lt;T&gt; and
		/// new() constraints on ReadList require that type to be a List&lt;BattleProp&gt; with a
		/// parameterless constructor. WriteList takes it as a List&lt;BattleProp&gt;.
		/// </summary>
		public static BattleProp_List ReadList_BattleProp(BinaryReader s) { return ReadList<BattleProp_List, BattleProp>(s, Read_BattleProp); }
		public static void Write_BattleProp(BinaryWriter s, BattleProp value) { value.Serialize(s); }
		public static void WriteList_BattleProp(BinaryWriter s, BattleProp_List value) { WriteList(s, value, Write_BattleProp); }
		public static BeAttack Read_BeAttack(BinaryReader s) { return Read<BeAttack>(s); }
		public static List<BeAttack> ReadList_BeAttack(BinaryReader s) { return ReadList<List<BeAttack>, BeAttack>(s, Read_BeAttack); }
		public static void Write_BeAttack(BinaryWriter s, BeAttack value) { value.Serialize(s); }
		public static void WriteList_BeAttack(BinaryWriter s, List<BeAttack> value) { WriteList(s, value, Write_BeAttack); }
		public static BlackOrNearbyinfo Read_BlackOrNearbyinfo(BinaryReader s) { return Read<BlackOrNearbyinfo>(s); }
		public static List<BlackOrNearbyinfo> ReadList_BlackOrNearbyinfo(BinaryReader s) { return ReadList<List<BlackOrNearbyinfo>, BlackOrNearbyinfo>(s, Read_BlackOrNearbyinfo); }
		public static void Write_BlackOrNearbyinfo(BinaryWriter s, BlackOrNearbyinfo value) { value.Serialize(s); }
		public static void WriteList_BlackOrNearbyinfo(BinaryWriter s, List<BlackOrNearbyinfo> value) { WriteList(s, value, Write_BlackOrNearbyinfo); }
		public static BlockStatusChange Read_BlockStatusChange(BinaryReader s) { return Read<BlockStatusChange>(s); }
		public static List<BlockStatusChange> ReadList_BlockStatusChange(BinaryReader s) { return ReadList<List<BlockStatusChange>, BlockStatusChange>(s, Read_BlockStatusChange); }
		public static void Write_BlockStatusChange(BinaryWriter s, BlockStatusChange value) { value.Serialize(s); }
		public static void WriteList_BlockStatusChange(BinaryWriter s, List<BlockStatusChange> value) { WriteList(s, value, Write_BlockStatusChange); }
		public static BossRankInfo Read_BossRankInfo(BinaryReader s) { return Read<BossRankInfo>(s); }
		public static List<BossRankInfo> ReadList_BossRankInfo(BinaryReader s) { return ReadList<List<BossRankInfo>, BossRankInfo>(s, Read_BossRankInfo); }
		public static void Write_BossRankInfo(BinaryWriter s, BossRankInfo value) { value.Serialize(s); }
		public static void WriteList_BossRankInfo(BinaryWriter s, List<BossRankInfo> value) { WriteList(s, value, Write_BossRankInfo); }
		public static BuffBaseInfo Read_BuffBaseInfo(BinaryReader s) { return Read<BuffBaseInfo>(s); }
		/// <summary>
		/// BuffBaseInfo follows the BattleProp pattern with BuffBaseInfo_List. A zero count still
		/// returns null rather than an empty BuffBaseInfo_List.
		/// </summary>
		public static BuffBaseInfo_List ReadList_BuffBaseInfo(BinaryReader s) { return ReadList<BuffBaseInfo_List, BuffBaseInfo>(s, Read_BuffBaseInfo); }
		public static void Write_BuffBaseInfo(BinaryWriter s, BuffBaseInfo value) { value.Serialize(s); }
		public static void WriteList_BuffBaseInfo(BinaryWriter s, BuffBaseInfo_List value) { WriteList(s, value, Write_BuffBaseInfo); }
		public static CatalogNode Read_CatalogNode(BinaryReader s) { return Read<CatalogNode>(s); }
		public static List<CatalogNode> ReadList_CatalogNode(BinaryReader s) { return ReadList<List<CatalogNode>, CatalogNode>(s, Read_CatalogNode); }
		public static void Write_CatalogNode(BinaryWriter s, CatalogNode value) { value.Serialize(s); }
		public static void WriteList_CatalogNode(BinaryWriter s, List<CatalogNode> value) { WriteList(s, value, Write_CatalogNode); }
		public static ChargeOrUseRuleInfo Read_ChargeOrUseRuleInfo(BinaryReader s) { return Read<ChargeOrUseRuleInfo>(s); }
		public static List<ChargeOrUseRuleInfo> ReadList_ChargeOrUseRuleInfo(BinaryReader s) { return ReadList<List<ChargeOrUseRuleInfo>, ChargeOrUseRuleInfo>(s, Read_ChargeOrUseRuleInfo); }
		public static void Write_ChargeOrUseRuleInfo(BinaryWriter s, ChargeOrUseRuleInfo value) { value.Serialize(s); }
		public static void WriteList_ChargeOrUseRuleInfo(BinaryWriter s, List<ChargeOrUseRuleInfo> value) { WriteList(s, value, Write_ChargeOrUseRuleInfo); }
		public static CoinData Read_CoinData(BinaryReader s) { return Read<CoinData>(s); }
		public static List<CoinData> ReadList_CoinData(BinaryReader s) { return ReadList<List<CoinData>, CoinData>(s, Read_CoinData); }
		public static void Write_CoinData(BinaryWriter s, CoinData value) { value.Serialize(s); }
		public static void WriteList_CoinData(BinaryWriter s, List<CoinData> value) { WriteList(s, value, Write_CoinData); }
		public static CompanionMember Read_CompanionMember(BinaryReader s) { return Read<CompanionMember>(s); }
		public static List<CompanionMember> ReadList_CompanionMember(BinaryReader s) { return ReadList<List<CompanionMember>, CompanionMember>(s, Read_CompanionMember); }
		public static void Write_CompanionMember(BinaryWriter s, CompanionMember value) { value.Serialize(s); }
		public static void WriteList_CompanionMember(BinaryWriter s, List<CompanionMember> value) { WriteList(s, value, Write_CompanionMember); }
		public static CopyMapDropItem Read_CopyMapDropItem(BinaryReader s) { return Read<CopyMapDropItem>(s); }
		public static List<CopyMapDropItem> ReadList_CopyMapDropItem(BinaryReader s) { return ReadList<List<CopyMapDropItem>, CopyMapDropItem>(s, Read_CopyMapDropItem); }
		public static void Write_CopyMapDropItem(BinaryWriter s, CopyMapDropItem value) { value.Serialize(s); }
		public static void WriteList_CopyMapDropItem(BinaryWriter s, List<CopyMapDropItem> value) { WriteList(s, value, Write_CopyMapDropItem); }
		public static CopyMapStatHurt Read_CopyMapStatHurt(BinaryReader s) { return Read<CopyMapStatHurt>(s); }
		public static List<CopyMapStatHurt> ReadList_CopyMapStatHurt(BinaryReader s) { return ReadList<List<CopyMapStatHurt>, CopyMapStatHurt>(s, Read_CopyMapStatHurt); }
		public static void Write_CopyMapStatHurt(BinaryWriter s, CopyMapStatHurt value) { value.Serialize(s); }
		public static void WriteList_CopyMapStatHurt(BinaryWriter s, List<CopyMapStatHurt> value) { WriteList(s, value, Write_CopyMapStatHurt); }
		public static CopyObj Read_CopyObj(BinaryReader s) { return Read<CopyObj>(s); }
		public static List<CopyObj> ReadList_CopyObj(BinaryReader s) { return ReadList<List<CopyObj>, CopyObj>(s, Read_CopyObj); }
		public static void Write_CopyObj(BinaryWriter s, CopyObj value) { value.Serialize(s); }
		public static void WriteList_CopyObj(BinaryWriter s, List<CopyObj> value) { WriteList(s, value, Write_CopyObj); }
		public static DailyActiveInfo Read_DailyActiveInfo(BinaryReader s) { return Read<DailyActiveInfo>(s); }
		public static List<DailyActiveInfo> ReadList_DailyActiveInfo(BinaryReader s) { return ReadList<List<DailyActiveInfo>, DailyActiveInfo>(s, Read_DailyActiveInfo); }
		public static void Write_DailyActiveInfo(BinaryWriter s, DailyActiveInfo value) { value.Serialize(s); }
		public static void WriteList_DailyActiveInfo(BinaryWriter s, List<DailyActiveInfo> value) { WriteList(s, value, Write_DailyActiveInfo); }
		public static DarknessPlayerRank Read_DarknessPlayerRank(BinaryReader s) { return Read<DarknessPlayerRank>(s); }
		public static List<DarknessPlayerRank> ReadList_DarknessPlayerRank(BinaryReader s) { return ReadList<List<DarknessPlayerRank>, DarknessPlayerRank>(s, Read_DarknessPlayerRank); }
		public static void Write_DarknessPlayerRank(BinaryWriter s, DarknessPlayerRank value) { value.Serialize(s); }
		public static void WriteList_DarknessPlayerRank(BinaryWriter s, List<DarknessPlayerRank> value) { WriteList(s, value, Write_DarknessPlayerRank); }
		public static DarknessState Read_DarknessState(BinaryReader s) { return Read<DarknessState>(s); }
		public static List<DarknessState> ReadList_DarknessState(BinaryReader s) { return ReadList<List<DarknessState>, DarknessState>(s, Read_DarknessState); }
		public static void Write_DarknessState(BinaryWriter s, DarknessState value) { value.Serialize(s); }
		public static void WriteList_DarknessState(BinaryWriter s, List<DarknessState> value) { WriteList(s, value, Write_DarknessState); }
		public static EquipEnhancedProp Read_EquipEnhancedProp(BinaryReader s) { return Read<EquipEnhancedProp>(s); }
		public static List<EquipEnhancedProp> ReadList_EquipEnhancedProp(BinaryReader s) { return ReadList<List<EquipEnhancedProp>, EquipEnhancedProp>(s, Read_EquipEnhancedProp); }
		public static void Write_EquipEnhancedProp(BinaryWriter s, EquipEnhancedProp value) { value.Serialize(s); }
		public static void WriteList_EquipEnhancedProp(BinaryWriter s, List<EquipEnhancedProp> value) { WriteList(s, value, Write_EquipEnhancedProp); }
		public static EquipItemInfo Read_EquipItemInfo(BinaryReader s) { return Read<EquipItemInfo>(s); }
		public static List<EquipItemInfo> ReadList_EquipItemInfo(BinaryReader s) { return ReadList<List<EquipItemInfo>, EquipItemInfo>(s, Read_EquipItemInfo); }
		public static void Write_EquipItemInfo(BinaryWriter s, EquipItemInfo value) { value.Serialize(s); }
		public static void WriteList_EquipItemInfo(BinaryWriter s, List<EquipItemInfo> value) { WriteList(s, value, Write_EquipItemInfo); }
		public static EquipPropInfo Read_EquipPropInfo(BinaryReader s) { return Read<EquipPropInfo>(s); }
		public static List<EquipPropInfo> ReadList_EquipPropInfo(BinaryReader s) { return ReadList<List<EquipPropInfo>, EquipPropInfo>(s, Read_EquipPropInfo); }
		public static void Write_EquipPropInfo(BinaryWriter s, EquipPropInfo value) { value.Serialize(s); }
		public static void WriteList_EquipPropInfo(BinaryWriter s, List<EquipPropInfo> value) { WriteList(s, value, Write_EquipPropInfo); }
		/// <summary>
		/// The wire carries no type tags, so only the field type a message reads chooses which
		/// record's Deserialize runs. Records such as EquipRefineLevel and refineLevel each read
		/// their bytes their own way.
		/// </summary>
		public static EquipRefineLevel Read_EquipRefineLevel(BinaryReader s) { return Read<EquipRefineLevel>(s); }
		public static List<EquipRefineLevel> ReadList_EquipRefineLevel(BinaryReader s) { return ReadList<List<EquipRefineLevel>, EquipRefineLevel>(s, Read_EquipRefineLevel); }
		public static void Write_EquipRefineLevel(BinaryWriter s, EquipRefineLevel value) { value.Serialize(s); }
		public static void WriteList_EquipRefineLevel(BinaryWriter s, List<EquipRefineLevel> value) { WriteList(s, value, Write_EquipRefineLevel); }
		public static EquipStarLevel Read_EquipStarLevel(BinaryReader s) { return Read<EquipStarLevel>(s); }
		public static List<EquipStarLevel> ReadList_EquipStarLevel(BinaryReader s) { return ReadList<List<EquipStarLevel>, EquipStarLevel>(s, Read_EquipStarLevel); }
		public static void Write_EquipStarLevel(BinaryWriter s, EquipStarLevel value) { value.Serialize(s); }
		public static void WriteList_EquipStarLevel(BinaryWriter s, List<EquipStarLevel> value) { WriteList(s, value, Write_EquipStarLevel); }
		public static EquipUpStarInfo Read_EquipUpStarInfo(BinaryReader s) { return Read<EquipUpStarInfo>(s); }
		public static List<EquipUpStarInfo> ReadList_EquipUpStarInfo(BinaryReader s) { return ReadList<List<EquipUpStarInfo>, EquipUpStarInfo>(s, Read_EquipUpStarInfo); }
		public static void Write_EquipUpStarInfo(BinaryWriter s, EquipUpStarInfo value) { value.Serialize(s); }
		public static void WriteList_EquipUpStarInfo(BinaryWriter s, List<EquipUpStarInfo> value) { WriteList(s, value, Write_EquipUpStarInfo); }
		public static EscortPlunderMoney Read_EscortPlunderMoney(BinaryReader s) { return Read<EscortPlunderMoney>(s); }
		public static List<EscortPlunderMoney> ReadList_EscortPlunderMoney(BinaryReader s) { return ReadList<List<EscortPlunderMoney>, EscortPlunderMoney>(s, Read_EscortPlunderMoney); }
		public static void Write_EscortPlunderMoney(BinaryWriter s, EscortPlunderMoney value) { value.Serialize(s); }
		public static void WriteList_EscortPlunderMoney(BinaryWriter s, List<EscortPlunderMoney> value) { WriteList(s, value, Write_EscortPlunderMoney); }
		public static EscortResultReward Read_EscortResultReward(BinaryReader s) { return Read<EscortResultReward>(s); }
		public static List<EscortResultReward> ReadList_EscortResultReward(BinaryReader s) { return ReadList<List<EscortResultReward>, EscortResultReward>(s, Read_EscortResultReward); }
		public static void Write_EscortResultReward(BinaryWriter s, EscortResultReward value) { value.Serialize(s); }
		public static void WriteList_EscortResultReward(BinaryWriter s, List<EscortResultReward> value) { WriteList(s, value, Write_EscortResultReward); }
		public static EscortTeam Read_EscortTeam(BinaryReader s) { return Read<EscortTeam>(s); }
		public static List<EscortTeam> ReadList_EscortTeam(BinaryReader s) { return ReadList<List<EscortTeam>, EscortTeam>(s, Read_EscortTeam); }
		public static void Write_EscortTeam(BinaryWriter s, EscortTeam value) { value.Serialize(s); }
		public static void WriteList_EscortTeam(BinaryWriter s, List<EscortTeam> value) { WriteList(s, value, Write_EscortTeam); }
		public static ExchangeResource Read_ExchangeResource(BinaryReader s) { return Read<ExchangeResource>(s); }
		public static List<ExchangeResource> ReadList_ExchangeResource(BinaryReader s) { return ReadList<List<ExchangeResource>, ExchangeResource>(s, Read_ExchangeResource); }
		public static void Write_ExchangeResource(BinaryWriter s, ExchangeResource value) { value.Serialize(s); }
		public static void WriteList_ExchangeResource(BinaryWriter s, List<ExchangeResource> value) { WriteList(s, value, Write_ExchangeResource); }
		public static FashionInfo Read_FashionInfo(BinaryReader s) { return Read<FashionInfo>(s); }
		public static List<FashionInfo> ReadList_FashionInfo(BinaryReader s) { return ReadList<List<FashionInfo>, FashionInfo>(s, Read_FashionInfo); }
		public static void Write_FashionInfo(BinaryWriter s, FashionInfo value) { value.Serialize(s); }
		public static void WriteList_FashionInfo(BinaryWriter s, List<FashionInfo> value) { WriteList(s, value, Write_FashionInfo); }
		public static FriendInfo Read_FriendInfo(BinaryReader s) { return Read<FriendInfo>(s); }
		public static List<FriendInfo> ReadList_FriendInfo(BinaryReader s) { return ReadList<List<FriendInfo>, FriendInfo>(s, Read_FriendInfo); }
		public static void Write_FriendInfo(BinaryWriter s, FriendInfo value) { value.Serialize(s); }
		public static void WriteList_FriendInfo(BinaryWriter s, List<FriendInfo> value) { WriteList(s, value, Write_FriendInfo); }
		public static GainLuckyCoinInfo Read_GainLuckyCoinInfo(BinaryReader s) { return Read<GainLuckyCoinInfo>(s); }
		public static List<GainLuckyCoinInfo> ReadList_GainLuckyCoinInfo(BinaryReader s) { return ReadList<List<GainLuckyCoinInfo>, GainLuckyCoinInfo>(s, Read_GainLuckyCoinInfo); }
		public static void Write_GainLuckyCoinInfo(BinaryWriter s, GainLuckyCoinInfo value) { value.Serialize(s); }
		public static void WriteList_GainLuckyCoinInfo(BinaryWriter s, List<GainLuckyCoinInfo> value) { WriteList(s, value, Write_GainLuckyCoinInfo); }
		public static GameServerInfo Read_GameServerInfo(BinaryReader s) { return Read<GameServerInfo>(s); }
		public static List<GameServerInfo> ReadList_GameServerInfo(BinaryReader s) { return ReadList<List<GameServerInfo>, GameServerInfo>(s, Read_GameServerInfo); }
		public static void Write_GameServerInfo(BinaryWriter s, GameServerInfo value) { value.Serialize(s); }
		public static void WriteList_GameServerInfo(BinaryWriter s, List<GameServerInfo> value) { WriteList(s, value, Write_GameServerInfo); }
		public static GemEmbedInfo Read_GemEmbedInfo(BinaryReader s) { return Read<GemEmbedInfo>(s); }
		public static List<GemEmbedInfo> ReadList_GemEmbedInfo(BinaryReader s) { return ReadList<List<GemEmbedInfo>, GemEmbedInfo>(s, Read_GemEmbedInfo); }
		public static void Write_GemEmbedInfo(BinaryWriter s, GemEmbedInfo value) { value.Serialize(s); }
		public static void WriteList_GemEmbedInfo(BinaryWriter s, List<GemEmbedInfo> value) { WriteList(s, value, Write_GemEmbedInfo); }
		public static GiftItemInfo Read_GiftItemInfo(BinaryReader s) { return Read<GiftItemInfo>(s); }
		public static List<GiftItemInfo> ReadList_GiftItemInfo(BinaryReader s) { return ReadList<List<GiftItemInfo>, GiftItemInfo>(s, Read_GiftItemInfo); }
		public static void Write_GiftItemInfo(BinaryWriter s, GiftItemInfo value) { value.Serialize(s); }
		public static void WriteList_GiftItemInfo(BinaryWriter s, List<GiftItemInfo> value) { WriteList(s, value, Write_GiftItemInfo); }
		public static GodWeaponInfo Read_GodWeaponInfo(BinaryReader s) { return Read<GodWeaponInfo>(s); }
		public static List<GodWeaponInfo> ReadList_GodWeaponInfo(BinaryReader s) { return ReadList<List<GodWeaponInfo>, GodWeaponInfo>(s, Read_GodWeaponInfo); }
		public static void Write_GodWeaponInfo(BinaryWriter s, GodWeaponInfo value) { value.Serialize(s); }
		public static void WriteList_GodWeaponInfo(BinaryWriter s, List<GodWeaponInfo> value) { WriteList(s, value, Write_GodWeaponInfo); }
		public static GuildBattlePoint Read_GuildBattlePoint(BinaryReader s) { return Read<GuildBattlePoint>(s); }
		public static List<GuildBattlePoint> ReadList_GuildBattlePoint(BinaryReader s) { return ReadList<List<GuildBattlePoint>, GuildBattlePoint>(s, Read_GuildBattlePoint); }
		public static void Write_GuildBattlePoint(BinaryWriter s, GuildBattlePoint value) { value.Serialize(s); }
		public static void WriteList_GuildBattlePoint(BinaryWriter s, List<GuildBattlePoint> value) { WriteList(s, value, Write_GuildBattlePoint); }
		public static GuildInfo Read_GuildInfo(BinaryReader s) { return Read<GuildInfo>(s); }
		public static List<GuildInfo> ReadList_GuildInfo(BinaryReader s) { return ReadList<List<GuildInfo>, GuildInfo>(s, Read_GuildInfo); }
		public static void Write_GuildInfo(BinaryWriter s, GuildInfo value) { value.Serialize(s); }
		public static void WriteList_GuildInfo(BinaryWriter s, List<GuildInfo> value) { WriteList(s, value, Write_GuildInfo); }
		public static GuildMemberInfo Read_GuildMemberInfo(BinaryReader s) { return Read<GuildMemberInfo>(s); }
		public static List<GuildMemberInfo> ReadList_GuildMemberInfo(BinaryReader s) { return ReadList<List<GuildMemberInfo>, GuildMemberInfo>(s, Read_GuildMemberInfo); }
		public static void Write_GuildMemberInfo(BinaryWriter s, GuildMemberInfo value) { value.Serialize(s); }
		public static void WriteList_GuildMemberInfo(BinaryWriter s, List<GuildMemberInfo> value) { WriteList(s, value, Write_GuildMemberInfo); }
		public static GuildPlayerBattle Read_GuildPlayerBattle(BinaryReader s) { return Read<GuildPlayerBattle>(s); }
		public static List<GuildPlayerBattle> ReadList_GuildPlayerBattle(BinaryReader s) { return ReadList<List<GuildPlayerBattle>, GuildPlayerBattle>(s, Read_GuildPlayerBattle); }
		public static void Write_GuildPlayerBattle(BinaryWriter s, GuildPlayerBattle value) { value.Serialize(s); }
		public static void WriteList_GuildPlayerBattle(BinaryWriter s, List<GuildPlayerBattle> value) { WriteList(s, value, Write_GuildPlayerBattle); }
		public static ImpressionInfo Read_ImpressionInfo(BinaryReader s) { return Read<ImpressionInfo>(s); }
		public static List<ImpressionInfo> ReadList_ImpressionInfo(BinaryReader s) { return ReadList<List<ImpressionInfo>, ImpressionInfo>(s, Read_ImpressionInfo); }
		public static void Write_ImpressionInfo(BinaryWriter s, ImpressionInfo value) { value.Serialize(s); }
		public static void WriteList_ImpressionInfo(BinaryWriter s, List<ImpressionInfo> value) { WriteList(s, value, Write_ImpressionInfo); }
		public static KillRank Read_KillRank(BinaryReader s) { return Read<KillRank>(s); }
		public static List<KillRank> ReadList_KillRank(BinaryReader s) { return ReadList<List<KillRank>, KillRank>(s, Read_KillRank); }
		public static void Write_KillRank(BinaryWriter s, KillRank value) { value.Serialize(s); }
		public static void WriteList_KillRank(BinaryWriter s, List<KillRank> value) { WriteList(s, value, Write_KillRank); }
		/// <summary>
		/// LadderLS and LadderMatchInfo read and write no bytes, so their lists consist of the
		/// count alone. A count of 4 consumes two bytes and yields four empty entries, and
		/// WriteList_LadderLS writes only the count.
		/// </summary>
		public static LadderLS Read_LadderLS(BinaryReader s) { return Read<LadderLS>(s); }
		public static List<LadderLS> ReadList_LadderLS(BinaryReader s) { return ReadList<List<LadderLS>, LadderLS>(s, Read_LadderLS); }
		public static void Write_LadderLS(BinaryWriter s, LadderLS value) { value.Serialize(s); }
		public static void WriteList_LadderLS(BinaryWriter s, List<LadderLS> value) { WriteList(s, value, Write_LadderLS); }
		public static LadderMatchInfo Read_LadderMatchInfo(BinaryReader s) { return Read<LadderMatchInfo>(s); }
		public static List<LadderMatchInfo> ReadList_LadderMatchInfo(BinaryReader s) { return ReadList<List<LadderMatchInfo>, LadderMatchInfo>(s, Read_LadderMatchInfo); }
		public static void Write_LadderMatchInfo(BinaryWriter s, LadderMatchInfo value) { value.Serialize(s); }
		public static void WriteList_LadderMatchInfo(BinaryWriter s, List<LadderMatchInfo> value) { WriteList(s, value, Write_LadderMatchInfo); }
		public static LookGemInfo Read_LookGemInfo(BinaryReader s) { return Read<LookGemInfo>(s); }
		public static List<LookGemInfo> ReadList_LookGemInfo(BinaryReader s) { return ReadList<List<LookGemInfo>, LookGemInfo>(s, Read_LookGemInfo); }
		public static void Write_LookGemInfo(BinaryWriter s, LookGemInfo value) { value.Serialize(s); }
		public static void WriteList_LookGemInfo(BinaryWriter s, List<LookGemInfo> value) { WriteList(s, value, Write_LookGemInfo); }
		public static LookGodWeaponInfo Read_LookGodWeaponInfo(BinaryReader s) { return Read<LookGodWeaponInfo>(s); }
		public static List<LookGodWeaponInfo> ReadList_LookGodWeaponInfo(BinaryReader s) { return ReadList<List<LookGodWeaponInfo>, LookGodWeaponInfo>(s, Read_LookGodWeaponInfo); }
		public static void Write_LookGodWeaponInfo(BinaryWriter s, LookGodWeaponInfo value) { value.Serialize(s); }
		public static void WriteList_LookGodWeaponInfo(BinaryWriter s, List<LookGodWeaponInfo> value) { WriteList(s, value, Write_LookGodWeaponInfo); }
		public static LookInfoItemAtMall Read_LookInfoItemAtMall(BinaryReader s) { return Read<LookInfoItemAtMall>(s); }
		public static List<LookInfoItemAtMall> ReadList_LookInfoItemAtMall(BinaryReader s) { return ReadList<List<LookInfoItemAtMall>, LookInfoItemAtMall>(s, Read_LookInfoItemAtMall); }
		public static void Write_LookInfoItemAtMall(BinaryWriter s, LookInfoItemAtMall value) { value.Serialize(s); }
		public static void WriteList_LookInfoItemAtMall(BinaryWriter s, List<LookInfoItemAtMall> value) { WriteList(s, value, Write_LookInfoItemAtMall); }
		public static LookInfoMonster Read_LookInfoMonster(BinaryReader s) { return Read<LookInfoMonster>(s); }
		public static List<LookInfoMonster> ReadList_LookInfoMonster(BinaryReader s) { return ReadList<List<LookInfoMonster>, LookInfoMonster>(s, Read_LookInfoMonster); }
		public static void Write_LookInfoMonster(BinaryWriter s, LookInfoMonster value) { value.Serialize(s); }
		public static void WriteList_LookInfoMonster(BinaryWriter s, List<LookInfoMonster> value) { WriteList(s, value, Write_LookInfoMonster); }
		public static LookInfoNpc Read_LookInfoNpc(BinaryReader s) { return Read<LookInfoNpc>(s); }
		public static List<LookInfoNpc> ReadList_LookInfoNpc(BinaryReader s) { return ReadList<List<LookInfoNpc>, LookInfoNpc>(s, Read_LookInfoNpc); }
		public static void Write_LookInfoNpc(BinaryWriter s, LookInfoNpc value) { value.Serialize(s); }
		public static void WriteList_LookInfoNpc(BinaryWriter s, List<LookInfoNpc> value) { WriteList(s, value, Write_LookInfoNpc); }
		public static LookInfoPet Read_LookInfoPet(BinaryReader s) { return Read<LookInfoPet>(s); }
		public static List<LookInfoPet> ReadList_LookInfoPet(BinaryReader s) { return ReadList<List<LookInfoPet>, LookInfoPet>(s, Read_LookInfoPet); }
		public static void Write_LookInfoPet(BinaryWriter s, LookInfoPet value) { value.Serialize(s); }
		public static void WriteList_LookInfoPet(BinaryWriter s, List<LookInfoPet> value) { WriteList(s, value, Write_LookInfoPet); }
		public static LookPetEquipInfo Read_LookPetEquipInfo(BinaryReader s) { return Read<LookPetEquipInfo>(s); }
		public static List<LookPetEquipInfo> ReadList_LookPetEquipInfo(BinaryReader s) { return ReadList<List<LookPetEquipInfo>, LookPetEquipInfo>(s, Read_LookPetEquipInfo); }
		public static void Write_LookPetEquipInfo(BinaryWriter s, LookPetEquipInfo value) { value.Serialize(s); }
		public static void WriteList_LookPetEquipInfo(BinaryWriter s, List<LookPetEquipInfo> value) { WriteList(s, value, Write_LookPetEquipInfo); }
		public static LookPetInfo Read_LookPetInfo(BinaryReader s) { return Read<LookPetInfo>(s); }
		public static List<LookPetInfo> ReadList_LookPetInfo(BinaryReader s) { return ReadList<List<LookPetInfo>, LookPetInfo>(s, Read_LookPetInfo); }
		public static void Write_LookPetInfo(BinaryWriter s, LookPetInfo value) { value.Serialize(s); }
		public static void WriteList_LookPetInfo(BinaryWriter s, List<LookPetInfo> value) { WriteList(s, value, Write_LookPetInfo); }
		public static LookPetSkill Read_LookPetSkill(BinaryReader s) { return Read<LookPetSkill>(s); }
		public static List<LookPetSkill> ReadList_LookPetSkill(BinaryReader s) { return ReadList<List<LookPetSkill>, LookPetSkill>(s, Read_LookPetSkill); }
		public static void Write_LookPetSkill(BinaryWriter s, LookPetSkill value) { value.Serialize(s); }
		public static void WriteList_LookPetSkill(BinaryWriter s, List<LookPetSkill> value) { WriteList(s, value, Write_LookPetSkill); }
		public static LookWakeInfo Read_LookWakeInfo(BinaryReader s) { return Read<LookWakeInfo>(s); }
		public static List<LookWakeInfo> ReadList_LookWakeInfo(BinaryReader s) { return ReadList<List<LookWakeInfo>, LookWakeInfo>(s, Read_LookWakeInfo); }
		public static void Write_LookWakeInfo(BinaryWriter s, LookWakeInfo value) { value.Serialize(s); }
		public static void WriteList_LookWakeInfo(BinaryWriter s, List<LookWakeInfo> value) { WriteList(s, value, Write_LookWakeInfo); }
		public static MailCoin Read_MailCoin(BinaryReader s) { return Read<MailCoin>(s); }
		public static List<MailCoin> ReadList_MailCoin(BinaryReader s) { return ReadList<List<MailCoin>, MailCoin>(s, Read_MailCoin); }
		public static void Write_MailCoin(BinaryWriter s, MailCoin value) { value.Serialize(s); }
		public static void WriteList_MailCoin(BinaryWriter s, List<MailCoin> value) { WriteList(s, value, Write_MailCoin); }
		public static MailDetail Read_MailDetail(BinaryReader s) { return Read<MailDetail>(s); }
		public static List<MailDetail> ReadList_MailDetail(BinaryReader s) { return ReadList<List<MailDetail>, MailDetail>(s, Read_MailDetail); }
		public static void Write_MailDetail(BinaryWriter s, MailDetail value) { value.Serialize(s); }
		public static void WriteList_MailDetail(BinaryWriter s, List<MailDetail> value) { WriteList(s, value, Write_MailDetail); }
		public static MailInfo Read_MailInfo(BinaryReader s) { return Read<MailInfo>(s); }
		public static List<MailInfo> ReadList_MailInfo(BinaryReader s) { return ReadList<List<MailInfo>, MailInfo>(s, Read_MailInfo); }
		public static void Write_MailInfo(BinaryWriter s, MailInfo value) { value.Serialize(s); }
		public static void WriteList_MailInfo(BinaryWriter s, List<MailInfo> value) { WriteList(s, value, Write_MailInfo); }
		public static MailItem Read_MailItem(BinaryReader s) { return Read<MailItem>(s); }
		public static List<MailItem> ReadList_MailItem(BinaryReader s) { return ReadList<List<MailItem>, MailItem>(s, Read_MailItem); }
		public static void Write_MailItem(BinaryWriter s, MailItem value) { value.Serialize(s); }
		public static void WriteList_MailItem(BinaryWriter s, List<MailItem> value) { WriteList(s, value, Write_MailItem); }
		public static MallInfo Read_MallInfo(BinaryReader s) { return Read<MallInfo>(s); }
		public static List<MallInfo> ReadList_MallInfo(BinaryReader s) { return ReadList<List<MallInfo>, MallInfo>(s, Read_MallInfo); }
		public static void Write_MallInfo(BinaryWriter s, MallInfo value) { value.Serialize(s); }
		public static void WriteList_MallInfo(BinaryWriter s, List<MallInfo> value) { WriteList(s, value, Write_MallInfo); }
		public static MissionObjectInfo Read_MissionObjectInfo(BinaryReader s) { return Read<MissionObjectInfo>(s); }
		public static List<MissionObjectInfo> ReadList_MissionObjectInfo(BinaryReader s) { return ReadList<List<MissionObjectInfo>, MissionObjectInfo>(s, Read_MissionObjectInfo); }
		public static void Write_MissionObjectInfo(BinaryWriter s, MissionObjectInfo value) { value.Serialize(s); }
		public static void WriteList_MissionObjectInfo(BinaryWriter s, List<MissionObjectInfo> value) { WriteList(s, value, Write_MissionObjectInfo); }
		public static MoneyChanges Read_MoneyChanges(BinaryReader s) { return Read<MoneyChanges>(s); }
		public static List<MoneyChanges> ReadList_MoneyChanges(BinaryReader s) { return ReadList<List<MoneyChanges>, MoneyChanges>(s, Read_MoneyChanges); }
		public static void Write_MoneyChanges(BinaryWriter s, MoneyChanges value) { value.Serialize(s); }
		public static void WriteList_MoneyChanges(BinaryWriter s, List<MoneyChanges> value) { WriteList(s, value, Write_MoneyChanges); }
		public static MoneyInit Read_MoneyInit(BinaryReader s) { return Read<MoneyInit>(s); }
		public static List<MoneyInit> ReadList_MoneyInit(BinaryReader s) { return ReadList<List<MoneyInit>, MoneyInit>(s, Read_MoneyInit); }
		public static void Write_MoneyInit(BinaryWriter s, MoneyInit value) { value.Serialize(s); }
		public static void WriteList_MoneyInit(BinaryWriter s, List<MoneyInit> value) { WriteList(s, value, Write_MoneyInit); }
		public static MountInfo Read_MountInfo(BinaryReader s) { return Read<MountInfo>(s); }
		public static List<MountInfo> ReadList_MountInfo(BinaryReader s) { return ReadList<List<MountInfo>, MountInfo>(s, Read_MountInfo); }
		public static void Write_MountInfo(BinaryWriter s, MountInfo value) { value.Serialize(s); }
		public static void WriteList_MountInfo(BinaryWriter s, List<MountInfo> value) { WriteList(s, value, Write_MountInfo); }
		public static MysteriousShopItem Read_MysteriousShopItem(BinaryReader s) { return Read<MysteriousShopItem>(s); }
		public static List<MysteriousShopItem> ReadList_MysteriousShopItem(BinaryReader s) { return ReadList<List<MysteriousShopItem>, MysteriousShopItem>(s, Read_MysteriousShopItem); }
		public static void Write_MysteriousShopItem(BinaryWriter s, MysteriousShopItem value) { value.Serialize(s); }
		public static void WriteList_MysteriousShopItem(BinaryWriter s, List<MysteriousShopItem> value) { WriteList(s, value, Write_MysteriousShopItem); }
		public static NormalItemInfo Read_NormalItemInfo(BinaryReader s) { return Read<NormalItemInfo>(s); }
		public static List<NormalItemInfo> ReadList_NormalItemInfo(BinaryReader s) { return ReadList<List<NormalItemInfo>, NormalItemInfo>(s, Read_NormalItemInfo); }
		public static void Write_NormalItemInfo(BinaryWriter s, NormalItemInfo value) { value.Serialize(s); }
		public static void WriteList_NormalItemInfo(BinaryWriter s, List<NormalItemInfo> value) { WriteList(s, value, Write_NormalItemInfo); }
		public static NoticeInfo Read_NoticeInfo(BinaryReader s) { return Read<NoticeInfo>(s); }
		public static List<NoticeInfo> ReadList_NoticeInfo(BinaryReader s) { return ReadList<List<NoticeInfo>, NoticeInfo>(s, Read_NoticeInfo); }
		public static void Write_NoticeInfo(BinaryWriter s, NoticeInfo value) { value.Serialize(s); }
		public static void WriteList_NoticeInfo(BinaryWriter s, List<NoticeInfo> value) { WriteList(s, value, Write_NoticeInfo); }
		public static NpcTitle Read_NpcTitle(BinaryReader s) { return Read<NpcTitle>(s); }
		public static List<NpcTitle> ReadList_NpcTitle(BinaryReader s) { return ReadList<List<NpcTitle>, NpcTitle>(s, Read_NpcTitle); }
		public static void Write_NpcTitle(BinaryWriter s, NpcTitle value) { value.Serialize(s); }
		public static void WriteList_NpcTitle(BinaryWriter s, List<NpcTitle> value) { WriteList(s, value, Write_NpcTitle); }
		public static OperateActExchangeRequire Read_OperateActExchangeRequire(BinaryReader s) { return Read<OperateActExchangeRequire>(s); }
		public static List<OperateActExchangeRequire> ReadList_OperateActExchangeRequire(BinaryReader s) { return ReadList<List<OperateActExchangeRequire>, OperateActExchangeRequire>(s, Read_OperateActExchangeRequire); }
		public static void Write_OperateActExchangeRequire(BinaryWriter s, OperateActExchangeRequire value) { value.Serialize(s); }
		public static void WriteList_OperateActExchangeRequire(BinaryWriter s, List<OperateActExchangeRequire> value) { WriteList(s, value, Write_OperateActExchangeRequire); }
		public static PayItemOfExchange Read_PayItemOfExchange(BinaryReader s) { return Read<PayItemOfExchange>(s); }
		public static List<PayItemOfExchange> ReadList_PayItemOfExchange(BinaryReader s) { return ReadList<List<PayItemOfExchange>, PayItemOfExchange>(s, Read_PayItemOfExchange); }
		public static void Write_PayItemOfExchange(BinaryWriter s, PayItemOfExchange value) { value.Serialize(s); }
		public static void WriteList_PayItemOfExchange(BinaryWriter s, List<PayItemOfExchange> value) { WriteList(s, value, Write_PayItemOfExchange); }
		public static PetBaseInfo Read_PetBaseInfo(BinaryReader s) { return Read<PetBaseInfo>(s); }
		public static List<PetBaseInfo> ReadList_PetBaseInfo(BinaryReader s) { return ReadList<List<PetBaseInfo>, PetBaseInfo>(s, Read_PetBaseInfo); }
		public static void Write_PetBaseInfo(BinaryWriter s, PetBaseInfo value) { value.Serialize(s); }
		public static void WriteList_PetBaseInfo(BinaryWriter s, List<PetBaseInfo> value) { WriteList(s, value, Write_PetBaseInfo); }
		public static PetEquipInfo Read_PetEquipInfo(BinaryReader s) { return Read<PetEquipInfo>(s); }
		public static List<PetEquipInfo> ReadList_PetEquipInfo(BinaryReader s) { return ReadList<List<PetEquipInfo>, PetEquipInfo>(s, Read_PetEquipInfo); }
		public static void Write_PetEquipInfo(BinaryWriter s, PetEquipInfo value) { value.Serialize(s); }
		public static void WriteList_PetEquipInfo(BinaryWriter s, List<PetEquipInfo> value) { WriteList(s, value, Write_PetEquipInfo); }
		public static PetSkillBaseInfo Read_PetSkillBaseInfo(BinaryReader s) { return Read<PetSkillBaseInfo>(s); }
		public static List<PetSkillBaseInfo> ReadList_PetSkillBaseInfo(BinaryReader s) { return ReadList<List<PetSkillBaseInfo>, PetSkillBaseInfo>(s, Read_PetSkillBaseInfo); }
		public static void Write_PetSkillBaseInfo(BinaryWriter s, PetSkillBaseInfo value) { value.Serialize(s); }
		public static void WriteList_PetSkillBaseInfo(BinaryWriter s, List<PetSkillBaseInfo> value) { WriteList(s, value, Write_PetSkillBaseInfo); }
		public static PetSkillCastResult Read_PetSkillCastResult(BinaryReader s) { return Read<PetSkillCastResult>(s); }
		public static List<PetSkillCastResult> ReadList_PetSkillCastResult(BinaryReader s) { return ReadList<List<PetSkillCastResult>, PetSkillCastResult>(s, Read_PetSkillCastResult); }
		public static void Write_PetSkillCastResult(BinaryWriter s, PetSkillCastResult value) { value.Serialize(s); }
		public static void WriteList_PetSkillCastResult(BinaryWriter s, List<PetSkillCastResult> value) { WriteList(s, value, Write_PetSkillCastResult); }
		public static PlayerDailyCount Read_PlayerDailyCount(BinaryReader s) { return Read<PlayerDailyCount>(s); }
		public static List<PlayerDailyCount> ReadList_PlayerDailyCount(BinaryReader s) { return ReadList<List<PlayerDailyCount>, PlayerDailyCount>(s, Read_PlayerDailyCount); }
		public static void Write_PlayerDailyCount(BinaryWriter s, PlayerDailyCount value) { value.Serialize(s); }
		public static void WriteList_PlayerDailyCount(BinaryWriter s, List<PlayerDailyCount> value) { WriteList(s, value, Write_PlayerDailyCount); }
		public static PlayerEquip Read_PlayerEquip(BinaryReader s) { return Read<PlayerEquip>(s); }
		public static List<PlayerEquip> ReadList_PlayerEquip(BinaryReader s) { return ReadList<List<PlayerEquip>, PlayerEquip>(s, Read_PlayerEquip); }
		public static void Write_PlayerEquip(BinaryWriter s, PlayerEquip value) { value.Serialize(s); }
		public static void WriteList_PlayerEquip(BinaryWriter s, List<PlayerEquip> value) { WriteList(s, value, Write_PlayerEquip); }
		public static PlayerEquipLevel Read_PlayerEquipLevel(BinaryReader s) { return Read<PlayerEquipLevel>(s); }
		public static List<PlayerEquipLevel> ReadList_PlayerEquipLevel(BinaryReader s) { return ReadList<List<PlayerEquipLevel>, PlayerEquipLevel>(s, Read_PlayerEquipLevel); }
		public static void Write_PlayerEquipLevel(BinaryWriter s, PlayerEquipLevel value) { value.Serialize(s); }
		public static void WriteList_PlayerEquipLevel(BinaryWriter s, List<PlayerEquipLevel> value) { WriteList(s, value, Write_PlayerEquipLevel); }
		public static PlayerPersonalityInfo Read_PlayerPersonalityInfo(BinaryReader s) { return Read<PlayerPersonalityInfo>(s); }
		public static List<PlayerPersonalityInfo> ReadList_PlayerPersonalityInfo(BinaryReader s) { return ReadList<List<PlayerPersonalityInfo>, PlayerPersonalityInfo>(s, Read_PlayerPersonalityInfo); }
		public static void Write_PlayerPersonalityInfo(BinaryWriter s, PlayerPersonalityInfo value) { value.Serialize(s); }
		public static void WriteList_PlayerPersonalityInfo(BinaryWriter s, List<PlayerPersonalityInfo> value) { WriteList(s, value, Write_PlayerPersonalityInfo); }
		public static PosInfo Read_PosInfo(BinaryReader s) { return Read<PosInfo>(s); }
		/// <summary>
		/// From PosInfo through PropInt64, the list readers return the named types PosInfo_List,
		/// PropFloat_List, PropInt_List and PropInt64_List. PropString, between them, keeps a plain
		/// List&lt;PropString&gt;.
		/// </summary>
		public static PosInfo_List ReadList_PosInfo(BinaryReader s) { return ReadList<PosInfo_List, PosInfo>(s, Read_PosInfo); }
		public static void Write_PosInfo(BinaryWriter s, PosInfo value) { value.Serialize(s); }
		public static void WriteList_PosInfo(BinaryWriter s, PosInfo_List value) { WriteList(s, value, Write_PosInfo); }
		public static PropFloat Read_PropFloat(BinaryReader s) { return Read<PropFloat>(s); }
		public static PropFloat_List ReadList_PropFloat(BinaryReader s) { return ReadList<PropFloat_List, PropFloat>(s, Read_PropFloat); }
		public static void Write_PropFloat(BinaryWriter s, PropFloat value) { value.Serialize(s); }
		public static void WriteList_PropFloat(BinaryWriter s, PropFloat_List value) { WriteList(s, value, Write_PropFloat); }
		public static PropInt Read_PropInt(BinaryReader s) { return Read<PropInt>(s); }
		public static PropInt_List ReadList_PropInt(BinaryReader s) { return ReadList<PropInt_List, PropInt>(s, Read_PropInt); }
		public static void Write_PropInt(BinaryWriter s, PropInt value) { value.Serialize(s); }
		public static void WriteList_PropInt(BinaryWriter s, PropInt_List value) { WriteList(s, value, Write_PropInt); }
		public static PropInt64 Read_PropInt64(BinaryReader s) { return Read<PropInt64>(s); }
		public static PropInt64_List ReadList_PropInt64(BinaryReader s) { return ReadList<PropInt64_List, PropInt64>(s, Read_PropInt64); }
		public static void Write_PropInt64(BinaryWriter s, PropInt64 value) { value.Serialize(s); }
		public static void WriteList_PropInt64(BinaryWriter s, PropInt64_List value) { WriteList(s, value, Write_PropInt64); }
		public static PropString Read_PropString(BinaryReader s) { return Read<PropString>(s); }
		public static List<PropString> ReadList_PropString(BinaryReader s) { return ReadList<List<PropString>, PropString>(s, Read_PropString); }
		public static void Write_PropString(BinaryWriter s, PropString value) { value.Serialize(s); }
		public static void WriteList_PropString(BinaryWriter s, List<PropString> value) { WriteList(s, value, Write_PropString); }
		public static PveItem Read_PveItem(BinaryReader s) { return Read<PveItem>(s); }
		public static List<PveItem> ReadList_PveItem(BinaryReader s) { return ReadList<List<PveItem>, PveItem>(s, Read_PveItem); }
		public static void Write_PveItem(BinaryWriter s, PveItem value) { value.Serialize(s); }
		public static void WriteList_PveItem(BinaryWriter s, List<PveItem> value) { WriteList(s, value, Write_PveItem); }
		public static PveSweep Read_PveSweep(BinaryReader s) { return Read<PveSweep>(s); }
		public static List<PveSweep> ReadList_PveSweep(BinaryReader s) { return ReadList<List<PveSweep>, PveSweep>(s, Read_PveSweep); }
		public static void Write_PveSweep(BinaryWriter s, PveSweep value) { value.Serialize(s); }
		public static void WriteList_PveSweep(BinaryWriter s, List<PveSweep> value) { WriteList(s, value, Write_PveSweep); }
		public static PvpBattleReportInfo Read_PvpBattleReportInfo(BinaryReader s) { return Read<PvpBattleReportInfo>(s); }
		public static List<PvpBattleReportInfo> ReadList_PvpBattleReportInfo(BinaryReader s) { return ReadList<List<PvpBattleReportInfo>, PvpBattleReportInfo>(s, Read_PvpBattleReportInfo); }
		public static void Write_PvpBattleReportInfo(BinaryWriter s, PvpBattleReportInfo value) { value.Serialize(s); }
		public static void WriteList_PvpBattleReportInfo(BinaryWriter s, List<PvpBattleReportInfo> value) { WriteList(s, value, Write_PvpBattleReportInfo); }
		public static PvPCityInfo Read_PvPCityInfo(BinaryReader s) { return Read<PvPCityInfo>(s); }
		public static List<PvPCityInfo> ReadList_PvPCityInfo(BinaryReader s) { return ReadList<List<PvPCityInfo>, PvPCityInfo>(s, Read_PvPCityInfo); }
		public static void Write_PvPCityInfo(BinaryWriter s, PvPCityInfo value) { value.Serialize(s); }
		public static void WriteList_PvPCityInfo(BinaryWriter s, List<PvPCityInfo> value) { WriteList(s, value, Write_PvPCityInfo); }
		/// <summary>
		/// QueryTradeList is a single record, and its list reader wraps it once more in a
		/// List&lt;QueryTradeList&gt;.
		/// </summary>
		public static QueryTradeList Read_QueryTradeList(BinaryReader s) { return Read<QueryTradeList>(s); }
		public static List<QueryTradeList> ReadList_QueryTradeList(BinaryReader s) { return ReadList<List<QueryTradeList>, QueryTradeList>(s, Read_QueryTradeList); }
		public static void Write_QueryTradeList(BinaryWriter s, QueryTradeList value) { value.Serialize(s); }
		public static void WriteList_QueryTradeList(BinaryWriter s, List<QueryTradeList> value) { WriteList(s, value, Write_QueryTradeList); }
		public static Question Read_Question(BinaryReader s) { return Read<Question>(s); }
		public static List<Question> ReadList_Question(BinaryReader s) { return ReadList<List<Question>, Question>(s, Read_Question); }
		public static void Write_Question(BinaryWriter s, Question value) { value.Serialize(s); }
		public static void WriteList_Question(BinaryWriter s, List<Question> value) { WriteList(s, value, Write_Question); }
		public static RankInfo Read_RankInfo(BinaryReader s) { return Read<RankInfo>(s); }
		public static List<RankInfo> ReadList_RankInfo(BinaryReader s) { return ReadList<List<RankInfo>, RankInfo>(s, Read_RankInfo); }
		public static void Write_RankInfo(BinaryWriter s, RankInfo value) { value.Serialize(s); }
		public static void WriteList_RankInfo(BinaryWriter s, List<RankInfo> value) { WriteList(s, value, Write_RankInfo); }
		public static RechargeDoubleConf Read_RechargeDoubleConf(BinaryReader s) { return Read<RechargeDoubleConf>(s); }
		public static List<RechargeDoubleConf> ReadList_RechargeDoubleConf(BinaryReader s) { return ReadList<List<RechargeDoubleConf>, RechargeDoubleConf>(s, Read_RechargeDoubleConf); }
		public static void Write_RechargeDoubleConf(BinaryWriter s, RechargeDoubleConf value) { value.Serialize(s); }
		public static void WriteList_RechargeDoubleConf(BinaryWriter s, List<RechargeDoubleConf> value) { WriteList(s, value, Write_RechargeDoubleConf); }
		public static RecycleEquip Read_RecycleEquip(BinaryReader s) { return Read<RecycleEquip>(s); }
		public static List<RecycleEquip> ReadList_RecycleEquip(BinaryReader s) { return ReadList<List<RecycleEquip>, RecycleEquip>(s, Read_RecycleEquip); }
		public static void Write_RecycleEquip(BinaryWriter s, RecycleEquip value) { value.Serialize(s); }
		public static void WriteList_RecycleEquip(BinaryWriter s, List<RecycleEquip> value) { WriteList(s, value, Write_RecycleEquip); }
		public static RecycleItem Read_RecycleItem(BinaryReader s) { return Read<RecycleItem>(s); }
		public static List<RecycleItem> ReadList_RecycleItem(BinaryReader s) { return ReadList<List<RecycleItem>, RecycleItem>(s, Read_RecycleItem); }
		public static void Write_RecycleItem(BinaryWriter s, RecycleItem value) { value.Serialize(s); }
		public static void WriteList_RecycleItem(BinaryWriter s, List<RecycleItem> value) { WriteList(s, value, Write_RecycleItem); }
		/// <summary>
		/// Record types keep their spelling as they stand, lower-case ones such as refineLevel,
		/// retMailOpt and visibleEquip included. Callers name these methods with that exact
		/// spelling.
		/// </summary>
		public static refineLevel Read_refineLevel(BinaryReader s) { return Read<refineLevel>(s); }
		public static List<refineLevel> ReadList_refineLevel(BinaryReader s) { return ReadList<List<refineLevel>, refineLevel>(s, Read_refineLevel); }
		public static void Write_refineLevel(BinaryWriter s, refineLevel value) { value.Serialize(s); }
		public static void WriteList_refineLevel(BinaryWriter s, List<refineLevel> value) { WriteList(s, value, Write_refineLevel); }
		public static retMailOpt Read_retMailOpt(BinaryReader s) { return Read<retMailOpt>(s); }
		public static List<retMailOpt> ReadList_retMailOpt(BinaryReader s) { return ReadList<List<retMailOpt>, retMailOpt>(s, Read_retMailOpt); }
		public static void Write_retMailOpt(BinaryWriter s, retMailOpt value) { value.Serialize(s); }
		public static void WriteList_retMailOpt(BinaryWriter s, List<retMailOpt> value) { WriteList(s, value, Write_retMailOpt); }
		public static RewardUpdateResource Read_RewardUpdateResource(BinaryReader s) { return Read<RewardUpdateResource>(s); }
		public static List<RewardUpdateResource> ReadList_RewardUpdateResource(BinaryReader s) { return ReadList<List<RewardUpdateResource>, RewardUpdateResource>(s, Read_RewardUpdateResource); }
		public static void Write_RewardUpdateResource(BinaryWriter s, RewardUpdateResource value) { value.Serialize(s); }
		public static void WriteList_RewardUpdateResource(BinaryWriter s, List<RewardUpdateResource> value) { WriteList(s, value, Write_RewardUpdateResource); }
		public static RobitAnswer Read_RobitAnswer(BinaryReader s) { return Read<RobitAnswer>(s); }
		public static List<RobitAnswer> ReadList_RobitAnswer(BinaryReader s) { return ReadList<List<RobitAnswer>, RobitAnswer>(s, Read_RobitAnswer); }
		public static void Write_RobitAnswer(BinaryWriter s, RobitAnswer value) { value.Serialize(s); }
		public static void WriteList_RobitAnswer(BinaryWriter s, List<RobitAnswer> value) { WriteList(s, value, Write_RobitAnswer); }
		public static RoleBaseInfo Read_RoleBaseInfo(BinaryReader s) { return Read<RoleBaseInfo>(s); }
		public static List<RoleBaseInfo> ReadList_RoleBaseInfo(BinaryReader s) { return ReadList<List<RoleBaseInfo>, RoleBaseInfo>(s, Read_RoleBaseInfo); }
		public static void Write_RoleBaseInfo(BinaryWriter s, RoleBaseInfo value) { value.Serialize(s); }
		public static void WriteList_RoleBaseInfo(BinaryWriter s, List<RoleBaseInfo> value) { WriteList(s, value, Write_RoleBaseInfo); }
		/// <summary>
		/// SwitchVariantInfo is given only Read_ here. It can be read as a single field, but
		/// neither read as a list nor written through these helpers.
		/// </summary>
		public static SwitchVariantInfo Read_SwitchVariantInfo(BinaryReader s) { return Read<SwitchVariantInfo>(s); }
		public static TaskUseItem Read_TaskUseItem(BinaryReader s) { return Read<TaskUseItem>(s); }
		public static List<TaskUseItem> ReadList_TaskUseItem(BinaryReader s) { return ReadList<List<TaskUseItem>, TaskUseItem>(s, Read_TaskUseItem); }
		public static void Write_TaskUseItem(BinaryWriter s, TaskUseItem value) { value.Serialize(s); }
		public static void WriteList_TaskUseItem(BinaryWriter s, List<TaskUseItem> value) { WriteList(s, value, Write_TaskUseItem); }
		public static TempInfo Read_TempInfo(BinaryReader s) { return Read<TempInfo>(s); }
		public static List<TempInfo> ReadList_TempInfo(BinaryReader s) { return ReadList<List<TempInfo>, TempInfo>(s, Read_TempInfo); }
		public static void Write_TempInfo(BinaryWriter s, TempInfo value) { value.Serialize(s); }
		public static void WriteList_TempInfo(BinaryWriter s, List<TempInfo> value) { WriteList(s, value, Write_TempInfo); }
		public static TitleData Read_TitleData(BinaryReader s) { return Read<TitleData>(s); }
		public static List<TitleData> ReadList_TitleData(BinaryReader s) { return ReadList<List<TitleData>, TitleData>(s, Read_TitleData); }
		public static void Write_TitleData(BinaryWriter s, TitleData value) { value.Serialize(s); }
		public static void WriteList_TitleData(BinaryWriter s, List<TitleData> value) { WriteList(s, value, Write_TitleData); }
		public static TitleInfo Read_TitleInfo(BinaryReader s) { return Read<TitleInfo>(s); }
		public static List<TitleInfo> ReadList_TitleInfo(BinaryReader s) { return ReadList<List<TitleInfo>, TitleInfo>(s, Read_TitleInfo); }
		public static void Write_TitleInfo(BinaryWriter s, TitleInfo value) { value.Serialize(s); }
		public static void WriteList_TitleInfo(BinaryWriter s, List<TitleInfo> value) { WriteList(s, value, Write_TitleInfo); }
		public static TrunBattleResult Read_TrunBattleResult(BinaryReader s) { return Read<TrunBattleResult>(s); }
		public static List<TrunBattleResult> ReadList_TrunBattleResult(BinaryReader s) { return ReadList<List<TrunBattleResult>, TrunBattleResult>(s, Read_TrunBattleResult); }
		public static void Write_TrunBattleResult(BinaryWriter s, TrunBattleResult value) { value.Serialize(s); }
		public static void WriteList_TrunBattleResult(BinaryWriter s, List<TrunBattleResult> value) { WriteList(s, value, Write_TrunBattleResult); }
		public static TurnBattleInit Read_TurnBattleInit(BinaryReader s) { return Read<TurnBattleInit>(s); }
		public static List<TurnBattleInit> ReadList_TurnBattleInit(BinaryReader s) { return ReadList<List<TurnBattleInit>, TurnBattleInit>(s, Read_TurnBattleInit); }
		public static void Write_TurnBattleInit(BinaryWriter s, TurnBattleInit value) { value.Serialize(s); }
		public static void WriteList_TurnBattleInit(BinaryWriter s, List<TurnBattleInit> value) { WriteList(s, value, Write_TurnBattleInit); }
		public static UpdateReward Read_UpdateReward(BinaryReader s) { return Read<UpdateReward>(s); }
		public static List<UpdateReward> ReadList_UpdateReward(BinaryReader s) { return ReadList<List<UpdateReward>, UpdateReward>(s, Read_UpdateReward); }
		public static void Write_UpdateReward(BinaryWriter s, UpdateReward value) { value.Serialize(s); }
		public static void WriteList_UpdateReward(BinaryWriter s, List<UpdateReward> value) { WriteList(s, value, Write_UpdateReward); }
		public static UseItemCD Read_UseItemCD(BinaryReader s) { return Read<UseItemCD>(s); }
		public static List<UseItemCD> ReadList_UseItemCD(BinaryReader s) { return ReadList<List<UseItemCD>, UseItemCD>(s, Read_UseItemCD); }
		public static void Write_UseItemCD(BinaryWriter s, UseItemCD value) { value.Serialize(s); }
		public static void WriteList_UseItemCD(BinaryWriter s, List<UseItemCD> value) { WriteList(s, value, Write_UseItemCD); }
		public static UseItemGainGoodsTips Read_UseItemGainGoodsTips(BinaryReader s) { return Read<UseItemGainGoodsTips>(s); }
		public static List<UseItemGainGoodsTips> ReadList_UseItemGainGoodsTips(BinaryReader s) { return ReadList<List<UseItemGainGoodsTips>, UseItemGainGoodsTips>(s, Read_UseItemGainGoodsTips); }
		public static void Write_UseItemGainGoodsTips(BinaryWriter s, UseItemGainGoodsTips value) { value.Serialize(s); }
		public static void WriteList_UseItemGainGoodsTips(BinaryWriter s, List<UseItemGainGoodsTips> value) { WriteList(s, value, Write_UseItemGainGoodsTips); }
		public static UserPlayerData Read_UserPlayerData(BinaryReader s) { return Read<UserPlayerData>(s); }
		public static List<UserPlayerData> ReadList_UserPlayerData(BinaryReader s) { return ReadList<List<UserPlayerData>, UserPlayerData>(s, Read_UserPlayerData); }
		public static void Write_UserPlayerData(BinaryWriter s, UserPlayerData value) { value.Serialize(s); }
		public static void WriteList_UserPlayerData(BinaryWriter s, List<UserPlayerData> value) { WriteList(s, value, Write_UserPlayerData); }
		/// <summary>
		/// VariantInfo has the full set of four members, unlike SwitchVariantInfo above.
		/// </summary>
		public static VariantInfo Read_VariantInfo(BinaryReader s) { return Read<VariantInfo>(s); }
		public static List<VariantInfo> ReadList_VariantInfo(BinaryReader s) { return ReadList<List<VariantInfo>, VariantInfo>(s, Read_VariantInfo); }
		public static void Write_VariantInfo(BinaryWriter s, VariantInfo value) { value.Serialize(s); }
		public static void WriteList_VariantInfo(BinaryWriter s, List<VariantInfo> value) { WriteList(s, value, Write_VariantInfo); }
		public static visibleEquip Read_visibleEquip(BinaryReader s) { return Read<visibleEquip>(s); }
		public static List<visibleEquip> ReadList_visibleEquip(BinaryReader s) { return ReadList<List<visibleEquip>, visibleEquip>(s, Read_visibleEquip); }
		public static void Write_visibleEquip(BinaryWriter s, visibleEquip value) { value.Serialize(s); }
		public static void WriteList_visibleEquip(BinaryWriter s, List<visibleEquip> value) { WriteList(s, value, Write_visibleEquip); }
		/// <summary>
		/// A new record needs all four lines, each naming its type in the method name and in the
		/// generic arguments. ReadList_ refers to Read_ by name and WriteList_ to Write_, so a
		/// mistyped name there picks up another record's reader or writer, or none.
		/// </summary>
		public static WildBossInfo Read_WildBossInfo(BinaryReader s) { return Read<WildBossInfo>(s); }
		public static List<WildBossInfo> ReadList_WildBossInfo(BinaryReader s) { return ReadList<List<WildBossInfo>, WildBossInfo>(s, Read_WildBossInfo); }
		public static void Write_WildBossInfo(BinaryWriter s, WildBossInfo value) { value.Serialize(s); }
		public static void WriteList_WildBossInfo(BinaryWriter s, List<WildBossInfo> value) { WriteList(s, value, Write_WildBossInfo); }
		#endregion records
	}
}
