/*
 * Each class maps a group of fields to a binary layout and back, reading and writing every field
 * in a fixed order through MessageSerializer helpers. Classes derived from BaseMessage are whole
 * messages: inbound ones have a static Create that builds an empty instance and fills it from a
 * BinaryReader, and outbound ones have a Serialize that a caller runs after setting the fields.
 * Classes derived from SerializeAble are nested records, read and written inside the messages
 * through the ReadList_, WriteList_, Read_ and Write_ helpers named after them. Every Serialize
 * and Deserialize returns the number of bytes it moved, taken from the stream position before and
 * after. The read order must match the peer's write order exactly, because no field carries a tag
 * or length of its own here.
 */
using System;
using System.IO;
using System.Collections.Generic;
using Common;


namespace Network.Messages
{
    /// <summary>
    /// Inbound-only message: it overrides Deserialize but not Serialize, so this class can decode
    /// these bytes but not produce them. Its payload is two lists read back to back.
    /// </summary>
    public class GS2U_BattleNotes : BaseMessage  {
        /// <summary>
        /// Casting a fixed number to MessageType gives a compile-time constant of the enum type,
        /// whether or not an enum member is declared with that value.
        /// </summary>
        public const MessageType ID = (MessageType)26077;
        public List<LadderLS> m_lsInfo;
        public List<LadderMatchInfo> m_selfInfo;

        public GS2U_BattleNotes() {
        }

        /// <summary>
        /// Factory shape shared by every inbound message below: it takes only a reader and returns
        /// the base type, so a caller holding the reader can build the message without naming the
        /// concrete class. The stream is advanced by whatever Deserialize consumes, and the byte
        /// count Deserialize returns is discarded.
        /// </summary>
        public static BaseMessage Create(BinaryReader s) {
            GS2U_BattleNotes msg = new GS2U_BattleNotes();
            msg.Deserialize(s);
            return msg;
        }
    
        /// <summary>
        /// Reports the message kind through a named MessageType member, for callers that hold only
        /// a BaseMessage reference.
        /// </summary>
        public override MessageType GetId() {
            return MessageType.MSG_GS2U_BattleNotes;
        }

        /// <summary>
        /// Returns bytes consumed as the position difference. Reading BaseStream.Position needs a
        /// stream that supports it, or it throws. If the stream is at 40 before and at 73 after
        /// both lists, the result is 33. The long difference is narrowed to int.
        /// </summary>
        public override int Deserialize(BinaryReader reader) {
            long pstart = reader.BaseStream.Position;
            // The second list begins where the first one ends, so these two reads cannot be
            // swapped. The width of the first list depends on its contents, so the offset of the
            // second is known only after the first is read.
            m_lsInfo = MessageSerializer.ReadList_LadderLS(reader);
            m_selfInfo = MessageSerializer.ReadList_LadderMatchInfo(reader);
            return (int)(reader.BaseStream.Position - pstart);
        }
    }

    /// <summary>
    /// Inbound-only message carrying a single byte, so m_second can only hold 0 to 255.
    /// </summary>
    public class GS2U_PrepareSec : BaseMessage  {
        public const MessageType ID = (MessageType)50114;
        public byte m_second;

        public GS2U_PrepareSec() {
        }

        public static BaseMessage Create(BinaryReader s) {
            GS2U_PrepareSec msg = new GS2U_PrepareSec();
            msg.Deserialize(s);
            return msg;
        }
    
        public override MessageType GetId() {
            return MessageType.MSG_GS2U_PrepareSec;
        }

        public override int Deserialize(BinaryReader reader) {
            long pstart = reader.BaseStream.Position;
            // The whole payload is this one byte, so Deserialize returns the width that Read_Byte
            // consumes.
            m_second = MessageSerializer.Read_Byte(reader);
            return (int)(reader.BaseStream.Position - pstart);
        }
    }

    /// <summary>
    /// Same shape as GS2U_PrepareSec, but the field is a uint. Bytes produced for one of these
    /// classes would be misread by the other's Deserialize.
    /// </summary>
    public class GS2U_BattleStartSec : BaseMessage  {
        public const MessageType ID = (MessageType)20351;
        public uint m_second;

        public GS2U_BattleStartSec() {
        }

        public static BaseMessage Create(BinaryReader s) {
            GS2U_BattleStartSec msg = new GS2U_BattleStartSec();
            msg.Deserialize(s);
            return msg;
        }
    
        public override MessageType GetId() {
            return MessageType.MSG_GS2U_BattleStartSec;
        }

        public override int Deserialize(BinaryReader reader) {
            long pstart = reader.BaseStream.Position;
            m_second = MessageSerializer.Read_UInt32(reader);
            return (int)(reader.BaseStream.Position - pstart);
        }
    }

    /// <summary>
    /// Inbound-only message with three fixed-width fields and no lists, so its payload length does
    /// not depend on the values.
    /// </summary>
    public class GS2U_Ladder1v1BattleEnd : BaseMessage  {
        public const MessageType ID = (MessageType)34585;
        public byte m_result;
        public uint m_exploit;
        public uint m_rank;

        public GS2U_Ladder1v1BattleEnd() {
        }

        public static BaseMessage Create(BinaryReader s) {
            GS2U_Ladder1v1BattleEnd msg = new GS2U_Ladder1v1BattleEnd();
            msg.Deserialize(s);
            return msg;
        }
    
        public override MessageType GetId() {
            return MessageType.MSG_GS2U_Ladder1v1BattleEnd;
        }

