/*
 * These classes define the binary layout of network messages and of the records nested inside
 * them. Each one moves its fields through a BinaryWriter or BinaryReader with one
 * MessageSerializer call per field, in a fixed order that the other side must match exactly.
 * Classes whose names start with U2GS_ override only Serialize. Classes starting with GS2U_
 * override only Deserialize and add a static Create that builds an instance and fills it from a
 * reader. The Any_ classes, EveryDaySignIn, SevenDaySignIn and BindPhoneAwardGet do both. Nested
 * SerializeAble records travel through MessageSerializer helpers such as ReadList_RankInfo and
 * Write_TitleData. Every read and write method returns its byte count as the change in the stream
 * position, so the underlying stream must report Position.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Network
{
	namespace Messages
	{
		/// <summary>
		/// Outgoing message with a role id and a name. Only Serialize is overridden, so the byte
		/// layout below is what the receiving side has to decode: an unsigned 64-bit id followed by
		/// the string.
		/// </summary>
		public class U2GS_ChangeName : BaseMessage
		{
			public const MessageType ID = (MessageType)(43873);

			public ulong m_roleID;
			/// <summary>
			/// Starting as String.Empty instead of null means Serialize always has a string to hand
			/// to Write_String, even if the caller never assigns a name.
			/// </summary>
			public string m_name = String.Empty;

			public U2GS_ChangeName()
			{
			}

			public override MessageType GetId()
			{
				return MessageType.MSG_U2GS_ChangeName;
			}

			public override int Serialize(System.IO.BinaryWriter writer)
			{
				// The position is captured before any field is written so the method can report
				// how many bytes it appended. Reading BaseStream.Position throws
				// NotSupportedException on a stream that cannot seek.
				var startPos = writer.BaseStream.Position;

				// The wire order is id first, then name. Swapping these two calls changes the
				// layout, and a reader expecting the id first would misread both fields.
				MessageSerializer.Write_UInt64(writer, m_roleID);
				MessageSerializer.Write_String(writer, m_name);

				var endPos = writer.BaseStream.Position;
				// The byte count is the position difference. For example, a start at 40 and an end
				// at 58 returns 18. The long difference is narrowed to int by the cast.
				return (int)( endPos - startPos );
			}
		}

		/// <summary>
		/// Incoming reply that repeats the id and name fields of U2GS_ChangeName and adds an
		/// unsigned 32-bit error code after the name.
		/// </summary>
		public class GS2U_ChangeNameResult : BaseMessage
		{
			public const MessageType ID = (MessageType)(47012);

			public ulong m_roleID;
			public string m_name = String.Empty;
			public uint m_errorCode;

			public GS2U_ChangeNameResult()
			{
			}

			/// <summary>
			/// Allocates a fresh instance and fills it from the stream. The byte count returned by
			/// Deserialize is discarded here, so a caller that needs the length must compare stream
			/// positions itself.
			/// </summary>
			public static BaseMessage Create(BinaryReader s)
			{
				GS2U_ChangeNameResult v = new GS2U_ChangeNameResult();
				v.Deserialize(s);
				return (v);
			}

			public override MessageType GetId()
			{
				return MessageType.MSG_GS2U_ChangeNameResult;
			}

			public override int Deserialize(System.IO.BinaryReader reader)
			{
				var startPos = reader.BaseStream.Position;

				// Fields are read in the order id, name, error code. Because the name is
				// variable-length, where the error code starts depends on Read_String consuming
				// exactly the name's bytes.
				m_roleID = MessageSerializer.Read_UInt64(reader);
				m_name = MessageSerializer.Read_String(reader);
				m_errorCode = MessageSerializer.Read_UInt32(reader);

				var endPos = reader.BaseStream.Position;
				return (int)(endPos - startPos);
			}
		}

		/// <summary>
		/// Two-field record that appears in this code only as an element of
		/// RewardUpdateResource.m_rewardList.
		/// </summary>
		public class UpdateReward : SerializeAble
		{
			public ushort m_itemid;
			public ushort m_number;

			public UpdateReward()
			{
			}

			public override int Serialize(System.IO.BinaryWriter writer)
			{
				var startPos = writer.BaseStream.Position;

				// Serialize and Deserialize both handle m_itemid before m_number. Keeping the two
				// methods in step is what lets a record written here be read back unchanged.
				MessageSerializer.Write_UInt16(writer, m_itemid);
				MessageSerializer.Write_UInt16(writer, m_number);

				var endPos = writer.BaseStream.Position;
				return (int)(endPos - startPos);
			}

			public override int Deserialize(System.IO.BinaryReader reader)
			{
				var startPos = reader.BaseStream.Position;

				// Mirrors the write order in Serialize. Reordering one method without the other
				// would swap the two values on a round trip.
				m_itemid = MessageSerializer.Read_UInt16(reader);
				m_number = MessageSerializer.Read_UInt16(reader);

				var endPos = reader.BaseStream.Position;
				return (int)(endPos - startPos);
			}
		}

		/// <summary>
		/// Record with a byte, a bool and then a list of UpdateReward. It appears as an element of
		/// GS2U_GetRewardUpdateResource.m_resultList.
		/// </summary>
		public class RewardUpdateResource : SerializeAble
		{
			/// <summary>
			/// Sent as its own byte. Nothing in this class derives it from m_rewardList.Count, so a
			/// caller must set it explicitly before Serialize.
			/// </summary>
			public byte m_count;
			public bool m_flag;
			/// <summary>
			/// Not initialised. It stays null until Deserialize assigns it or a caller sets it
			/// before Serialize.
			/// </summary>
			public List<UpdateReward> m_rewardList;

			public RewardUpdateResource()
			{
			}

			public override int Serialize(System.IO.BinaryWriter writer)
			{
				var startPos = writer.BaseStream.Position;

				MessageSerializer.Write_Byte(writer, m_count);
				MessageSerializer.Write_Boolean(writer, m_flag);
				// The list goes last, and its length encoding is decided by the MessageSerializer
				// list helper, not by m_count.
				MessageSerializer.WriteList_UpdateReward(writer, m_rewardList);

				var endPos = writer.BaseStream.Position;
				return (int)(endPos - startPos);
			}

			public override int Deserialize(System.IO.BinaryReader reader)
			{
				var startPos = reader.BaseStream.Position;

				// Read order matches Serialize: count byte, flag, then the list. The list has to
				// come last here because its size varies.
				m_count = MessageSerializer.Read_Byte(reader);
				m_flag = MessageSerializer.Read_Boolean(reader);
				m_rewardList = MessageSerializer.ReadList_UpdateReward(reader);

				var endPos = reader.BaseStream.Position;
				return (int)(endPos - startPos);
			}
		}

		/// <summary>
		/// Incoming message whose whole body is one list of RewardUpdateResource. Each element
		/// holds its own list, so decoding nests two levels of lists.
		/// </summary>
		public class GS2U_GetRewardUpdateResource : BaseMessage
		{
			public const MessageType ID = (MessageType)(196);

			public List<RewardUpdateResource> m_resultList;

			public GS2U_GetRewardUpdateResource()
			{
			}

			public static BaseMessage Create(BinaryReader s)
			{
				// Same factory pattern as the other GS2U_ classes: construct, deserialize, return
				// as BaseMessage.
				GS2U_GetRewardUpdateResource v = new GS2U_GetRewardUpdateResource();
				v.Deserialize(s);
				return (v);
			}

			public override MessageType GetId()
			{
				return MessageType.MSG_GS2U_GetRewardUpdateResource;
			}

			public override int Deserialize(System.IO.BinaryReader reader)
			{
				var startPos = reader.BaseStream.Position;

				// The entire payload is this single list, so the returned byte count equals what
				// the list helper consumed.
				m_resultList = MessageSerializer.ReadList_RewardUpdateResource(reader);

				var endPos = reader.BaseStream.Position;
				return (int)(endPos - startPos);
			}
		}

		/// <summary>
		/// Outgoing message carrying a single unsigned byte.
		/// </summary>
		public class U2GS_GetUpdateReward : BaseMessage
		{
			public const MessageType ID = (MessageType)(54528);

			public byte m_count;

			public U2GS_GetUpdateReward()
			{
			}

			public override MessageType GetId()
			{
				return MessageType.MSG_U2GS_GetUpdateReward;
			}

			public override int Serialize(System.IO.BinaryWriter writer)
			{
				var startPos = writer.BaseStream.Position;

				// One byte is written, so the field holds values 0 to 255.
				MessageSerializer.Write_Byte(writer, m_count);

				var endPos = writer.BaseStream.Position;
				return (int)(endPos - startPos);
			}
		}

		/// <summary>
		/// Message with no fields. It carries information only through its message type.
		/// </summary>
		public class GS2U_PlayerInitEnd : BaseMessage
		{
			public const MessageType ID = (MessageType)(8238);

			public GS2U_PlayerInitEnd()
			{
			}

			public static BaseMessage Create(BinaryReader s)
			{
				GS2U_PlayerInitEnd v = new GS2U_PlayerInitEnd();
				v.Deserialize(s);
				return (v);
			}

			public override MessageType GetId()
			{
				return MessageType.MSG_GS2U_PlayerInitEnd;
			}

			/// <summary>
			/// Nothing is read, so start and end positions are equal and the method returns 0.
			/// </summary>
			public override int Deserialize(System.IO.BinaryReader reader)
			{
				var startPos = reader.BaseStream.Position;


				var endPos = reader.BaseStream.Position;
				return (int)(endPos - startPos);
			}
		}

		/// <summary>
		/// Outgoing message with an unsigned 32-bit item id followed by a boolean.
		/// </summary>
		public class U2GS_WingRise : BaseMessage
		{
			public const MessageType ID = (MessageType)(2862);

			public uint m_itemID;
			public bool m_useAll;

			public U2GS_WingRise()
			{
			}

			public override MessageType GetId()
			{
				return MessageType.MSG_U2GS_WingRise;
			}

			public override int Serialize(System.IO.BinaryWriter writer)
			{
				var startPos = writer.BaseStream.Position;

				// The id is written before the flag. GS2U_WingRise reads the same id type, but a
				// second field of its own.
				MessageSerializer.Write_UInt32(writer, m_itemID);
				MessageSerializer.Write_Boolean(writer, m_useAll);

				var endPos = writer.BaseStream.Position;
				return (int)(endPos - startPos);
			}
		}

		/// <summary>
		/// Incoming counterpart with an item id and an experience change.
		/// </summary>
		public class GS2U_WingRise : BaseMessage
		{
			public const MessageType ID = (MessageType)(61596);

			public uint m_itemID;
			/// <summary>
			/// Signed, unlike the unsigned item id, so this field can carry negative values.
			/// </summary>
			public int m_expChange;

			public GS2U_WingRise()
			{
			}

			public static BaseMessage Create(BinaryReader s)
			{
				GS2U_WingRise v = new GS2U_WingRise();
				v.Deserialize(s);
				return (v);
			}

			public override MessageType GetId()
			{
				return MessageType.MSG_GS2U_WingRise;
			}

			public override int Deserialize(System.IO.BinaryReader reader)
			{
				var startPos = reader.BaseStream.Position;

				m_itemID = MessageSerializer.Read_UInt32(reader);
				// Read_Int32 is used, not Read_UInt32, so the sign of the change is kept.
				m_expChange = MessageSerializer.Read_Int32(reader);

				var endPos = reader.BaseStream.Position;
				return (int)(endPos - startPos);
			}
		}

		/// <summary>
		/// Fixed-shape record of five unsigned 32-bit values, written and read in declaration
		/// order. It is nested inside RankInfo.
		/// </summary>
		public class TitleData : SerializeAble
		{
			public uint m_title1;
			public uint m_title2;
			public uint m_title3;
			public uint m_color;
			public uint m_background;

			public TitleData()
			{
			}

			public override int Serialize(System.IO.BinaryWriter writer)
			{
				var startPos = writer.BaseStream.Position;

				// The three titles come first, then color, then background. Deserialize follows
				// the same sequence.
				MessageSerializer.Write_UInt32(writer, m_title1);
				MessageSerializer.Write_UInt32(writer, m_title2);
				MessageSerializer.Write_UInt32(writer, m_title3);
				MessageSerializer.Write_UInt32(writer, m_color);
				MessageSerializer.Write_UInt32(writer, m_background);

				var endPos = writer.BaseStream.Position;
				return (int)(endPos - startPos);
			}

			public override int Deserialize(System.IO.BinaryReader reader)
			{
				var startPos = reader.BaseStream.Position;

				m_title1 = MessageSerializer.Read_UInt32(reader);
				m_title2 = MessageSerializer.Read_UInt32(reader);
				m_title3 = MessageSerializer.Read_UInt32(reader);
				m_color = MessageSerializer.Read_UInt32(reader);
				m_background = MessageSerializer.Read_UInt32(reader);

				var endPos = reader.BaseStream.Position;
				return (int)(endPos - startPos);
			}
		}

		/// <summary>
		/// Ranking entry that mixes fixed-width numbers, a variable-length name and a nested
		/// TitleData. It is read as elements of GS2U_SendRank.m_datas.
		/// </summary>
		public class RankInfo : SerializeAble
		{
			/// <summary>
			/// Unsigned byte, range 0 to 255.
			/// </summary>
			public byte m_rankSort;
			/// <summary>
			/// Signed byte, range -128 to 127, written and read with the SByte helpers rather than
			/// the Byte ones.
			/// </summary>
			public sbyte m_rankSortC;
			public ulong m_roleID;
			public string m_name = String.Empty;
			public int m_wingLevel;
			public long m_rankValue1;
			public long m_rankValue2;
			public long m_rankValue3;
			/// <summary>
			/// Not initialised. It stays null until Deserialize assigns it or a caller sets it.
			/// </summary>
			public TitleData m_title;

			public RankInfo()
			{
			}

			public override int Serialize(System.IO.BinaryWriter writer)
			{
				var startPos = writer.BaseStream.Position;

				MessageSerializer.Write_Byte(writer, m_rankSort);
				MessageSerializer.Write_SByte(writer, m_rankSortC);
				MessageSerializer.Write_UInt64(writer, m_roleID);
				// The name sits in the middle of the record, so every field after it is found only
				// after the string's full length has been consumed.
				MessageSerializer.Write_String(writer, m_name);
				MessageSerializer.Write_Int32(writer, m_wingLevel);
				MessageSerializer.Write_Int64(writer, m_rankValue1);
				MessageSerializer.Write_Int64(writer, m_rankValue2);
				MessageSerializer.Write_Int64(writer, m_rankValue3);
				// The nested title is written through Write_TitleData instead of calling
				// m_title.Serialize here, and it is the last field of the record.
				MessageSerializer.Write_TitleData(writer, m_title);

				var endPos = writer.BaseStream.Position;
				return (int)(endPos - startPos);
			}

			public override int Deserialize(System.IO.BinaryReader reader)
			{
				var startPos = reader.BaseStream.Position;

				m_rankSort = MessageSerializer.Read_Byte(reader);
				m_rankSortC = MessageSerializer.Read_SByte(reader);
				m_roleID = MessageSerializer.Read_UInt64(reader);
				// Read in the same position as in Serialize. The following Int32 and three Int64
				// values begin right after the string.
				m_name = MessageSerializer.Read_String(reader);
				m_wingLevel = MessageSerializer.Read_Int32(reader);
				m_rankValue1 = MessageSerializer.Read_Int64(reader);
				m_rankValue2 = MessageSerializer.Read_Int64(reader);
				m_rankValue3 = MessageSerializer.Read_Int64(reader);
				// Replaces m_title with whatever object Read_TitleData returns. Any earlier
				// TitleData instance on this entry is not reused.
				m_title = MessageSerializer.Read_TitleData(reader);

				var endPos = reader.BaseStream.Position;
				return (int)(endPos - startPos);
			}
		}

		/// <summary>
		/// Incoming ranking list, tagged with a type byte.
		/// </summary>
		public class GS2U_SendRank : BaseMessage
		{
			public const MessageType ID = (MessageType)(44328);

			public byte m_type;
			public List<RankInfo> m_datas;

			public GS2U_SendRank()
			{
			}

			public static BaseMessage Create(BinaryReader s)
			{
				GS2U_SendRank v = new GS2U_SendRank();
				v.Deserialize(s);
				return (v);
			}

			public override MessageType GetId()
			{
				return MessageType.MSG_GS2U_SendRank;
			}

			public override int Deserialize(System.IO.BinaryReader reader)
			{
				var startPos = reader.BaseStream.Position;

				// The type byte is read before the list, matching its place in the stream.
				m_type = MessageSerializer.Read_Byte(reader);
				// Each element goes through RankInfo's layout, including its string and nested
				// TitleData.
				m_datas = MessageSerializer.ReadList_RankInfo(reader);

				var endPos = reader.BaseStream.Position;
				return (int)(endPos - startPos);
			}
		}

		/// <summary>
		/// Outgoing message carrying only a one-byte type.
		/// </summary>
		public class U2GS_RequestRank : BaseMessage
		{
			public const MessageType ID = (MessageType)(28761);

			public byte m_type;

			public U2GS_RequestRank()
			{
			}

			public override MessageType GetId()
			{
				return MessageType.MSG_U2GS_RequestRank;
			}

			public override int Serialize(System.IO.BinaryWriter writer)
			{
				var startPos = writer.BaseStream.Position;

				MessageSerializer.Write_Byte(writer, m_type);

				var endPos = writer.BaseStream.Position;
				return (int)(endPos - startPos);
			}
		}

		/// <summary>
		/// Outgoing message with a type byte followed by an unsigned 64-bit role id.
		/// </summary>
		public class U2GS_RequestPropList : BaseMessage
		{
			public const MessageType ID = (MessageType)(51618);

			public byte m_type;
			public ulong m_roleID;

			public U2GS_RequestPropList()
			{
			}

			public override MessageType GetId()
			{
				return MessageType.MSG_U2GS_RequestPropList;
			}

			public override int Serialize(System.IO.BinaryWriter writer)
			{
				var startPos = writer.BaseStream.Position;

				// The type is written before the id. A receiver expecting the reverse order would
				// misread both fields.
				MessageSerializer.Write_Byte(writer, m_type);
				MessageSerializer.Write_UInt64(writer, m_roleID);

				var endPos = writer.BaseStream.Position;
				return (int)(endPos - startPos);
			}
		}

		/// <summary>
		/// Record with an unsigned 32-bit id and a one-byte quality. It is read as list elements of
		/// GS2U_SendPropList.
		/// </summary>
		public class PlayerEquip : SerializeAble
		{
			public uint m_equipID;
			public byte m_quality;

			public PlayerEquip()
			{
			}

			public override int Serialize(System.IO.BinaryWriter writer)
			{
				var startPos = writer.BaseStream.Position;

				MessageSerializer.Write_UInt32(writer, m_equipID);
				MessageSerializer.Write_Byte(writer, m_quality);

				var endPos = writer.BaseStream.Position;
				return (int)(endPos - startPos);
			}

			public override int Deserialize(System.IO.BinaryReader reader)
			{
				var startPos = reader.BaseStream.Position;

				m_equipID = MessageSerializer.Read_UInt32(reader);
				m_quality = MessageSerializer.Read_Byte(reader);

				var endPos = reader.BaseStream.Position;
				return (int)(endPos - startPos);
			}
		}

		/// <summary>
		/// Two-byte record with a type and a level. Each field holds 0 to 255.
		/// </summary>
		public class PlayerEquipLevel : SerializeAble
		{
			public byte m_type;
			public byte m_level;

			public PlayerEquipLevel()
			{
			}

			public override int Serialize(System.IO.BinaryWriter writer)
			{
				var startPos = writer.BaseStream.Position;

				MessageSerializer.Write_Byte(writer, m_type);
				MessageSerializer.Write_Byte(writer, m_level);

				var endPos = writer.BaseStream.Position;
				return (int)(endPos - startPos);
			}

			public override int Deserialize(System.IO.BinaryReader reader)
			{
				var startPos = reader.BaseStream.Position;

				m_type = MessageSerializer.Read_Byte(reader);
				m_level = MessageSerializer.Read_Byte(reader);

				var endPos = reader.BaseStream.Position;
				return (int)(endPos - startPos);
			}
		}

		/// <summary>
		/// Incoming message with a role id, a code, a signed career byte and two lists.
		/// </summary>
		public class GS2U_SendPropList : BaseMessage
		{
			public const MessageType ID = (MessageType)(63201);

			public ulong m_roleID;
			public uint m_playerCode;
			public sbyte m_career;
			public List<PlayerEquip> m_equipIDList;
			public List<PlayerEquipLevel> m_equipLevelList;

			public GS2U_SendPropList()
			{
			}

			public static BaseMessage Create(BinaryReader s)
			{
				GS2U_SendPropList v = new GS2U_SendPropList();
				v.Deserialize(s);
				return (v);
			}

			public override MessageType GetId()
			{
				return MessageType.MSG_GS2U_SendPropList;
			}

			public override int Deserialize(System.IO.BinaryReader reader)
			{
				var startPos = reader.BaseStream.Position;

				m_roleID = MessageSerializer.Read_UInt64(reader);
				m_playerCode = MessageSerializer.Read_UInt32(reader);
				// Signed byte, so values from -128 to 127 come through.
				m_career = MessageSerializer.Read_SByte(reader);
				// The two lists sit back to back. The second one starts exactly where the first
				// one's bytes end.
				m_equipIDList = MessageSerializer.ReadList_PlayerEquip(reader);
				m_equipLevelList = MessageSerializer.ReadList_PlayerEquipLevel(reader);

				var endPos = reader.BaseStream.Position;
				return (int)(endPos - startPos);
			}
		}

		/// <summary>
		/// Incoming message carrying one type byte.
		/// </summary>
		public class GS2U_RefreshRank : BaseMessage
		{
			public const MessageType ID = (MessageType)(31147);

			public byte m_type;

			public GS2U_RefreshRank()
			{
			}

			public static BaseMessage Create(BinaryReader s)
			{
				GS2U_RefreshRank v = new GS2U_RefreshRank();
				v.Deserialize(s);
				return (v);
			}

			public override MessageType GetId()
			{
				return MessageType.MSG_GS2U_RefreshRank;
			}

			public override int Deserialize(System.IO.BinaryReader reader)
			{
				var startPos = reader.BaseStream.Position;

				m_type = MessageSerializer.Read_Byte(reader);

				var endPos = reader.BaseStream.Position;
				return (int)(endPos - startPos);
			}
		}

		/// <summary>
		/// Outgoing message carrying one type byte, with the same layout as U2GS_RequestRank.
		/// </summary>
		public class U2GS_RequestRankAward : BaseMessage
		{
			public const MessageType ID = (MessageType)(1992);

			public byte m_type;

			public U2GS_RequestRankAward()
			{
			}

			public override MessageType GetId()
			{
				return MessageType.MSG_U2GS_RequestRankAward;
			}

			public override int Serialize(System.IO.BinaryWriter writer)
			{
				var startPos = writer.BaseStream.Position;

				MessageSerializer.Write_Byte(writer, m_type);

				var endPos = writer.BaseStream.Position;
				return (int)(endPos - startPos);
			}
		}

		/// <summary>
		/// Outgoing message carrying one type byte.
		/// </summary>
		public class U2GS_RequestActivityMapRank : BaseMessage
		{
			public const MessageType ID = (MessageType)(59920);

			public byte m_type;

			public U2GS_RequestActivityMapRank()
			{
			}

			public override MessageType GetId()
			{
				return MessageType.MSG_U2GS_RequestActivityMapRank;
			}

			public override int Serialize(System.IO.BinaryWriter writer)
			{
				var startPos = writer.BaseStream.Position;

				MessageSerializer.Write_Byte(writer, m_type);

				var endPos = writer.BaseStream.Position;
				return (int)(endPos - startPos);
			}
		}

		/// <summary>
		/// Record whose wire order differs from its declaration order: the name is written before
		/// the value.
		/// </summary>
		public class ActivityMapRankData : SerializeAble
		{
			public uint m_value;
			public string m_name = String.Empty;

			public ActivityMapRankData()
			{
			}

			public override int Serialize(System.IO.BinaryWriter writer)
			{
				var startPos = writer.BaseStream.Position;

				// The string goes first and the uint second. Reordering the field declarations has
				// no effect on the layout; only these calls set it.
				MessageSerializer.Write_String(writer, m_name);
				MessageSerializer.Write_UInt32(writer, m_value);

				var endPos = writer.BaseStream.Position;
				return (int)(endPos - startPos);
			}

			public override int Deserialize(System.IO.BinaryReader reader)
			{
				var startPos = reader.BaseStream.Position;

				// Reads the name first, matching Serialize. Reading the uint first would take the
				// string's leading bytes as the value.
				m_name = MessageSerializer.Read_String(reader);
				m_value = MessageSerializer.Read_UInt32(reader);

				var endPos = reader.BaseStream.Position;
				return (int)(endPos - startPos);
			}
		}

		/// <summary>
		/// Incoming message with a type byte followed by a list of ActivityMapRankData.
		/// </summary>
		public class GS2U_ActivityMapRankData : BaseMessage
		{
			public const MessageType ID = (MessageType)(40315);

			public byte m_type;
			public List<ActivityMapRankData> m_data;

			public GS2U_ActivityMapRankData()
			{
			}

			public static BaseMessage Create(BinaryReader s)
			{
				GS2U_ActivityMapRankData v = new GS2U_ActivityMapRankData();
				v.Deserialize(s);
				return (v);
			}

			public override MessageType GetId()
			{
				return MessageType.MSG_GS2U_ActivityMapRankData;
			}

			public override int Deserialize(System.IO.BinaryReader reader)
			{
				var startPos = reader.BaseStream.Position;

				m_type = MessageSerializer.Read_Byte(reader);
				m_data = MessageSerializer.ReadList_ActivityMapRankData(reader);

				var endPos = reader.BaseStream.Position;
				return (int)(endPos - startPos);
			}
		}

		/// <summary>
		/// Incoming message with a type byte, an unsigned 16-bit ranking and an unsigned 32-bit
		/// damage value.
		/// </summary>
		public class GS2U_MyRankingAndDamage : BaseMessage
		{
			public const MessageType ID = (MessageType)(36976);

			public byte m_type;
			/// <summary>
			/// Range 0 to 65535.
			/// </summary>
			public ushort m_ranking;
			public uint m_damage;

			public GS2U_MyRankingAndDamage()
			{
			}

			public static BaseMessage Create(BinaryReader s)
			{
				GS2U_MyRankingAndDamage v = new GS2U_MyRankingAndDamage();
				v.Deserialize(s);
				return (v);
			}

			public override MessageType GetId()
			{
				return MessageType.MSG_GS2U_MyRankingAndDamage;
			}

			public override int Deserialize(System.IO.BinaryReader reader)
			{
				var startPos = reader.BaseStream.Position;

				m_type = MessageSerializer.Read_Byte(reader);
				// Ranking is read before damage. A 16-bit value is followed by a 32-bit one, each
				// through its own sized helper.
				m_ranking = MessageSerializer.Read_UInt16(reader);
				m_damage = MessageSerializer.Read_UInt32(reader);

				var endPos = reader.BaseStream.Position;
				return (int)(endPos - startPos);
			}
		}

		/// <summary>
		/// Incoming message with a type byte and an unsigned 16-bit kill count.
		/// </summary>
		public class GS2U_MyKillNumber : BaseMessage
		{
			public const MessageType ID = (MessageType)(62615);

			public byte m_type;
			public ushort m_killNumber;

			public GS2U_MyKillNumber()
			{
			}

			public static BaseMessage Create(BinaryReader s)
			{
				GS2U_MyKillNumber v = new GS2U_MyKillNumber();
				v.Deserialize(s);
				return (v);
			}

			public override MessageType GetId()
			{
				return MessageType.MSG_GS2U_MyKillNumber;
			}

			public override int Deserialize(System.IO.BinaryReader reader)
			{
				var startPos = reader.BaseStream.Position;

				m_type = MessageSerializer.Read_Byte(reader);
				// Read as UInt16, so the count ranges from 0 to 65535.
				m_killNumber = MessageSerializer.Read_UInt16(reader);

				var endPos = reader.BaseStream.Position;
				return (int)(endPos - startPos);
			}
		}

		/// <summary>
		/// Outgoing on/off setting.
		/// </summary>
		public class U2GS_AllTeamInvitationSetting : BaseMessage
		{
			public const MessageType ID = (MessageType)(835);

			/// <summary>
			/// The setting is a full byte rather than a bool, so any value from 0 to 255 is written
			/// unchanged.
			/// </summary>
			public byte m_onOrOff;

			public U2GS_AllTeamInvitationSetting()
			{
			}

			public override MessageType GetId()
			{
				return MessageType.MSG_U2GS_AllTeamInvitationSetting;
			}

			public override int Serialize(System.IO.BinaryWriter writer)
			{
				var startPos = writer.BaseStream.Position;

				MessageSerializer.Write_Byte(writer, m_onOrOff);

				var endPos = writer.BaseStream.Position;
				return (int)(endPos - startPos);
			}
		}

		/// <summary>
		/// Index/value pair. It is used by both GS2U_VariantInfo and Any_UpdateVariant.
		/// </summary>
		public class VariantInfo : SerializeAble
		{
			public ushort m_index;
			public uint m_value;

			public VariantInfo()
			{
			}

			public override int Serialize(System.IO.BinaryWriter writer)
			{
				var startPos = writer.BaseStream.Position;

				// The 16-bit index precedes the 32-bit value, and Deserialize reads them in that
				// order.
				MessageSerializer.Write_UInt16(writer, m_index);
				MessageSerializer.Write_UInt32(writer, m_value);

				var endPos = writer.BaseStream.Position;
				return (int)(endPos - startPos);
			}

			public override int Deserialize(System.IO.BinaryReader reader)
			{
				var startPos = reader.BaseStream.Position;

				m_index = MessageSerializer.Read_UInt16(reader);
				m_value = MessageSerializer.Read_UInt32(reader);

				var endPos = reader.BaseStream.Position;
				return (int)(endPos - startPos);
			}
		}

		/// <summary>
		/// Pairs an unsigned 32-bit bit index with a boolean. It is carried in lists by
		/// Any_UpdateBitVariant.
		/// </summary>
		public class SwitchVariantInfo : SerializeAble
		{
			public uint m_bitIndex;
			public bool m_bitValue;

			public SwitchVariantInfo()
			{
			}

			public override int Serialize(System.IO.BinaryWriter writer)
			{
				var startPos = writer.BaseStream.Position;

				MessageSerializer.Write_UInt32(writer, m_bitIndex);
				MessageSerializer.Write_Boolean(writer, m_bitValue);

				var endPos = writer.BaseStream.Position;
				return (int)(endPos - startPos);
			}

			public override int Deserialize(System.IO.BinaryReader reader)
			{
				var startPos = reader.BaseStream.Position;

				m_bitIndex = MessageSerializer.Read_UInt32(reader);
				m_bitValue = MessageSerializer.Read_Boolean(reader);

				var endPos = reader.BaseStream.Position;
				return (int)(endPos - startPos);
			}
		}

		/// <summary>
		/// Incoming message whose only content is a list of VariantInfo.
		/// </summary>
		public class GS2U_VariantInfo : BaseMessage
		{
			public const MessageType ID = (MessageType)(33971);

			public List<VariantInfo> m_variantList;

			public GS2U_VariantInfo()
			{
			}

			public static BaseMessage Create(BinaryReader s)
			{
				GS2U_VariantInfo v = new GS2U_VariantInfo();
				v.Deserialize(s);
				return (v);
			}

			public override MessageType GetId()
			{
				return MessageType.MSG_GS2U_VariantInfo;
			}

			public override int Deserialize(System.IO.BinaryReader reader)
			{
				var startPos = reader.BaseStream.Position;

				// The whole payload is this list.
				m_variantList = MessageSerializer.ReadList_VariantInfo(reader);

				var endPos = reader.BaseStream.Position;
				return (int)(endPos - startPos);
			}
		}

		/// <summary>
		/// Message handled in both directions. Serialize and Deserialize use the matching list
		/// helpers for VariantInfo, so a message written by one instance can be read back into
		/// another.
		/// </summary>
		public class Any_UpdateVariant : BaseMessage
		{
			public const MessageType ID = (MessageType)(58193);

			public List<VariantInfo> m_updateVariantList;

			public Any_UpdateVariant()
			{
			}

			public static BaseMessage Create(BinaryReader s)
			{
				Any_UpdateVariant v = new Any_UpdateVariant();
				v.Deserialize(s);
				return (v);
			}

			public override MessageType GetId()
			{
				return MessageType.MSG_Any_UpdateVariant;
			}

			public override int Serialize(System.IO.BinaryWriter writer)
			{
				var startPos = writer.BaseStream.Position;

				// Passes the list as it stands, so it must be assigned before Serialize. The field
				// is never initialised here.
				MessageSerializer.WriteList_VariantInfo(writer, m_updateVariantList);

				var endPos = writer.BaseStream.Position;
				return (int)(endPos - startPos);
			}

			public override int Deserialize(System.IO.BinaryReader reader)
			{
				var startPos = reader.BaseStream.Position;

				m_updateVariantList = MessageSerializer.ReadList_VariantInfo(reader);

				var endPos = reader.BaseStream.Position;
				return (int)(endPos - startPos);
			}
		}

		/// <summary>
		/// Both-direction message with the same shape as Any_UpdateVariant, but its elements are
		/// SwitchVariantInfo.
		/// </summary>
		public class Any_UpdateBitVariant : BaseMessage
		{
			public const MessageType ID = (MessageType)(61248);

			public List<SwitchVariantInfo> m_updateVariantList;

			public Any_UpdateBitVariant()
			{
			}

			public static BaseMessage Create(BinaryReader s)
			{
				Any_UpdateBitVariant v = new Any_UpdateBitVariant();
				v.Deserialize(s);
				return (v);
			}

			public override MessageType GetId()
			{
				return MessageType.MSG_Any_UpdateBitVariant;
			}

			public override int Serialize(System.IO.BinaryWriter writer)
			{
				var startPos = writer.BaseStream.Position;

				// Like Any_UpdateVariant.Serialize, this relies on the caller having assigned
				// m_updateVariantList.
				MessageSerializer.WriteList_SwitchVariantInfo(writer, m_updateVariantList);

				var endPos = writer.BaseStream.Position;
				return (int)(endPos - startPos);
			}

			public override int Deserialize(System.IO.BinaryReader reader)
			{
				var startPos = reader.BaseStream.Position;

				m_updateVariantList = MessageSerializer.ReadList_SwitchVariantInfo(reader);

				var endPos = reader.BaseStream.Position;
				return (int)(endPos - startPos);
			}
		}

		/// <summary>
		/// Record with two unsigned 16-bit fields, an item id and a count. It is nested in
		/// SignInInfo.m_itemList.
		/// </summary>
		public class SignItem : SerializeAble
		{
			public ushort m_itemID;
			public ushort m_itemNumber;

			public SignItem()
			{
			}

			public override int Serialize(System.IO.BinaryWriter writer)
			{
				var startPos = writer.BaseStream.Position;

				MessageSerializer.Write_UInt16(writer, m_itemID);
				MessageSerializer.Write_UInt16(writer, m_itemNumber);

				var endPos = writer.BaseStream.Position;
				return (int)(endPos - startPos);
			}

			public override int Deserialize(System.IO.BinaryReader reader)
			{
				var startPos = reader.BaseStream.Position;

				m_itemID = MessageSerializer.Read_UInt16(reader);
				m_itemNumber = MessageSerializer.Read_UInt16(reader);

				var endPos = reader.BaseStream.Position;
				return (int)(endPos - startPos);
			}
		}

		/// <summary>
		/// Record in which a variable-length list sits between two single-byte fields.
		/// </summary>
		public class SignInInfo : SerializeAble
		{
			public byte m_signType;
			public List<SignItem> m_itemList;
			public byte m_signState;

			public SignInInfo()
			{
			}

			public override int Serialize(System.IO.BinaryWriter writer)
			{
				var startPos = writer.BaseStream.Position;

				MessageSerializer.Write_Byte(writer, m_signType);
				// Because the list is in the middle, m_signState lands at an offset that depends
				// on how many items were written.
				MessageSerializer.WriteList_SignItem(writer, m_itemList);
				MessageSerializer.Write_Byte(writer, m_signState);

				var endPos = writer.BaseStream.Position;
				return (int)(endPos - startPos);
			}

			public override int Deserialize(System.IO.BinaryReader reader)
			{
				var startPos = reader.BaseStream.Position;

				m_signType = MessageSerializer.Read_Byte(reader);
				// The state byte can only be read correctly if ReadList_SignItem consumes exactly
				// the list's bytes.
				m_itemList = MessageSerializer.ReadList_SignItem(reader);
				m_signState = MessageSerializer.Read_Byte(reader);

				var endPos = reader.BaseStream.Position;
				return (int)(endPos - startPos);
			}
		}

		/// <summary>
		/// Incoming message with a list of SignInInfo followed by an unsigned 64-bit time value.
		/// </summary>
		public class GS2U_SignIn : BaseMessage
		{
			public const MessageType ID = (MessageType)(13078);

			public List<SignInInfo> m_info_list;
			public ulong m_time;

			public GS2U_SignIn()
			{
			}

			public static BaseMessage Create(BinaryReader s)
			{
				GS2U_SignIn v = new GS2U_SignIn();
				v.Deserialize(s);
				return (v);
			}

			public override MessageType GetId()
			{
				return MessageType.MSG_GS2U_SignIn;
			}

			public override int Deserialize(System.IO.BinaryReader reader)
			{
				var startPos = reader.BaseStream.Position;

				m_info_list = MessageSerializer.ReadList_SignInInfo(reader);
				// The time comes after the list, so its offset shifts with the number and contents
				// of the entries.
				m_time = MessageSerializer.Read_UInt64(reader);

				var endPos = reader.BaseStream.Position;
				return (int)(endPos - startPos);
			}
		}

		/// <summary>
		/// Message with no fields that can be written and read. Both methods touch nothing and
		/// return 0.
		/// </summary>
		public class EveryDaySignIn : BaseMessage
		{
			public const MessageType ID = (MessageType)(17267);

			public EveryDaySignIn()
			{
			}

			public static BaseMessage Create(BinaryReader s)
			{
				EveryDaySignIn v = new EveryDaySignIn();
				v.Deserialize(s);
				return (v);
			}

			public override MessageType GetId()
			{
				return MessageType.MSG_EveryDaySignIn;
			}

			public override int Serialize(System.IO.BinaryWriter writer)
			{
				var startPos = writer.BaseStream.Position;

				var endPos = writer.BaseStream.Position;
				return (int)(endPos - startPos);
			}

			public override int Deserialize(System.IO.BinaryReader reader)
			{
				var startPos = reader.BaseStream.Position;

				var endPos = reader.BaseStream.Position;
				return (int)(endPos - startPos);
			}
		}

		/// <summary>
		/// Both-direction message carrying one byte.
		/// </summary>
		public class SevenDaySignIn : BaseMessage
		{
			public const MessageType ID = (MessageType)(65465);

			public byte m_dayCount;

			public SevenDaySignIn()
			{
			}

			public static BaseMessage Create(BinaryReader s)
			{
				SevenDaySignIn v = new SevenDaySignIn();
				v.Deserialize(s);
				return (v);
			}

			public override MessageType GetId()
			{
				return MessageType.MSG_SevenDaySignIn;
			}

			public override int Serialize(System.IO.BinaryWriter writer)
			{
				var startPos = writer.BaseStream.Position;

				// The same single byte is what Deserialize reads, so the round-trip size is
				// exactly what Write_Byte emits.
				MessageSerializer.Write_Byte(writer, m_dayCount);

				var endPos = writer.BaseStream.Position;
				return (int)(endPos - startPos);
			}

			public override int Deserialize(System.IO.BinaryReader reader)
			{
				var startPos = reader.BaseStream.Position;

				m_dayCount = MessageSerializer.Read_Byte(reader);

				var endPos = reader.BaseStream.Position;
				return (int)(endPos - startPos);
			}
		}

		/// <summary>
		/// Outgoing message with four strings and a number. Its wire order differs from the field
		/// declarations.
		/// </summary>
		public class U2GS_BindPhone : BaseMessage
		{
			public const MessageType ID = (MessageType)(10295);

			/// <summary>
			/// Held as an unsigned 64-bit integer, so the number is sent as a numeric value and not
			/// as text.
			/// </summary>
			public ulong m_phoneNum;
			public string m_selrifenCilentID = String.Empty;
			public string m_accessToken = String.Empty;
			public string m_verifyid = String.Empty;
			public string m_content = String.Empty;

			public U2GS_BindPhone()
			{
			}

			public override MessageType GetId()
			{
				return MessageType.MSG_U2GS_BindPhone;
			}

			public override int Serialize(System.IO.BinaryWriter writer)
			{
				var startPos = writer.BaseStream.Position;

				// Wire order: m_selrifenCilentID, m_accessToken, m_phoneNum, m_verifyid, then
				// m_content. The number sits between the second and third strings, even though it
				// is declared first.
				MessageSerializer.Write_String(writer, m_selrifenCilentID);
				MessageSerializer.Write_String(writer, m_accessToken);
				MessageSerializer.Write_UInt64(writer, m_phoneNum);
				MessageSerializer.Write_String(writer, m_verifyid);
				MessageSerializer.Write_String(writer, m_content);

				var endPos = writer.BaseStream.Position;
				return (int)(endPos - startPos);
			}
		}

		/// <summary>
		/// Incoming message carrying a single boolean.
		/// </summary>
		public class GS2U_BindPhoneResult : BaseMessage
		{
			public const MessageType ID = (MessageType)(7478);

			public bool m_isSuccess;

			public GS2U_BindPhoneResult()
			{
			}

			public static BaseMessage Create(BinaryReader s)
			{
				GS2U_BindPhoneResult v = new GS2U_BindPhoneResult();
				v.Deserialize(s);
				return (v);
			}

			public override MessageType GetId()
			{
				return MessageType.MSG_GS2U_BindPhoneResult;
			}

			public override int Deserialize(System.IO.BinaryReader reader)
			{
				var startPos = reader.BaseStream.Position;

				m_isSuccess = MessageSerializer.Read_Boolean(reader);

				var endPos = reader.BaseStream.Position;
				return (int)(endPos - startPos);
			}
		}

		/// <summary>
		/// Field-less message that can be written and read. Like EveryDaySignIn, both methods
		/// return 0.
		/// </summary>
		public class BindPhoneAwardGet : BaseMessage
		{
			public const MessageType ID = (MessageType)(44962);

			public BindPhoneAwardGet()
			{
			}

			public static BaseMessage Create(BinaryReader s)
			{
				BindPhoneAwardGet v = new BindPhoneAwardGet();
				v.Deserialize(s);
				return (v);
			}

			public override MessageType GetId()
			{
				return MessageType.MSG_BindPhoneAwardGet;
			}

			public override int Serialize(System.IO.BinaryWriter writer)
			{
				var startPos = writer.BaseStream.Position;

				var endPos = writer.BaseStream.Position;
				return (int)(endPos - startPos);
			}

			public override int Deserialize(System.IO.BinaryReader reader)
			{
				var startPos = reader.BaseStream.Position;

				var endPos = reader.BaseStream.Position;
				return (int)(endPos - startPos);
			}
		}

		/// <summary>
		/// Record of three unsigned 32-bit values: id, level and remaining cooldown.
		/// </summary>
		public class SkillInfo : SerializeAble
		{
			public uint m_id;
			public uint m_level;
			/// <summary>
			/// Unsigned, so it cannot carry a negative remaining time.
			/// </summary>
			public uint m_remainCD;

			public SkillInfo()
			{
			}

			public override int Serialize(System.IO.BinaryWriter writer)
			{
				var startPos = writer.BaseStream.Position;

				// Serialize and Deserialize agree on the order id, level, remaining cooldown.
				MessageSerializer.Write_UInt32(writer, m_id);
				MessageSerializer.Write_UInt32(writer, m_level);
				MessageSerializer.Write_UInt32(writer, m_remainCD);

				var endPos = writer.BaseStream.Position;
				return (int)(endPos - startPos);
			}

			public override int Deserialize(System.IO.BinaryReader reader)
			{
				var startPos = reader.BaseStream.Position;

				m_id = MessageSerializer.Read_UInt32(reader);
				m_level = MessageSerializer.Read_UInt32(reader);
				m_remainCD = MessageSerializer.Read_UInt32(reader);

				var endPos = reader.BaseStream.Position;
				return (int)(endPos - startPos);
			}
		}

		/// <summary>
		/// Incoming message with an unsigned 32-bit code followed by a list of SkillInfo.
		/// </summary>
		public class GS2U_SkillInfoList : BaseMessage
		{
			public const MessageType ID = (MessageType)(15045);

			public uint m_code;
			public List<SkillInfo> m_skillInfoList;

			public GS2U_SkillInfoList()
			{
			}

			public static BaseMessage Create(BinaryReader s)
			{
				GS2U_SkillInfoList v = new GS2U_SkillInfoList();
				v.Deserialize(s);
				return (v);
			}

			public override MessageType GetId()
			{
				return MessageType.MSG_GS2U_SkillInfoList;
			}

			public override int Deserialize(System.IO.BinaryReader reader)
			{
				var startPos = reader.BaseStream.Position;

				// The code is read first. The list starts immediately after its four bytes, as
				// Read_UInt32 consumes them.
				m_code = MessageSerializer.Read_UInt32(reader);
				m_skillInfoList = MessageSerializer.ReadList_SkillInfo(reader);

				var endPos = reader.BaseStream.Position;
				return (int)(endPos - startPos);
			}
		}

    }
}
