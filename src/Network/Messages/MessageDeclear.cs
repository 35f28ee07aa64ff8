/*
 * Defines the wire layouts for equipment star upgrades, gem embedding, item queries, resource
 * exchange, purchase limits and viewing another role's details, as classes that turn their public
 * fields into bytes or fill those fields from bytes. Classes prefixed U2GS only override
 * Serialize, and classes prefixed GS2U only override Deserialize and add a static Create that
 * builds an instance from a reader. The SerializeAble classes have both directions and appear as
 * elements or nested values inside the messages. Every read or write goes through
 * MessageSerializer helpers in a fixed field order, and each method returns how far the stream
 * position moved.
 */
namespace Network.Messages
{
    /// <summary>
    /// Nested record used by the star-upgrade messages; Serialize and Deserialize handle the same
    /// four fields in the same order, so bytes written by one can be read back by the other.
    /// </summary>
    public class EquipUpStarInfo : SerializeAble
    {
        public byte m_pos;
        public byte m_level;
        public byte m_prog;
        public ushort m_bless;
        public EquipUpStarInfo()
        {
        }

        /// <summary>
        /// Writes m_pos, m_level, m_prog and then m_bless; a reader must use this exact order,
        /// because the fields carry no tags and are told apart only by position.
        /// </summary>
        public override int Serialize(System.IO.BinaryWriter writer)
        {
            // Reading BaseStream.Position needs a stream that supports it; a .NET stream that
            // cannot seek throws NotSupportedException here, before anything is written.
            long position = writer.BaseStream.Position;
            MessageSerializer.Write_Byte(writer, m_pos);
            MessageSerializer.Write_Byte(writer, m_level);
            MessageSerializer.Write_Byte(writer, m_prog);
            MessageSerializer.Write_UInt16(writer, m_bless);
            // The count comes from the stream position, so it is whatever the helpers actually
            // wrote, not a fixed size; if the position was 10 before and 15 after, 5 is returned.
            return (int)(writer.BaseStream.Position - position);
        }

        /// <summary>
        /// Mirror of Serialize: the same four fields are read in the same order and the previous
        /// values are overwritten.
        /// </summary>
        public override int Deserialize(System.IO.BinaryReader reader)
        {
            long position = reader.BaseStream.Position;
            m_pos = MessageSerializer.Read_Byte(reader);
            m_level = MessageSerializer.Read_Byte(reader);
            m_prog = MessageSerializer.Read_Byte(reader);
            m_bless = MessageSerializer.Read_UInt16(reader);
            // The returned count is how far the reader moved, so a caller can check it against the
            // number of bytes it expected to consume.
            return (int)(reader.BaseStream.Position - position);
        }
    }

    /// <summary>
    /// Incoming message that carries a list of star-upgrade records and nothing else.
    /// </summary>
    public class GS2U_EquipUpStarInfoList : BaseMessage
    {
        /// <summary>
        /// ID is a raw number cast to MessageType, while GetId returns a named enum member; they
        /// are separate declarations, so changing one leaves the other as it is.
        /// </summary>
        public const MessageType ID = (MessageType)39417;
        public System.Collections.Generic.List<EquipUpStarInfo> m_equipUpStars;
        public GS2U_EquipUpStarInfoList()
        {
        }

        /// <summary>
        /// Every GS2U class here has this same factory shape, a BinaryReader in and a BaseMessage
        /// out, so callers can keep them side by side and pick one by message type.
        /// </summary>
        public static BaseMessage Create(System.IO.BinaryReader s)
        {
            GS2U_EquipUpStarInfoList gS2U_EquipUpStarInfoList = new GS2U_EquipUpStarInfoList();
            // The byte count that Deserialize returns is dropped; the reader is left just past
            // this message's payload.
            gS2U_EquipUpStarInfoList.Deserialize(s);
            return gS2U_EquipUpStarInfoList;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_EquipUpStarInfoList;
        }

        /// <summary>
        /// The whole payload is a single list, so the returned count covers the list's element
        /// count as well as every element, in whatever form ReadList_EquipUpStarInfo reads them.
        /// </summary>
        public override int Deserialize(System.IO.BinaryReader reader)
        {
            long position = reader.BaseStream.Position;
            // The field is replaced by the list the helper returns; until a read has happened it
            // is null, because the constructor assigns nothing.
            m_equipUpStars = MessageSerializer.ReadList_EquipUpStarInfo(reader);
            return (int)(reader.BaseStream.Position - position);
        }
    }

    /// <summary>
    /// Outgoing request carrying two bytes of data, m_pos followed by m_type.
    /// </summary>
    public class U2GS_EquipUpStar : BaseMessage
    {
        public const MessageType ID = (MessageType)32827;
        public byte m_pos;
        public byte m_type;
        public U2GS_EquipUpStar()
        {
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_EquipUpStar;
        }

        /// <summary>
        /// m_pos is written first and m_type second; the receiver relies on this order because the
        /// bytes carry no field names.
        /// </summary>
        public override int Serialize(System.IO.BinaryWriter writer)
        {
            long position = writer.BaseStream.Position;
            MessageSerializer.Write_Byte(writer, m_pos);
            MessageSerializer.Write_Byte(writer, m_type);
            return (int)(writer.BaseStream.Position - position);
        }
    }

    /// <summary>
    /// Incoming result whose payload starts with a full nested EquipUpStarInfo, followed by six
    /// scalar fields.
    /// </summary>
    public class GS2U_EquipUpStarRes : BaseMessage
    {
        public const MessageType ID = (MessageType)57099;
        public EquipUpStarInfo m_equipUpStarInfo;
        public byte m_type;
        public byte m_index;
        public ushort m_itemID;
        public ushort m_itemNum;
        public uint m_coin;
        public byte m_res;
        public GS2U_EquipUpStarRes()
        {
        }