        public override int Deserialize(BinaryReader reader) {
            long pstart = reader.BaseStream.Position;
            // Read order is result, then exploit, then rank. Reordering these lines would assign
            // the peer's bytes to the wrong fields without any error being raised.
            m_result = MessageSerializer.Read_Byte(reader);
            m_exploit = MessageSerializer.Read_UInt32(reader);
            m_rank = MessageSerializer.Read_UInt32(reader);
            return (int)(reader.BaseStream.Position - pstart);
        }
    }

    /// <summary>
    /// Nested record used in both directions. It appears as list elements in several messages and
    /// as the single m_item of RecycleItem. Every field is fixed-width, so each instance occupies
    /// the same number of bytes.
    /// </summary>
    public class NormalItemInfo : SerializeAble {
        public UInt32 m_itemID;
        public UInt64 m_itemUID;
        public UInt16 m_itemSum;
        public bool m_isBind;
        public bool m_isLocked;
        public UInt32 m_expiredTime;

        public NormalItemInfo() {
        }

        /// <summary>
        /// Writes fields in the same order Deserialize reads them. Round-tripping relies on this:
        /// an instance written here and read back by Deserialize restores every field.
        /// </summary>
        public override int Serialize(BinaryWriter writer) {
            long pstart = writer.BaseStream.Position;
            MessageSerializer.Write_UInt32(writer, m_itemID);
            MessageSerializer.Write_UInt64(writer, m_itemUID);
            MessageSerializer.Write_UInt16(writer, m_itemSum);
            MessageSerializer.Write_Boolean(writer, m_isBind);
            MessageSerializer.Write_Boolean(writer, m_isLocked);
            MessageSerializer.Write_UInt32(writer, m_expiredTime);
            // The position difference covers only this record's bytes, even when it is written in
            // the middle of a larger message.
            return (int)(writer.BaseStream.Position - pstart);
        }

        /// <summary>
        /// Overwrites every field from the stream. Nothing from an earlier state of the instance
        /// survives a call.
        /// </summary>
        public override int Deserialize(BinaryReader reader) {
            long pstart = reader.BaseStream.Position;
            m_itemID = MessageSerializer.Read_UInt32(reader);
            m_itemUID = MessageSerializer.Read_UInt64(reader);
            m_itemSum = MessageSerializer.Read_UInt16(reader);
            m_isBind = MessageSerializer.Read_Boolean(reader);
            m_isLocked = MessageSerializer.Read_Boolean(reader);
            m_expiredTime = MessageSerializer.Read_UInt32(reader);
            return (int)(reader.BaseStream.Position - pstart);
        }
    }

    /// <summary>
    /// Record of two bytes, a UInt16, a bool and a float, read and written in declaration order. It
    /// is the element type of EquipItemInfo.m_equipProps.
    /// </summary>
    public class EquipPropInfo : SerializeAble {
        public byte m_propType;
        public byte m_propKey;
        public UInt16 m_propAffix;
        public bool m_calcType;
        public float m_propValue;

        public EquipPropInfo() {
        }

        public override int Serialize(BinaryWriter writer) {
            long pstart = writer.BaseStream.Position;
            MessageSerializer.Write_Byte(writer, m_propType);
            MessageSerializer.Write_Byte(writer, m_propKey);
            MessageSerializer.Write_UInt16(writer, m_propAffix);
            MessageSerializer.Write_Boolean(writer, m_calcType);
            // The float goes last, so the integer and bool fields before it sit at fixed offsets
            // from the record start.
            MessageSerializer.Write_Single(writer, m_propValue);
            return (int)(writer.BaseStream.Position - pstart);
        }

        /// <summary>
        /// Mirrors Serialize field for field. Changing either method alone breaks the pairing
        /// between them.
        /// </summary>
        public override int Deserialize(BinaryReader reader) {
            long pstart = reader.BaseStream.Position;
            m_propType = MessageSerializer.Read_Byte(reader);
            m_propKey = MessageSerializer.Read_Byte(reader);
            m_propAffix = MessageSerializer.Read_UInt16(reader);
            m_calcType = MessageSerializer.Read_Boolean(reader);
            m_propValue = MessageSerializer.Read_Single(reader);
            return (int)(reader.BaseStream.Position - pstart);
        }
    }

    /// <summary>
    /// Record whose length varies: seven fixed-width fields are followed by a list of
    /// EquipPropInfo, so two instances can occupy different byte counts.
    /// </summary>
    public class EquipItemInfo : SerializeAble {
        public UInt32 m_itemID;
        public UInt64 m_itemUID;
        public UInt16 m_recastNum;
        public byte m_quality;
        public bool m_isBind;
        public bool m_isLocked;
        public UInt32 m_expiredTime;
        /// <summary>
        /// Not initialized, so it stays null until a caller assigns it or Deserialize replaces it.
        /// </summary>
        public List<EquipPropInfo> m_equipProps;

        public EquipItemInfo() {
        }

        public override int Serialize(BinaryWriter writer) {
            long pstart = writer.BaseStream.Position;
            MessageSerializer.Write_UInt32(writer, m_itemID);
            MessageSerializer.Write_UInt64(writer, m_itemUID);
            MessageSerializer.Write_UInt16(writer, m_recastNum);
            MessageSerializer.Write_Byte(writer, m_quality);
            MessageSerializer.Write_Boolean(writer, m_isBind);
            MessageSerializer.Write_Boolean(writer, m_isLocked);
            MessageSerializer.Write_UInt32(writer, m_expiredTime);
            // The list is written after all fixed-width fields, so those fields sit at the same
            // offsets in every instance and only the tail grows with the number of props.
            MessageSerializer.WriteList_EquipPropInfo(writer, m_equipProps);
            return (int)(writer.BaseStream.Position - pstart);
        }

        /// <summary>
        /// The returned count includes the nested list. With three props in the list, the result is
        /// the fixed part plus whatever the list helper consumed for them.
        /// </summary>
        public override int Deserialize(BinaryReader reader) {
            long pstart = reader.BaseStream.Position;
            m_itemID = MessageSerializer.Read_UInt32(reader);
            m_itemUID = MessageSerializer.Read_UInt64(reader);
            m_recastNum = MessageSerializer.Read_UInt16(reader);
            m_quality = MessageSerializer.Read_Byte(reader);
            m_isBind = MessageSerializer.Read_Boolean(reader);
            m_isLocked = MessageSerializer.Read_Boolean(reader);
            m_expiredTime = MessageSerializer.Read_UInt32(reader);
            // Each element of the nested list is an EquipPropInfo, filled through that class's own
            // layout.
            m_equipProps = MessageSerializer.ReadList_EquipPropInfo(reader);
            return (int)(reader.BaseStream.Position - pstart);
        }
    }

    /// <summary>
    /// Wire order differs from declaration order: m_time travels before m_impression, so the string
    /// is the last field of the record.
    /// </summary>
    public class ImpressionInfo : SerializeAble {
        public UInt16 m_uid;
        public UInt64 m_friendID;
        /// <summary>
        /// Starting as String.Empty means a freshly constructed instance holds a non-null string
        /// before any Deserialize call.
        /// </summary>
        public string m_impression = String.Empty;
        public UInt32 m_time;

        public ImpressionInfo() {
        }

        public override int Serialize(BinaryWriter writer) {
            long pstart = writer.BaseStream.Position;
            MessageSerializer.Write_UInt16(writer, m_uid);
            MessageSerializer.Write_UInt64(writer, m_friendID);
            // m_time is written ahead of m_impression, and Deserialize reads them in the same
            // swapped order. Keep both methods in step if the order changes.
            MessageSerializer.Write_UInt32(writer, m_time);
            MessageSerializer.Write_String(writer, m_impression);
            return (int)(writer.BaseStream.Position - pstart);
        }

        public override int Deserialize(BinaryReader reader) {
            long pstart = reader.BaseStream.Position;
            m_uid = MessageSerializer.Read_UInt16(reader);
            m_friendID = MessageSerializer.Read_UInt64(reader);
            m_time = MessageSerializer.Read_UInt32(reader);
            // The string is read last, so every fixed-width field before it is at a known offset
            // from the start of the record.
            m_impression = MessageSerializer.Read_String(reader);
            return (int)(reader.BaseStream.Position - pstart);
        }
    }

    /// <summary>
    /// Record of a uint, four strings, a string list and a list of ImpressionInfo, written and read
    /// in that order. All of the variable-length parts follow the single fixed-width field.
    /// </summary>
    public class PlayerPersonalityInfo : SerializeAble {
        public uint m_praiseNum;
        public string m_birthday = String.Empty;
        public string m_location = String.Empty;
        public string m_starSign = String.Empty;
        public string m_sign = String.Empty;
        /// <summary>
        /// Unlike the string fields above, both lists lack an initializer, so they are null on a
        /// new instance until a caller assigns them or Deserialize fills them.
        /// </summary>
        public List<string> m_tags;
        public List<ImpressionInfo> m_impressions;

        public PlayerPersonalityInfo() {
        }

        public override int Serialize(BinaryWriter writer) {
            long pstart = writer.BaseStream.Position;
            MessageSerializer.Write_UInt32(writer, m_praiseNum);
            MessageSerializer.Write_String(writer, m_birthday);
            MessageSerializer.Write_String(writer, m_location);
            MessageSerializer.Write_String(writer, m_starSign);
            MessageSerializer.Write_String(writer, m_sign);
            // Tags go before impressions on the wire, so the impressions start only after every
            // tag has been written.
            MessageSerializer.WriteList_String(writer, m_tags);
            MessageSerializer.WriteList_ImpressionInfo(writer, m_impressions);
            return (int)(writer.BaseStream.Position - pstart);
        }

        public override int Deserialize(BinaryReader reader) {
            long pstart = reader.BaseStream.Position;
            m_praiseNum = MessageSerializer.Read_UInt32(reader);
            m_birthday = MessageSerializer.Read_String(reader);
            m_location = MessageSerializer.Read_String(reader);
            m_starSign = MessageSerializer.Read_String(reader);
            m_sign = MessageSerializer.Read_String(reader);
            m_tags = MessageSerializer.ReadList_String(reader);
            // Each impression is read through ImpressionInfo's own layout, including its swapped
            // time and string order.
            m_impressions = MessageSerializer.ReadList_ImpressionInfo(reader);
            return (int)(reader.BaseStream.Position - pstart);
        }
    }

    /// <summary>
    /// Inbound-only message: a byte, two uints, then a list of NormalItemInfo records.
    /// </summary>
    public class GS2U_AddNormalItemToBag : BaseMessage  {
        public const MessageType ID = (MessageType)26330;
        public byte m_type;
        public UInt32 m_code;
        public UInt32 m_addNum;
        public List<NormalItemInfo> m_items;