        public static BaseMessage Create(System.IO.BinaryReader s)
        {
            GS2U_EquipUpStarRes gS2U_EquipUpStarRes = new GS2U_EquipUpStarRes();
            gS2U_EquipUpStarRes.Deserialize(s);
            return gS2U_EquipUpStarRes;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_EquipUpStarRes;
        }

        /// <summary>
        /// The fields are read in declaration order; a change to the order or width of any read
        /// shifts every field after it.
        /// </summary>
        public override int Deserialize(System.IO.BinaryReader reader)
        {
            long position = reader.BaseStream.Position;
            // The nested record is read first, so every later field starts right after the bytes
            // that EquipUpStarInfo consumed.
            m_equipUpStarInfo = MessageSerializer.Read_EquipUpStarInfo(reader);
            m_type = MessageSerializer.Read_Byte(reader);
            m_index = MessageSerializer.Read_Byte(reader);
            m_itemID = MessageSerializer.Read_UInt16(reader);
            m_itemNum = MessageSerializer.Read_UInt16(reader);
            m_coin = MessageSerializer.Read_UInt32(reader);
            // m_res is the last byte of the payload; the returned count includes the nested
            // record, because it is measured from the outer start position.
            m_res = MessageSerializer.Read_Byte(reader);
            return (int)(reader.BaseStream.Position - position);
        }
    }

    /// <summary>
    /// Request with an empty payload: only its message type says what is being asked for.
    /// </summary>
    public class U2GS_HonorLevel : BaseMessage
    {
        public const MessageType ID = (MessageType)45460;
        public U2GS_HonorLevel()
        {
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_HonorLevel;
        }

        /// <summary>
        /// Nothing is written, so the start and end positions are the same and 0 is returned.
        /// </summary>
        public override int Serialize(System.IO.BinaryWriter writer)
        {
            long position = writer.BaseStream.Position;
            return (int)(writer.BaseStream.Position - position);
        }
    }

    /// <summary>
    /// Pairs a 64-bit gem UID with a slot byte; it is used as a list element by the embed-on and
    /// embed-init messages and on its own by the embed-add message.
    /// </summary>
    public class GemEmbedInfo : SerializeAble
    {
        public ulong m_gemUID;
        public byte m_slot;
        public GemEmbedInfo()
        {
        }

        /// <summary>
        /// The UID is written before the slot, and Deserialize below reads them back in that same
        /// order.
        /// </summary>
        public override int Serialize(System.IO.BinaryWriter writer)
        {
            long position = writer.BaseStream.Position;
            MessageSerializer.Write_UInt64(writer, m_gemUID);
            MessageSerializer.Write_Byte(writer, m_slot);
            return (int)(writer.BaseStream.Position - position);
        }

        public override int Deserialize(System.IO.BinaryReader reader)
        {
            long position = reader.BaseStream.Position;
            m_gemUID = MessageSerializer.Read_UInt64(reader);
            m_slot = MessageSerializer.Read_Byte(reader);
            return (int)(reader.BaseStream.Position - position);
        }
    }

    /// <summary>
    /// Outgoing request whose payload is a list of gem UIDs and nothing else.
    /// </summary>
    public class U2GS_GemEmbedOff : BaseMessage
    {
        public const MessageType ID = (MessageType)8935;
        public System.Collections.Generic.List<ulong> m_gemUIDs;
        public U2GS_GemEmbedOff()
        {
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_GemEmbedOff;
        }

        /// <summary>
        /// m_gemUIDs starts as null because the constructor assigns nothing, so set it before
        /// Serialize is called.
        /// </summary>
        public override int Serialize(System.IO.BinaryWriter writer)
        {
            long position = writer.BaseStream.Position;
            MessageSerializer.WriteList_UInt64(writer, m_gemUIDs);
            return (int)(writer.BaseStream.Position - position);
        }
    }

    /// <summary>
    /// Outgoing request sending a list of UID-and-slot pairs, each written through GemEmbedInfo's
    /// layout.
    /// </summary>
    public class U2GS_GemEmbedOn : BaseMessage
    {
        public const MessageType ID = (MessageType)18955;
        public System.Collections.Generic.List<GemEmbedInfo> m_gemEmbedInfoList;
        public U2GS_GemEmbedOn()
        {
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_GemEmbedOn;
        }

        /// <summary>
        /// Each element goes through the GemEmbedInfo layout, so a change to that class also
        /// changes this message on the wire.
        /// </summary>
        public override int Serialize(System.IO.BinaryWriter writer)
        {
            long position = writer.BaseStream.Position;
            MessageSerializer.WriteList_GemEmbedInfo(writer, m_gemEmbedInfoList);
            return (int)(writer.BaseStream.Position - position);
        }
    }

    /// <summary>
    /// Incoming message with one GemEmbedInfo as its whole payload.
    /// </summary>
    public class GS2U_GemEmbedAdd : BaseMessage
    {
        public const MessageType ID = (MessageType)1331;
        public GemEmbedInfo m_gemEmbedInfo;
        public GS2U_GemEmbedAdd()
        {
        }

        public static BaseMessage Create(System.IO.BinaryReader s)
        {
            GS2U_GemEmbedAdd gS2U_GemEmbedAdd = new GS2U_GemEmbedAdd();
            gS2U_GemEmbedAdd.Deserialize(s);
            return gS2U_GemEmbedAdd;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_GemEmbedAdd;
        }