        public GS2U_AddNormalItemToBag() {
        }

        public static BaseMessage Create(BinaryReader s) {
            GS2U_AddNormalItemToBag msg = new GS2U_AddNormalItemToBag();
            msg.Deserialize(s);
            return msg;
        }
    
        public override MessageType GetId() {
            return MessageType.MSG_GS2U_AddNormalItemToBag;
        }

        public override int Deserialize(BinaryReader reader) {
            long pstart = reader.BaseStream.Position;
            m_type = MessageSerializer.Read_Byte(reader);
            m_code = MessageSerializer.Read_UInt32(reader);
            m_addNum = MessageSerializer.Read_UInt32(reader);
            // The list comes last, so the three scalar fields before it are read from fixed
            // positions at the start of the payload.
            m_items = MessageSerializer.ReadList_NormalItemInfo(reader);
            return (int)(reader.BaseStream.Position - pstart);
        }
    }

    /// <summary>
    /// Inbound-only message: like GS2U_AddNormalItemToBag but without m_addNum, and with a list of
    /// EquipItemInfo, whose elements can each differ in length.
    /// </summary>
    public class GS2U_AddEquipItemToBag : BaseMessage  {
        public const MessageType ID = (MessageType)22995;
        public byte m_type;
        public UInt32 m_code;
        public List<EquipItemInfo> m_items;

        public GS2U_AddEquipItemToBag() {
        }

        public static BaseMessage Create(BinaryReader s) {
            GS2U_AddEquipItemToBag msg = new GS2U_AddEquipItemToBag();
            msg.Deserialize(s);
            return msg;
        }
    
        public override MessageType GetId() {
            return MessageType.MSG_GS2U_AddEquipItemToBag;
        }

        public override int Deserialize(BinaryReader reader) {
            long pstart = reader.BaseStream.Position;
            m_type = MessageSerializer.Read_Byte(reader);
            m_code = MessageSerializer.Read_UInt32(reader);
            // Every element carries its own nested prop list, so the bytes this call consumes
            // depend on how many props each item has.
            m_items = MessageSerializer.ReadList_EquipItemInfo(reader);
            return (int)(reader.BaseStream.Position - pstart);
        }
    }

    /// <summary>
    /// Message usable in both directions: it has Create and Deserialize for reading and Serialize
    /// for writing, with the same three fields in the same order.
    /// </summary>
    public class MoveGoods : BaseMessage  {
        public const MessageType ID = (MessageType)645;
        public UInt64 m_itemUID;
        public byte m_source;
        public byte m_target;

        public MoveGoods() {
        }

        public static BaseMessage Create(BinaryReader s) {
            MoveGoods msg = new MoveGoods();
            msg.Deserialize(s);
            return msg;
        }
    
        public override MessageType GetId() {
            return MessageType.MSG_MoveGoods;
        }

        /// <summary>
        /// Order is UInt64 id, then source byte, then target byte. Deserialize below reads them
        /// back in that order.
        /// </summary>
        public override int Serialize(BinaryWriter writer) {
            long pstart = writer.BaseStream.Position;
            MessageSerializer.Write_UInt64(writer, m_itemUID);
            MessageSerializer.Write_Byte(writer, m_source);
            MessageSerializer.Write_Byte(writer, m_target);
            return (int)(writer.BaseStream.Position - pstart);
        }

        /// <summary>
        /// Restores exactly what Serialize wrote, so a round trip through both methods yields
        /// identical field values.
        /// </summary>
        public override int Deserialize(BinaryReader reader) {
            long pstart = reader.BaseStream.Position;
            m_itemUID = MessageSerializer.Read_UInt64(reader);
            m_source = MessageSerializer.Read_Byte(reader);
            m_target = MessageSerializer.Read_Byte(reader);
            return (int)(reader.BaseStream.Position - pstart);
        }
    }

    /// <summary>
    /// Outbound-only message: no Create and no Deserialize, so bytes of this kind cannot be decoded
    /// into this class. Its payload is one byte.
    /// </summary>
    public class U2GS_SortItem : BaseMessage  {
        public const MessageType ID = (MessageType)52715;
        public byte m_type;

        public U2GS_SortItem() {
        }

        public override MessageType GetId() {
            return MessageType.MSG_U2GS_SortItem;
        }

        /// <summary>
        /// The returned count is whatever Write_Byte emitted for m_type, since nothing else is
        /// written.
        /// </summary>
        public override int Serialize(BinaryWriter writer) {
            long pstart = writer.BaseStream.Position;
            MessageSerializer.Write_Byte(writer, m_type);
            return (int)(writer.BaseStream.Position - pstart);
        }
    }

    /// <summary>
    /// Inbound-only message: a byte followed by a list of NormalItemInfo.
    /// </summary>
    public class GS2U_UpdateNormalItem : BaseMessage  {
        public const MessageType ID = (MessageType)11295;
        public byte m_type;
        public List<NormalItemInfo> m_items;

        public GS2U_UpdateNormalItem() {
        }

        public static BaseMessage Create(BinaryReader s) {
            GS2U_UpdateNormalItem msg = new GS2U_UpdateNormalItem();
            msg.Deserialize(s);
            return msg;
        }
    
        public override MessageType GetId() {
            return MessageType.MSG_GS2U_UpdateNormalItem;
        }