        /// <summary>
        /// The returned count equals the size of the single nested record, because no other field
        /// follows it.
        /// </summary>
        public override int Deserialize(System.IO.BinaryReader reader)
        {
            long position = reader.BaseStream.Position;
            m_gemEmbedInfo = MessageSerializer.Read_GemEmbedInfo(reader);
            return (int)(reader.BaseStream.Position - position);
        }
    }

    /// <summary>
    /// Incoming message carrying a list of gem UIDs, the same shape that U2GS_GemEmbedOff sends.
    /// </summary>
    public class GS2U_GemEmbedDelete : BaseMessage
    {
        public const MessageType ID = (MessageType)29137;
        public System.Collections.Generic.List<ulong> m_gemUIDs;
        public GS2U_GemEmbedDelete()
        {
        }

        public static BaseMessage Create(System.IO.BinaryReader s)
        {
            GS2U_GemEmbedDelete gS2U_GemEmbedDelete = new GS2U_GemEmbedDelete();
            gS2U_GemEmbedDelete.Deserialize(s);
            return gS2U_GemEmbedDelete;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_GemEmbedDelete;
        }

        /// <summary>
        /// The list field is replaced on every call, never appended to, so deserializing twice
        /// keeps only the second payload.
        /// </summary>
        public override int Deserialize(System.IO.BinaryReader reader)
        {
            long position = reader.BaseStream.Position;
            m_gemUIDs = MessageSerializer.ReadList_UInt64(reader);
            return (int)(reader.BaseStream.Position - position);
        }
    }

    /// <summary>
    /// Incoming message carrying a full list of UID-and-slot pairs, read with the same element
    /// layout that U2GS_GemEmbedOn writes.
    /// </summary>
    public class GS2U_GemEmbedInit : BaseMessage
    {
        public const MessageType ID = (MessageType)43498;
        public System.Collections.Generic.List<GemEmbedInfo> m_gemEmbedInfos;
        public GS2U_GemEmbedInit()
        {
        }

        public static BaseMessage Create(System.IO.BinaryReader s)
        {
            GS2U_GemEmbedInit gS2U_GemEmbedInit = new GS2U_GemEmbedInit();
            gS2U_GemEmbedInit.Deserialize(s);
            return gS2U_GemEmbedInit;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_GemEmbedInit;
        }

        /// <summary>
        /// The list is read element by element through GemEmbedInfo's layout; an empty list still
        /// costs whatever the helper uses to encode its count.
        /// </summary>
        public override int Deserialize(System.IO.BinaryReader reader)
        {
            long position = reader.BaseStream.Position;
            m_gemEmbedInfos = MessageSerializer.ReadList_GemEmbedInfo(reader);
            return (int)(reader.BaseStream.Position - position);
        }
    }

    /// <summary>
    /// Outgoing request with two unsigned 32-bit values followed by a flag byte.
    /// </summary>
    public class U2GS_GemEmbedMake : BaseMessage
    {
        public const MessageType ID = (MessageType)36466;
        public uint m_id;
        public uint m_count;
        public byte m_flag;
        public U2GS_GemEmbedMake()
        {
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_GemEmbedMake;
        }

        /// <summary>
        /// The write order is m_id, m_count, m_flag; m_flag is written as a byte, so only values 0
        /// to 255 fit.
        /// </summary>
        public override int Serialize(System.IO.BinaryWriter writer)
        {
            long position = writer.BaseStream.Position;
            MessageSerializer.Write_UInt32(writer, m_id);
            MessageSerializer.Write_UInt32(writer, m_count);
            MessageSerializer.Write_Byte(writer, m_flag);
            return (int)(writer.BaseStream.Position - position);
        }
    }

    /// <summary>
    /// Incoming message whose whole payload is a single 64-bit UID.
    /// </summary>
    public class GS2U_GemEmbedMakeResult : BaseMessage
    {
        public const MessageType ID = (MessageType)6557;
        public ulong m_gemUID;
        public GS2U_GemEmbedMakeResult()
        {
        }

        public static BaseMessage Create(System.IO.BinaryReader s)
        {
            GS2U_GemEmbedMakeResult gS2U_GemEmbedMakeResult = new GS2U_GemEmbedMakeResult();
            gS2U_GemEmbedMakeResult.Deserialize(s);
            return gS2U_GemEmbedMakeResult;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_GemEmbedMakeResult;
        }

        /// <summary>
        /// The payload is one value, so the returned count is the width that Read_UInt64 consumes.
        /// </summary>
        public override int Deserialize(System.IO.BinaryReader reader)
        {
            long position = reader.BaseStream.Position;
            m_gemUID = MessageSerializer.Read_UInt64(reader);
            return (int)(reader.BaseStream.Position - position);
        }
    }

    /// <summary>
    /// Outgoing request whose payload is a list of equipment UIDs.
    /// </summary>
    public class U2GS_SharedEquip : BaseMessage
    {
        public const MessageType ID = (MessageType)63085;
        public System.Collections.Generic.List<ulong> m_equipUIDs;
        public U2GS_SharedEquip()
        {
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_SharedEquip;
        }

        public override int Serialize(System.IO.BinaryWriter writer)
        {
            long position = writer.BaseStream.Position;
            MessageSerializer.WriteList_UInt64(writer, m_equipUIDs);
            return (int)(writer.BaseStream.Position - position);
        }
    }

    /// <summary>
    /// Outgoing request with two 64-bit values: a role ID followed by an equipment UID.
    /// </summary>
    public class U2GS_QueryEquipByUID : BaseMessage
    {
        public const MessageType ID = (MessageType)49287;
        public ulong m_roleID;
        public ulong m_equipUID;
        public U2GS_QueryEquipByUID()
        {
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_QueryEquipByUID;
        }

        /// <summary>
        /// m_roleID must come before m_equipUID; the two have the same type, so swapping them would
        /// still go out without error but be read the wrong way round.
        /// </summary>
        public override int Serialize(System.IO.BinaryWriter writer)
        {
            long position = writer.BaseStream.Position;
            MessageSerializer.Write_UInt64(writer, m_roleID);
            MessageSerializer.Write_UInt64(writer, m_equipUID);
            return (int)(writer.BaseStream.Position - position);
        }
    }

    /// <summary>
    /// Incoming message whose payload is a single EquipItemInfo, read by a helper for that type.
    /// </summary>
    public class GS2U_QueryEquipResult : BaseMessage
    {
        public const MessageType ID = (MessageType)38681;
        public EquipItemInfo m_equipInfo;
        public GS2U_QueryEquipResult()
        {
        }

        public static BaseMessage Create(System.IO.BinaryReader s)
        {
            GS2U_QueryEquipResult gS2U_QueryEquipResult = new GS2U_QueryEquipResult();
            gS2U_QueryEquipResult.Deserialize(s);
            return gS2U_QueryEquipResult;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_QueryEquipResult;
        }

        /// <summary>
        /// The returned count is however many bytes Read_EquipItemInfo consumes, since no other
        /// field follows it.
        /// </summary>
        public override int Deserialize(System.IO.BinaryReader reader)
        {
            long position = reader.BaseStream.Position;
            m_equipInfo = MessageSerializer.Read_EquipItemInfo(reader);
            return (int)(reader.BaseStream.Position - position);
        }
    }

    /// <summary>
    /// Incoming message whose payload is a single NormalItemInfo.
    /// </summary>
    public class GS2U_QueryItemResult : BaseMessage
    {
        public const MessageType ID = (MessageType)63112;
        public NormalItemInfo m_itemInfo;
        public GS2U_QueryItemResult()
        {
        }

        public static BaseMessage Create(System.IO.BinaryReader s)
        {
            GS2U_QueryItemResult gS2U_QueryItemResult = new GS2U_QueryItemResult();
            gS2U_QueryItemResult.Deserialize(s);
            return gS2U_QueryItemResult;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_QueryItemResult;
        }

        /// <summary>
        /// m_itemInfo is replaced by whatever object the helper returns; nothing else is read.
        /// </summary>
        public override int Deserialize(System.IO.BinaryReader reader)
        {
            long position = reader.BaseStream.Position;
            m_itemInfo = MessageSerializer.Read_NormalItemInfo(reader);
            return (int)(reader.BaseStream.Position - position);
        }
    }

    /// <summary>
    /// Outgoing request whose payload is a list of equipment UIDs, the same shape as
    /// U2GS_SharedEquip.
    /// </summary>
    public class U2GS_EquipResolve : BaseMessage
    {
        public const MessageType ID = (MessageType)50942;
        public System.Collections.Generic.List<ulong> m_equipUIDs;
        public U2GS_EquipResolve()
        {
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_EquipResolve;
        }

        public override int Serialize(System.IO.BinaryWriter writer)
        {
            long position = writer.BaseStream.Position;
            MessageSerializer.WriteList_UInt64(writer, m_equipUIDs);
            return (int)(writer.BaseStream.Position - position);
        }
    }

    /// <summary>
    /// Outgoing request with a 32-bit ID and a 16-bit count.
    /// </summary>
    public class U2GS_ResourceExchange : BaseMessage
    {
        public const MessageType ID = (MessageType)39883;
        public uint m_id;
        public ushort m_itemCount;
        public U2GS_ResourceExchange()
        {
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_ResourceExchange;
        }

        /// <summary>
        /// m_itemCount is an unsigned 16-bit value, so the largest count that can be sent is 65535.
        /// </summary>
        public override int Serialize(System.IO.BinaryWriter writer)
        {
            long position = writer.BaseStream.Position;
            MessageSerializer.Write_UInt32(writer, m_id);
            MessageSerializer.Write_UInt16(writer, m_itemCount);
            return (int)(writer.BaseStream.Position - position);
        }
    }

    /// <summary>
    /// Incoming message with the same two-field layout, a 32-bit ID then a 16-bit count, that
    /// U2GS_ResourceExchange sends.
    /// </summary>
    public class GS2U_ExchangeResult : BaseMessage
    {
        public const MessageType ID = (MessageType)26628;
        public uint m_id;
        public ushort m_itemCount;
        public GS2U_ExchangeResult()
        {
        }

        public static BaseMessage Create(System.IO.BinaryReader s)
        {
            GS2U_ExchangeResult gS2U_ExchangeResult = new GS2U_ExchangeResult();
            gS2U_ExchangeResult.Deserialize(s);
            return gS2U_ExchangeResult;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_ExchangeResult;
        }

        /// <summary>
        /// Fields are read in the order m_id then m_itemCount, matching the order the request
        /// writes them.
        /// </summary>
        public override int Deserialize(System.IO.BinaryReader reader)
        {
            long position = reader.BaseStream.Position;
            m_id = MessageSerializer.Read_UInt32(reader);
            m_itemCount = MessageSerializer.Read_UInt16(reader);
            return (int)(reader.BaseStream.Position - position);
        }
    }

    /// <summary>
    /// One cost entry inside ExchangeResource, made of a signed 32-bit item value and an unsigned
    /// 16-bit number.
    /// </summary>
    public class PayItemOfExchange : SerializeAble
    {
        public int m_item;
        public ushort m_number;
        public PayItemOfExchange()
        {
        }

        /// <summary>
        /// m_item is written with Write_Int32, so it is signed here, unlike the unsigned item IDs
        /// used elsewhere in this namespace.
        /// </summary>
        public override int Serialize(System.IO.BinaryWriter writer)
        {
            long position = writer.BaseStream.Position;
            MessageSerializer.Write_Int32(writer, m_item);
            MessageSerializer.Write_UInt16(writer, m_number);
            return (int)(writer.BaseStream.Position - position);
        }