        /// <summary>
        /// m_type is read before the list, so it sits at the start of the payload regardless of how
        /// many items follow.
        /// </summary>
        public override int Deserialize(BinaryReader reader) {
            long pstart = reader.BaseStream.Position;
            m_type = MessageSerializer.Read_Byte(reader);
            m_items = MessageSerializer.ReadList_NormalItemInfo(reader);
            return (int)(reader.BaseStream.Position - pstart);
        }
    }

    /// <summary>
    /// Inbound-only message: two leading bytes, then a list of EquipItemInfo.
    /// </summary>
    public class GS2U_UpdateEquipItem : BaseMessage  {
        public const MessageType ID = (MessageType)24074;
        public byte m_type;
        public byte m_operate;
        public List<EquipItemInfo> m_items;

        public GS2U_UpdateEquipItem() {
        }

        public static BaseMessage Create(BinaryReader s) {
            GS2U_UpdateEquipItem msg = new GS2U_UpdateEquipItem();
            msg.Deserialize(s);
            return msg;
        }
    
        public override MessageType GetId() {
            return MessageType.MSG_GS2U_UpdateEquipItem;
        }

        public override int Deserialize(BinaryReader reader) {
            long pstart = reader.BaseStream.Position;
            m_type = MessageSerializer.Read_Byte(reader);
            // m_operate follows m_type directly. Both are single bytes read before the
            // variable-length list.
            m_operate = MessageSerializer.Read_Byte(reader);
            m_items = MessageSerializer.ReadList_EquipItemInfo(reader);
            return (int)(reader.BaseStream.Position - pstart);
        }
    }

    /// <summary>
    /// Inbound-only message: a byte, then a list of UInt64 values held in m_goodsUIDs.
    /// </summary>
    public class GS2U_DeleteGoods : BaseMessage  {
        public const MessageType ID = (MessageType)3911;
        public byte m_type;
        public List<UInt64> m_goodsUIDs;

        public GS2U_DeleteGoods() {
        }

        public static BaseMessage Create(BinaryReader s) {
            GS2U_DeleteGoods msg = new GS2U_DeleteGoods();
            msg.Deserialize(s);
            return msg;
        }
    
        public override MessageType GetId() {
            return MessageType.MSG_GS2U_DeleteGoods;
        }

        public override int Deserialize(BinaryReader reader) {
            long pstart = reader.BaseStream.Position;
            m_type = MessageSerializer.Read_Byte(reader);
            // The elements are plain UInt64 values rather than records, so each entry has the same
            // fixed width.
            m_goodsUIDs = MessageSerializer.ReadList_UInt64(reader);
            return (int)(reader.BaseStream.Position - pstart);
        }
    }

    /// <summary>
    /// Inbound-only message with the same two-part layout as GS2U_UpdateNormalItem: a byte, then a
    /// NormalItemInfo list.
    /// </summary>
    public class GS2U_InitItem : BaseMessage  {
        public const MessageType ID = (MessageType)33727;
        public byte m_type;
        public List<NormalItemInfo> m_items;

        public GS2U_InitItem() {
        }

        public static BaseMessage Create(BinaryReader s) {
            GS2U_InitItem msg = new GS2U_InitItem();
            msg.Deserialize(s);
            return msg;
        }
    
        public override MessageType GetId() {
            return MessageType.MSG_GS2U_InitItem;
        }

        public override int Deserialize(BinaryReader reader) {
            long pstart = reader.BaseStream.Position;
            m_type = MessageSerializer.Read_Byte(reader);
            m_items = MessageSerializer.ReadList_NormalItemInfo(reader);
            return (int)(reader.BaseStream.Position - pstart);
        }
    }

    /// <summary>
    /// Same layout shape as GS2U_InitItem, but the list holds EquipItemInfo. Bytes meant for one
    /// class would be misread by the other because the element layouts differ.
    /// </summary>
    public class GS2U_InitEquip : BaseMessage  {
        public const MessageType ID = (MessageType)56720;
        public byte m_type;
        public List<EquipItemInfo> m_items;

        public GS2U_InitEquip() {
        }

        public static BaseMessage Create(BinaryReader s) {
            GS2U_InitEquip msg = new GS2U_InitEquip();
            msg.Deserialize(s);
            return msg;
        }
    
        public override MessageType GetId() {
            return MessageType.MSG_GS2U_InitEquip;
        }

        public override int Deserialize(BinaryReader reader) {
            long pstart = reader.BaseStream.Position;
            m_type = MessageSerializer.Read_Byte(reader);
            m_items = MessageSerializer.ReadList_EquipItemInfo(reader);
            return (int)(reader.BaseStream.Position - pstart);
        }
    }

    /// <summary>
    /// Nested record pairing a slot byte with one whole NormalItemInfo embedded inline after it.
    /// </summary>
    public class RecycleItem : SerializeAble {
        public byte m_slot;
        public NormalItemInfo m_item;

        public RecycleItem() {
        }

        public override int Serialize(BinaryWriter writer) {
            long pstart = writer.BaseStream.Position;
            MessageSerializer.Write_Byte(writer, m_slot);
            // The embedded record is written through the helper for NormalItemInfo, so its bytes
            // follow the slot byte with no separator.
            MessageSerializer.Write_NormalItemInfo(writer, m_item);
            return (int)(writer.BaseStream.Position - pstart);
        }

        /// <summary>
        /// Reads the slot byte, then rebuilds the embedded item from the bytes that follow. The
        /// returned count covers both parts.
        /// </summary>
        public override int Deserialize(BinaryReader reader) {
            long pstart = reader.BaseStream.Position;
            m_slot = MessageSerializer.Read_Byte(reader);
            m_item = MessageSerializer.Read_NormalItemInfo(reader);
            return (int)(reader.BaseStream.Position - pstart);
        }
    }