        public override int Deserialize(System.IO.BinaryReader reader)
        {
            long position = reader.BaseStream.Position;
            m_item = MessageSerializer.Read_Int32(reader);
            m_number = MessageSerializer.Read_UInt16(reader);
            return (int)(reader.BaseStream.Position - position);
        }
    }

    /// <summary>
    /// One exchange entry; it has a variable-length list of cost entries between its fixed-width
    /// fields.
    /// </summary>
    public class ExchangeResource : SerializeAble
    {
        public uint m_id;
        public byte m_groupID;
        public uint m_itemID;
        public System.Collections.Generic.List<PayItemOfExchange> m_payItem;
        public byte m_playerLevel;
        public ushort m_limit;
        public ExchangeResource()
        {
        }

        public override int Serialize(System.IO.BinaryWriter writer)
        {
            long position = writer.BaseStream.Position;
            MessageSerializer.Write_UInt32(writer, m_id);
            MessageSerializer.Write_Byte(writer, m_groupID);
            MessageSerializer.Write_UInt32(writer, m_itemID);
            // The list sits in the middle of the record, so where m_playerLevel and m_limit start
            // depends on how long this list turned out to be.
            MessageSerializer.WriteList_PayItemOfExchange(writer, m_payItem);
            MessageSerializer.Write_Byte(writer, m_playerLevel);
            MessageSerializer.Write_UInt16(writer, m_limit);
            return (int)(writer.BaseStream.Position - position);
        }

        /// <summary>
        /// Reads back the six fields in the same order Serialize writes them, including the nested
        /// PayItemOfExchange list.
        /// </summary>
        public override int Deserialize(System.IO.BinaryReader reader)
        {
            long position = reader.BaseStream.Position;
            m_id = MessageSerializer.Read_UInt32(reader);
            m_groupID = MessageSerializer.Read_Byte(reader);
            m_itemID = MessageSerializer.Read_UInt32(reader);
            // Each element goes through PayItemOfExchange.Deserialize's layout; the two
            // byte-and-short fields after it are read only once the whole list has been read.
            m_payItem = MessageSerializer.ReadList_PayItemOfExchange(reader);
            m_playerLevel = MessageSerializer.Read_Byte(reader);
            m_limit = MessageSerializer.Read_UInt16(reader);
            return (int)(reader.BaseStream.Position - position);
        }
    }

    /// <summary>
    /// Incoming message listing ExchangeResource entries, each with its own nested list of costs.
    /// </summary>
    public class GS2U_ResourceExchangeList : BaseMessage
    {
        public const MessageType ID = (MessageType)42259;
        public System.Collections.Generic.List<ExchangeResource> m_resources;
        public GS2U_ResourceExchangeList()
        {
        }

        public static BaseMessage Create(System.IO.BinaryReader s)
        {
            GS2U_ResourceExchangeList gS2U_ResourceExchangeList = new GS2U_ResourceExchangeList();
            gS2U_ResourceExchangeList.Deserialize(s);
            return gS2U_ResourceExchangeList;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_ResourceExchangeList;
        }

        public override int Deserialize(System.IO.BinaryReader reader)
        {
            long position = reader.BaseStream.Position;
            // Lists are nested two levels deep here, since each ExchangeResource holds a list of
            // PayItemOfExchange, so the returned count covers both levels.
            m_resources = MessageSerializer.ReadList_ExchangeResource(reader);
            return (int)(reader.BaseStream.Position - position);
        }
    }

    /// <summary>
    /// Request with an empty payload; Serialize returns 0.
    /// </summary>
    public class U2GS_RequestExchangeResource : BaseMessage
    {
        public const MessageType ID = (MessageType)65142;
        public U2GS_RequestExchangeResource()
        {
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_RequestExchangeResource;
        }

        /// <summary>
        /// No fields are written, so the two positions are equal and the result is 0.
        /// </summary>
        public override int Serialize(System.IO.BinaryWriter writer)
        {
            long position = writer.BaseStream.Position;
            return (int)(writer.BaseStream.Position - position);
        }
    }

    /// <summary>
    /// Another request with an empty payload, sent under its own message type.
    /// </summary>
    public class U2GS_RequestExchangeResourceForeverLimitID : BaseMessage
    {
        public const MessageType ID = (MessageType)37637;
        public U2GS_RequestExchangeResourceForeverLimitID()
        {
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_RequestExchangeResourceForeverLimitID;
        }

        /// <summary>
        /// Returns 0 because nothing is written.
        /// </summary>
        public override int Serialize(System.IO.BinaryWriter writer)
        {
            long position = writer.BaseStream.Position;
            return (int)(writer.BaseStream.Position - position);
        }
    }

    /// <summary>
    /// Incoming message whose payload is a list of unsigned 16-bit IDs.
    /// </summary>
    public class GS2U_RequestExchangeResourceForeverLimitIDAck : BaseMessage
    {
        public const MessageType ID = (MessageType)27150;
        public System.Collections.Generic.List<ushort> m_iDList;
        public GS2U_RequestExchangeResourceForeverLimitIDAck()
        {
        }

        public static BaseMessage Create(System.IO.BinaryReader s)
        {
            GS2U_RequestExchangeResourceForeverLimitIDAck gS2U_RequestExchangeResourceForeverLimitIDAck = new GS2U_RequestExchangeResourceForeverLimitIDAck();
            gS2U_RequestExchangeResourceForeverLimitIDAck.Deserialize(s);
            return gS2U_RequestExchangeResourceForeverLimitIDAck;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_RequestExchangeResourceForeverLimitIDAck;
        }