    /// <summary>
    /// Same shape as RecycleItem but embeds an EquipItemInfo, so its length varies with that item's
    /// prop list.
    /// </summary>
    public class RecycleEquip : SerializeAble {
        public byte m_slot;
        public EquipItemInfo m_equip;

        public RecycleEquip() {
        }

        public override int Serialize(BinaryWriter writer) {
            long pstart = writer.BaseStream.Position;
            MessageSerializer.Write_Byte(writer, m_slot);
            // The embedded equipment record carries its own trailing list, so the total length of
            // this record depends on it.
            MessageSerializer.Write_EquipItemInfo(writer, m_equip);
            return (int)(writer.BaseStream.Position - pstart);
        }

        public override int Deserialize(BinaryReader reader) {
            long pstart = reader.BaseStream.Position;
            m_slot = MessageSerializer.Read_Byte(reader);
            m_equip = MessageSerializer.Read_EquipItemInfo(reader);
            return (int)(reader.BaseStream.Position - pstart);
        }
    }

    /// <summary>
    /// Inbound-only message made of two lists: RecycleItem records first, then RecycleEquip
    /// records.
    /// </summary>
    public class GS2U_InitRecycle : BaseMessage  {
        public const MessageType ID = (MessageType)20967;
        public List<RecycleItem> m_items;
        public List<RecycleEquip> m_equips;

        public GS2U_InitRecycle() {
        }

        public static BaseMessage Create(BinaryReader s) {
            GS2U_InitRecycle msg = new GS2U_InitRecycle();
            msg.Deserialize(s);
            return msg;
        }
    
        public override MessageType GetId() {
            return MessageType.MSG_GS2U_InitRecycle;
        }

        public override int Deserialize(BinaryReader reader) {
            long pstart = reader.BaseStream.Position;
            // The equipment list starts only after the whole item list, so the two reads must stay
            // in this order.
            m_items = MessageSerializer.ReadList_RecycleItem(reader);
            m_equips = MessageSerializer.ReadList_RecycleEquip(reader);
            return (int)(reader.BaseStream.Position - pstart);
        }
    }

    /// <summary>
    /// Two-byte record holding m_max and m_used, so each value ranges from 0 to 255. Nothing here
    /// ties m_used to m_max.
    /// </summary>
    public class BagSlot : SerializeAble {
        public byte m_max;
        public byte m_used;

        public BagSlot() {
        }

        public override int Serialize(BinaryWriter writer) {
            long pstart = writer.BaseStream.Position;
            MessageSerializer.Write_Byte(writer, m_max);
            MessageSerializer.Write_Byte(writer, m_used);
            return (int)(writer.BaseStream.Position - pstart);
        }

        public override int Deserialize(BinaryReader reader) {
            long pstart = reader.BaseStream.Position;
            m_max = MessageSerializer.Read_Byte(reader);
            m_used = MessageSerializer.Read_Byte(reader);
            return (int)(reader.BaseStream.Position - pstart);
        }
    }

    /// <summary>
    /// Inbound-only message whose entire payload is one list of BagSlot records.
    /// </summary>
    public class GS2U_InitSlot : BaseMessage  {
        public const MessageType ID = (MessageType)21902;
        public List<BagSlot> m_slots;

        public GS2U_InitSlot() {
        }

        public static BaseMessage Create(BinaryReader s) {
            GS2U_InitSlot msg = new GS2U_InitSlot();
            msg.Deserialize(s);
            return msg;
        }
    
        public override MessageType GetId() {
            return MessageType.MSG_GS2U_InitSlot;
        }

        public override int Deserialize(BinaryReader reader) {
            long pstart = reader.BaseStream.Position;
            // Each BagSlot occupies the same number of bytes, so the list length decides the
            // payload size.
            m_slots = MessageSerializer.ReadList_BagSlot(reader);
            return (int)(reader.BaseStream.Position - pstart);
        }
    }

    /// <summary>
    /// Outbound-only message: a UInt64 id followed by a UInt16 count, so m_useNum can only hold 0
    /// to 65535.
    /// </summary>
    public class U2GS_UseItem : BaseMessage  {
        public const MessageType ID = (MessageType)48980;
        public UInt64 m_itemUID;
        public UInt16 m_useNum;

        public U2GS_UseItem() {
        }

        public override MessageType GetId() {
            return MessageType.MSG_U2GS_UseItem;
        }

        /// <summary>
        /// Writes the id before the count. The receiving side must read the 64-bit field first.
        /// </summary>
        public override int Serialize(BinaryWriter writer) {
            long pstart = writer.BaseStream.Position;
            MessageSerializer.Write_UInt64(writer, m_itemUID);
            MessageSerializer.Write_UInt16(writer, m_useNum);
            return (int)(writer.BaseStream.Position - pstart);
        }
    }

    /// <summary>
    /// Message usable in both directions, with two bytes written and read in the same order.
    /// </summary>
    public class OpenNewBagSlot : BaseMessage  {
        public const MessageType ID = (MessageType)22696;
        public byte m_bagType;
        public byte m_openNum;

        public OpenNewBagSlot() {
        }

        public static BaseMessage Create(BinaryReader s) {
            OpenNewBagSlot msg = new OpenNewBagSlot();
            msg.Deserialize(s);
            return msg;
        }
    
        public override MessageType GetId() {
            return MessageType.MSG_OpenNewBagSlot;
        }

        /// <summary>
        /// Order is bag type, then open count. Deserialize below reads them in that order.
        /// </summary>
        public override int Serialize(BinaryWriter writer) {
            long pstart = writer.BaseStream.Position;
            MessageSerializer.Write_Byte(writer, m_bagType);
            MessageSerializer.Write_Byte(writer, m_openNum);
            return (int)(writer.BaseStream.Position - pstart);
        }

        public override int Deserialize(BinaryReader reader) {
            long pstart = reader.BaseStream.Position;
            m_bagType = MessageSerializer.Read_Byte(reader);
            m_openNum = MessageSerializer.Read_Byte(reader);
            return (int)(reader.BaseStream.Position - pstart);
        }
    }

    /// <summary>
    /// Record of a byte key followed by a float value. It is the element type of
    /// GS2U_EquipEnhancedProp.m_enProps.
    /// </summary>
    public class EquipEnhancedProp : SerializeAble {
        public byte m_propKey;
        public float m_propValue;

        public EquipEnhancedProp() {
        }

        public override int Serialize(BinaryWriter writer) {
            long pstart = writer.BaseStream.Position;
            MessageSerializer.Write_Byte(writer, m_propKey);
            MessageSerializer.Write_Single(writer, m_propValue);
            return (int)(writer.BaseStream.Position - pstart);
        }

        public override int Deserialize(BinaryReader reader) {
            long pstart = reader.BaseStream.Position;
            m_propKey = MessageSerializer.Read_Byte(reader);
            m_propValue = MessageSerializer.Read_Single(reader);
            return (int)(reader.BaseStream.Position - pstart);
        }
    }

    /// <summary>
    /// Inbound-only message: a UInt64, then a list of EquipEnhancedProp, then a UInt32 after the
    /// list.
    /// </summary>
    public class GS2U_EquipEnhancedProp : BaseMessage  {
        public const MessageType ID = (MessageType)29649;
        public UInt64 m_equipUID;
        public List<EquipEnhancedProp> m_enProps;
        public UInt32 m_price;

        public GS2U_EquipEnhancedProp() {
        }

        public static BaseMessage Create(BinaryReader s) {
            GS2U_EquipEnhancedProp msg = new GS2U_EquipEnhancedProp();
            msg.Deserialize(s);
            return msg;
        }
    
        public override MessageType GetId() {
            return MessageType.MSG_GS2U_EquipEnhancedProp;
        }

        public override int Deserialize(BinaryReader reader) {
            long pstart = reader.BaseStream.Position;
            m_equipUID = MessageSerializer.Read_UInt64(reader);
            // The list sits between two fixed fields, so where m_price starts depends on how many
            // props the list holds.
            m_enProps = MessageSerializer.ReadList_EquipEnhancedProp(reader);
            // This read must come after the list read. It takes the bytes immediately after the
            // last list element.
            m_price = MessageSerializer.Read_UInt32(reader);
            return (int)(reader.BaseStream.Position - pstart);
        }
    }

    /// <summary>
    /// Outbound-only message: a byte, then a UInt64.
    /// </summary>
    public class U2GS_EquipEnhanced : BaseMessage  {
        public const MessageType ID = (MessageType)9940;
        public byte m_type;
        public UInt64 m_equipUID;

        public U2GS_EquipEnhanced() {
        }

        public override MessageType GetId() {
            return MessageType.MSG_U2GS_EquipEnhanced;
        }

        /// <summary>
        /// m_type goes before m_equipUID. The receiver must expect the single byte first.
        /// </summary>
        public override int Serialize(BinaryWriter writer) {
            long pstart = writer.BaseStream.Position;
            MessageSerializer.Write_Byte(writer, m_type);
            MessageSerializer.Write_UInt64(writer, m_equipUID);
            return (int)(writer.BaseStream.Position - pstart);
        }
    }

    /// <summary>
    /// Outbound-only message of three fixed-width fields: a byte, a UInt16 and a UInt64.
    /// </summary>
    public class U2GS_EquipRecast : BaseMessage  {
        public const MessageType ID = (MessageType)29280;
        public byte m_type;
        public UInt16 m_affiexID;
        public UInt64 m_equipUID;

        public U2GS_EquipRecast() {
        }

        public override MessageType GetId() {
            return MessageType.MSG_U2GS_EquipRecast;
        }

        public override int Serialize(BinaryWriter writer) {
            long pstart = writer.BaseStream.Position;
            MessageSerializer.Write_Byte(writer, m_type);
            // m_affiexID sits between the type byte and the 64-bit id. Moving it would shift both
            // neighbouring fields on the wire.
            MessageSerializer.Write_UInt16(writer, m_affiexID);
            MessageSerializer.Write_UInt64(writer, m_equipUID);
            return (int)(writer.BaseStream.Position - pstart);
        }
    }

    /// <summary>
    /// Inbound-only message: three UInt16 fields, a float, then a UInt64, with no lists, so its
    /// length is fixed.
    /// </summary>
    public class GS2U_EquipRecastProp : BaseMessage  {
        public const MessageType ID = (MessageType)27661;
        public UInt16 m_affiexID;
        public UInt16 m_beforeAffiexID;
        public UInt16 m_recastCount;
        public float m_propValue;
        public UInt64 m_equipUID;

        public GS2U_EquipRecastProp() {
        }