        public override int Deserialize(System.IO.BinaryReader reader)
        {
            long position = reader.BaseStream.Position;
            // m_iDList holds 16-bit values, so each ID is between 0 and 65535.
            m_iDList = MessageSerializer.ReadList_UInt16(reader);
            return (int)(reader.BaseStream.Position - position);
        }
    }

    /// <summary>
    /// Outgoing request whose payload is one type byte.
    /// </summary>
    public class U2GS_RequesForeverLimitID : BaseMessage
    {
        public const MessageType ID = (MessageType)36018;
        public byte m_type;
        public U2GS_RequesForeverLimitID()
        {
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_RequesForeverLimitID;
        }

        public override int Serialize(System.IO.BinaryWriter writer)
        {
            long position = writer.BaseStream.Position;
            MessageSerializer.Write_Byte(writer, m_type);
            return (int)(writer.BaseStream.Position - position);
        }
    }

    /// <summary>
    /// Incoming message with a type byte followed by a list of 16-bit IDs.
    /// </summary>
    public class GS2U_RequestForeverLimitIDAck : BaseMessage
    {
        public const MessageType ID = (MessageType)2011;
        public byte m_type;
        public System.Collections.Generic.List<ushort> m_iDList;
        public GS2U_RequestForeverLimitIDAck()
        {
        }

        public static BaseMessage Create(System.IO.BinaryReader s)
        {
            GS2U_RequestForeverLimitIDAck gS2U_RequestForeverLimitIDAck = new GS2U_RequestForeverLimitIDAck();
            gS2U_RequestForeverLimitIDAck.Deserialize(s);
            return gS2U_RequestForeverLimitIDAck;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_RequestForeverLimitIDAck;
        }

        /// <summary>
        /// m_type must be read before the list, because the list starts right after that single
        /// byte.
        /// </summary>
        public override int Deserialize(System.IO.BinaryReader reader)
        {
            long position = reader.BaseStream.Position;
            m_type = MessageSerializer.Read_Byte(reader);
            m_iDList = MessageSerializer.ReadList_UInt16(reader);
            return (int)(reader.BaseStream.Position - position);
        }
    }

    /// <summary>
    /// Outgoing request with a type byte followed by a 32-bit ID.
    /// </summary>
    public class U2GS_RequesBuyID : BaseMessage
    {
        public const MessageType ID = (MessageType)35814;
        public byte m_type;
        public uint m_id;
        public U2GS_RequesBuyID()
        {
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_RequesBuyID;
        }

        public override int Serialize(System.IO.BinaryWriter writer)
        {
            long position = writer.BaseStream.Position;
            MessageSerializer.Write_Byte(writer, m_type);
            MessageSerializer.Write_UInt32(writer, m_id);
            return (int)(writer.BaseStream.Position - position);
        }
    }

    /// <summary>
    /// Incoming message whose first two fields have the same layout as U2GS_RequesBuyID's, followed
    /// by a boolean.
    /// </summary>
    public class GS2U_RequesBuyIDAck : BaseMessage
    {
        public const MessageType ID = (MessageType)60777;
        public byte m_type;
        public uint m_id;
        public bool m_succ;
        public GS2U_RequesBuyIDAck()
        {
        }

        public static BaseMessage Create(System.IO.BinaryReader s)
        {
            GS2U_RequesBuyIDAck gS2U_RequesBuyIDAck = new GS2U_RequesBuyIDAck();
            gS2U_RequesBuyIDAck.Deserialize(s);
            return gS2U_RequesBuyIDAck;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_RequesBuyIDAck;
        }

        /// <summary>
        /// The fields are read in the order type, ID, boolean; the first two match the request's
        /// layout.
        /// </summary>
        public override int Deserialize(System.IO.BinaryReader reader)
        {
            long position = reader.BaseStream.Position;
            m_type = MessageSerializer.Read_Byte(reader);
            m_id = MessageSerializer.Read_UInt32(reader);
            // m_succ is the final field, read with Read_Boolean.
            m_succ = MessageSerializer.Read_Boolean(reader);
            return (int)(reader.BaseStream.Position - position);
        }
    }

    /// <summary>
    /// Outgoing request carrying one 64-bit role ID.
    /// </summary>
    public class U2GS_LookRPInfo_Request : BaseMessage
    {
        public const MessageType ID = (MessageType)11113;
        public ulong m_roleID;
        public U2GS_LookRPInfo_Request()
        {
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_LookRPInfo_Request;
        }

        public override int Serialize(System.IO.BinaryWriter writer)
        {
            long position = writer.BaseStream.Position;
            MessageSerializer.Write_UInt64(writer, m_roleID);
            return (int)(writer.BaseStream.Position - position);
        }
    }

    /// <summary>
    /// Small two-byte record (an ID byte and a level byte) used as a list element in
    /// GS2U_LookRPInfo_Result.
    /// </summary>
    public class LookWakeInfo : SerializeAble
    {
        public byte m_cardID;
        public byte m_level;
        public LookWakeInfo()
        {
        }

        public override int Serialize(System.IO.BinaryWriter writer)
        {
            long position = writer.BaseStream.Position;
            MessageSerializer.Write_Byte(writer, m_cardID);
            MessageSerializer.Write_Byte(writer, m_level);
            return (int)(writer.BaseStream.Position - position);
        }

        public override int Deserialize(System.IO.BinaryReader reader)
        {
            long position = reader.BaseStream.Position;
            m_cardID = MessageSerializer.Read_Byte(reader);
            m_level = MessageSerializer.Read_Byte(reader);
            return (int)(reader.BaseStream.Position - position);
        }
    }