        public static BaseMessage Create(BinaryReader s) {
            GS2U_EquipRecastProp msg = new GS2U_EquipRecastProp();
            msg.Deserialize(s);
            return msg;
        }
    
        public override MessageType GetId() {
            return MessageType.MSG_GS2U_EquipRecastProp;
        }

        /// <summary>
        /// The read order is m_affiexID, m_beforeAffiexID, m_recastCount, m_propValue, m_equipUID.
        /// Here the UInt64 comes last, unlike U2GS_EquipRecast, where it follows the smaller fields
        /// in a different arrangement.
        /// </summary>
        public override int Deserialize(BinaryReader reader) {
            long pstart = reader.BaseStream.Position;
            m_affiexID = MessageSerializer.Read_UInt16(reader);
            m_beforeAffiexID = MessageSerializer.Read_UInt16(reader);
            m_recastCount = MessageSerializer.Read_UInt16(reader);
            m_propValue = MessageSerializer.Read_Single(reader);
            m_equipUID = MessageSerializer.Read_UInt64(reader);
            return (int)(reader.BaseStream.Position - pstart);
        }
    }

    /// <summary>
    /// Two-byte record of a type and a level, written and read in that order.
    /// </summary>
    public class EquipRefineLevel : SerializeAble {
        public byte m_type;
        public byte m_level;

        public EquipRefineLevel() {
        }

        public override int Serialize(BinaryWriter writer) {
            long pstart = writer.BaseStream.Position;
            MessageSerializer.Write_Byte(writer, m_type);
            MessageSerializer.Write_Byte(writer, m_level);
            return (int)(writer.BaseStream.Position - pstart);
        }

        public override int Deserialize(BinaryReader reader) {
            long pstart = reader.BaseStream.Position;
            m_type = MessageSerializer.Read_Byte(reader);
            m_level = MessageSerializer.Read_Byte(reader);
            return (int)(reader.BaseStream.Position - pstart);
        }
    }

    /// <summary>
    /// Byte-for-byte the same layout as EquipRefineLevel. The two are separate classes, so each has
    /// its own list helpers.
    /// </summary>
    public class EquipStarLevel : SerializeAble {
        public byte m_type;
        public byte m_level;

        public EquipStarLevel() {
        }

        public override int Serialize(BinaryWriter writer) {
            long pstart = writer.BaseStream.Position;
            MessageSerializer.Write_Byte(writer, m_type);
            MessageSerializer.Write_Byte(writer, m_level);
            return (int)(writer.BaseStream.Position - pstart);
        }

        public override int Deserialize(BinaryReader reader) {
            long pstart = reader.BaseStream.Position;
            m_type = MessageSerializer.Read_Byte(reader);
            m_level = MessageSerializer.Read_Byte(reader);
            return (int)(reader.BaseStream.Position - pstart);
        }
    }

    /// <summary>
    /// Inbound-only message whose payload is one list of EquipRefineLevel records.
    /// </summary>
    public class GS2U_EquipRefineLevel : BaseMessage  {
        public const MessageType ID = (MessageType)3311;
        public List<EquipRefineLevel> m_equipRefines;

        public GS2U_EquipRefineLevel() {
        }

        public static BaseMessage Create(BinaryReader s) {
            GS2U_EquipRefineLevel msg = new GS2U_EquipRefineLevel();
            msg.Deserialize(s);
            return msg;
        }
    
        public override MessageType GetId() {
            return MessageType.MSG_GS2U_EquipRefineLevel;
        }

        public override int Deserialize(BinaryReader reader) {
            long pstart = reader.BaseStream.Position;
            // Replaces any existing list reference with the one just read.
            m_equipRefines = MessageSerializer.ReadList_EquipRefineLevel(reader);
            return (int)(reader.BaseStream.Position - pstart);
        }
    }

    /// <summary>
    /// Outbound-only message carrying a single byte.
    /// </summary>
    public class U2GS_EquipRefine : BaseMessage  {
        public const MessageType ID = (MessageType)5183;
        public byte m_type;

        public U2GS_EquipRefine() {
        }

        public override MessageType GetId() {
            return MessageType.MSG_U2GS_EquipRefine;
        }

        public override int Serialize(BinaryWriter writer) {
            long pstart = writer.BaseStream.Position;
            MessageSerializer.Write_Byte(writer, m_type);
            return (int)(writer.BaseStream.Position - pstart);
        }
    }

    /// <summary>
    /// Inbound-only message: a UInt32, then two bytes.
    /// </summary>
    public class GS2U_EquipRefineResult : BaseMessage  {
        public const MessageType ID = (MessageType)15630;
        public UInt32 m_code;
        public byte m_type;
        public byte m_level;

        public GS2U_EquipRefineResult() {
        }

        public static BaseMessage Create(BinaryReader s) {
            GS2U_EquipRefineResult msg = new GS2U_EquipRefineResult();
            msg.Deserialize(s);
            return msg;
        }
    
        public override MessageType GetId() {
            return MessageType.MSG_GS2U_EquipRefineResult;
        }

        public override int Deserialize(BinaryReader reader) {
            long pstart = reader.BaseStream.Position;
            // The UInt32 is read first, so the two bytes that follow start at a fixed offset from
            // the start of the payload.
            m_code = MessageSerializer.Read_UInt32(reader);
            m_type = MessageSerializer.Read_Byte(reader);
            m_level = MessageSerializer.Read_Byte(reader);
            return (int)(reader.BaseStream.Position - pstart);
        }
    }
}