    /// <summary>
    /// A 16-bit gem ID and a slot byte; unlike GemEmbedInfo, it has no 64-bit UID.
    /// </summary>
    public class LookGemInfo : SerializeAble
    {
        public ushort m_gemID;
        public byte m_slot;
        public LookGemInfo()
        {
        }

        public override int Serialize(System.IO.BinaryWriter writer)
        {
            long position = writer.BaseStream.Position;
            MessageSerializer.Write_UInt16(writer, m_gemID);
            MessageSerializer.Write_Byte(writer, m_slot);
            return (int)(writer.BaseStream.Position - position);
        }

        public override int Deserialize(System.IO.BinaryReader reader)
        {
            long position = reader.BaseStream.Position;
            m_gemID = MessageSerializer.Read_UInt16(reader);
            m_slot = MessageSerializer.Read_Byte(reader);
            return (int)(reader.BaseStream.Position - position);
        }
    }

    /// <summary>
    /// Two bytes, an ID then a level, used as a list element in LookPetInfo.
    /// </summary>
    public class LookPetEquipInfo : SerializeAble
    {
        public byte m_equipID;
        public byte m_equipLv;
        public LookPetEquipInfo()
        {
        }

        public override int Serialize(System.IO.BinaryWriter writer)
        {
            long position = writer.BaseStream.Position;
            MessageSerializer.Write_Byte(writer, m_equipID);
            MessageSerializer.Write_Byte(writer, m_equipLv);
            return (int)(writer.BaseStream.Position - position);
        }

        public override int Deserialize(System.IO.BinaryReader reader)
        {
            long position = reader.BaseStream.Position;
            m_equipID = MessageSerializer.Read_Byte(reader);
            m_equipLv = MessageSerializer.Read_Byte(reader);
            return (int)(reader.BaseStream.Position - position);
        }
    }

    /// <summary>
    /// A 16-bit skill ID followed by a level byte and a type byte, used as a list element in
    /// LookPetInfo.
    /// </summary>
    public class LookPetSkill : SerializeAble
    {
        public ushort m_petSkillId;
        public byte m_petSkillLv;
        public byte m_petSkillType;
        public LookPetSkill()
        {
        }

        public override int Serialize(System.IO.BinaryWriter writer)
        {
            long position = writer.BaseStream.Position;
            MessageSerializer.Write_UInt16(writer, m_petSkillId);
            MessageSerializer.Write_Byte(writer, m_petSkillLv);
            MessageSerializer.Write_Byte(writer, m_petSkillType);
            return (int)(writer.BaseStream.Position - position);
        }

        public override int Deserialize(System.IO.BinaryReader reader)
        {
            long position = reader.BaseStream.Position;
            m_petSkillId = MessageSerializer.Read_UInt16(reader);
            m_petSkillLv = MessageSerializer.Read_Byte(reader);
            m_petSkillType = MessageSerializer.Read_Byte(reader);
            return (int)(reader.BaseStream.Position - position);
        }
    }

    /// <summary>
    /// Nested record mixing fixed fields, a string and three lists; it appears once in
    /// GS2U_LookRPInfo_Result.
    /// </summary>
    public class LookPetInfo : SerializeAble
    {
        public ushort m_petID;
        public byte m_petStar;
        /// <summary>
        /// Starts as an empty string rather than null, so an instance whose name was never set
        /// still passes a non-null value to Write_String.
        /// </summary>
        public string m_petname = string.Empty;
        public uint m_petForce;
        public ushort m_petColNum;
        public byte m_petRaw;
        public System.Collections.Generic.List<LookPetSkill> m_petSkill;
        public System.Collections.Generic.List<LookPetEquipInfo> m_equalInfo;
        public System.Collections.Generic.List<float> m_petPropValues;
        public LookPetInfo()
        {
        }

        /// <summary>
        /// The string and three lists make the size variable, so the returned count differs from
        /// one pet to the next.
        /// </summary>
        public override int Serialize(System.IO.BinaryWriter writer)
        {
            long position = writer.BaseStream.Position;
            MessageSerializer.Write_UInt16(writer, m_petID);
            MessageSerializer.Write_Byte(writer, m_petStar);
            MessageSerializer.Write_String(writer, m_petname);
            MessageSerializer.Write_UInt32(writer, m_petForce);
            MessageSerializer.Write_UInt16(writer, m_petColNum);
            MessageSerializer.Write_Byte(writer, m_petRaw);
            MessageSerializer.WriteList_LookPetSkill(writer, m_petSkill);
            MessageSerializer.WriteList_LookPetEquipInfo(writer, m_equalInfo);
            MessageSerializer.WriteList_Single(writer, m_petPropValues);
            return (int)(writer.BaseStream.Position - position);
        }

        /// <summary>
        /// Reads back the same nine fields in the same order Serialize writes them; the three lists
        /// come last.
        /// </summary>
        public override int Deserialize(System.IO.BinaryReader reader)
        {
            long position = reader.BaseStream.Position;
            m_petID = MessageSerializer.Read_UInt16(reader);
            m_petStar = MessageSerializer.Read_Byte(reader);
            m_petname = MessageSerializer.Read_String(reader);
            m_petForce = MessageSerializer.Read_UInt32(reader);
            m_petColNum = MessageSerializer.Read_UInt16(reader);
            m_petRaw = MessageSerializer.Read_Byte(reader);
            m_petSkill = MessageSerializer.ReadList_LookPetSkill(reader);
            m_equalInfo = MessageSerializer.ReadList_LookPetEquipInfo(reader);
            m_petPropValues = MessageSerializer.ReadList_Single(reader);
            return (int)(reader.BaseStream.Position - position);
        }
    }

    /// <summary>
    /// A weapon ID byte followed by two unsigned 16-bit levels.
    /// </summary>
    public class LookGodWeaponInfo : SerializeAble
    {
        public byte m_weaponID;
        public ushort m_weaponLevel;
        public ushort m_skillLevel;
        public LookGodWeaponInfo()
        {
        }

        public override int Serialize(System.IO.BinaryWriter writer)
        {
            long position = writer.BaseStream.Position;
            MessageSerializer.Write_Byte(writer, m_weaponID);
            MessageSerializer.Write_UInt16(writer, m_weaponLevel);
            MessageSerializer.Write_UInt16(writer, m_skillLevel);
            return (int)(writer.BaseStream.Position - position);
        }

        public override int Deserialize(System.IO.BinaryReader reader)
        {
            long position = reader.BaseStream.Position;
            m_weaponID = MessageSerializer.Read_Byte(reader);
            m_weaponLevel = MessageSerializer.Read_UInt16(reader);
            m_skillLevel = MessageSerializer.Read_UInt16(reader);
            return (int)(reader.BaseStream.Position - position);
        }
    }

    /// <summary>
    /// Largest incoming message here: 22 fields, with scalars first, then a string, then lists and
    /// nested records.
    /// </summary>
    public class GS2U_LookRPInfo_Result : BaseMessage
    {
        public const MessageType ID = (MessageType)3869;
        public ulong m_roleID;
        public byte m_career;
        public byte m_level;
        public uint m_roleForce;
        public byte m_equipHonorLevel;
        public byte m_activePart;
        /// <summary>
        /// Starts as an empty string, but Deserialize always overwrites it with whatever
        /// Read_String returns.
        /// </summary>
        public string m_guildName = string.Empty;
        public byte m_guileLevel;
        /// <summary>
        /// m_vipLevel, m_playerKillValue and m_wingLevel are signed types, so negative values can
        /// come across the wire.
        /// </summary>
        public short m_vipLevel;
        public int m_playerKillValue;
        public int m_wingLevel;
        public System.Collections.Generic.List<uint> m_titleList;
        public System.Collections.Generic.List<float> m_propValues;
        public System.Collections.Generic.List<EquipItemInfo> m_equips;
        public System.Collections.Generic.List<LookGemInfo> m_gemInfo;
        public System.Collections.Generic.List<uint> m_fashionList;
        public System.Collections.Generic.List<LookWakeInfo> m_wakeInfo;
        public System.Collections.Generic.List<LookGodWeaponInfo> m_weaponInfo;
        public LookPetInfo m_petInfo;
        public System.Collections.Generic.List<EquipRefineLevel> m_equipRefines;
        public System.Collections.Generic.List<EquipStarLevel> m_equipStar;
        public PlayerPersonalityInfo m_personalityInfo;
        public GS2U_LookRPInfo_Result()
        {
        }

        /// <summary>
        /// Follows the same build-then-deserialize pattern as the other GS2U factories here.
        /// </summary>
        public static BaseMessage Create(System.IO.BinaryReader s)
        {
            GS2U_LookRPInfo_Result gS2U_LookRPInfo_Result = new GS2U_LookRPInfo_Result();
            gS2U_LookRPInfo_Result.Deserialize(s);
            return gS2U_LookRPInfo_Result;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_LookRPInfo_Result;
        }

        /// <summary>
        /// Every field's offset depends on the lengths of the variable-size fields before it, so a
        /// mismatch in any one read moves all the later reads out of place.
        /// </summary>
        public override int Deserialize(System.IO.BinaryReader reader)
        {
            long position = reader.BaseStream.Position;
            m_roleID = MessageSerializer.Read_UInt64(reader);
            m_career = MessageSerializer.Read_Byte(reader);
            m_level = MessageSerializer.Read_Byte(reader);
            m_roleForce = MessageSerializer.Read_UInt32(reader);
            m_equipHonorLevel = MessageSerializer.Read_Byte(reader);
            m_activePart = MessageSerializer.Read_Byte(reader);
            // The guild name is the first variable-length field, so everything from m_guileLevel
            // onward starts at an offset that depends on the name's length.
            m_guildName = MessageSerializer.Read_String(reader);
            m_guileLevel = MessageSerializer.Read_Byte(reader);
            m_vipLevel = MessageSerializer.Read_Int16(reader);
            m_playerKillValue = MessageSerializer.Read_Int32(reader);
            m_wingLevel = MessageSerializer.Read_Int32(reader);
            // The two ReadList_UInt32 calls (titles here, fashion below) are told apart only by
            // their position in the sequence.
            m_titleList = MessageSerializer.ReadList_UInt32(reader);
            m_propValues = MessageSerializer.ReadList_Single(reader);
            m_equips = MessageSerializer.ReadList_EquipItemInfo(reader);
            m_gemInfo = MessageSerializer.ReadList_LookGemInfo(reader);
            m_fashionList = MessageSerializer.ReadList_UInt32(reader);
            m_wakeInfo = MessageSerializer.ReadList_LookWakeInfo(reader);
            m_weaponInfo = MessageSerializer.ReadList_LookGodWeaponInfo(reader);
            // A single nested LookPetInfo sits between the god-weapon list and the refine list,
            // and its own string and lists make its size variable.
            m_petInfo = MessageSerializer.Read_LookPetInfo(reader);
            m_equipRefines = MessageSerializer.ReadList_EquipRefineLevel(reader);
            m_equipStar = MessageSerializer.ReadList_EquipStarLevel(reader);
            m_personalityInfo = MessageSerializer.Read_PlayerPersonalityInfo(reader);
            // The count is measured across all 22 fields, including the nested records and lists.
            return (int)(reader.BaseStream.Position - position);
        }
    }
}
