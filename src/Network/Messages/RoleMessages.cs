/*
 * Defines the binary wire records and messages for role state, properties, movement and map
 * changes, each reading or writing its fields strictly in declaration order through the shared
 * MessageSerializer helpers. SerializeAble records such as PosInfo, BuffBaseInfo and the Prop*
 * types are nested inside BaseMessage types, and the *_List classes give the serializer named List
 * types to return. Incoming GS2U messages are built by a static Create that runs Deserialize on
 * the reader; outgoing U2GS and C2S messages only override Serialize; the two Any_ messages do
 * both. Every Serialize and Deserialize returns the bytes it consumed or produced, taken from the
 * stream position.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.IO;

using Network;

namespace Network.Messages
{
  /// <summary>
  /// Role snapshot nested inside GS2U_PlayerBaseInfo; Serialize and Deserialize list the same
  /// fields in the same order with the same helper types, which keeps a write-then-read round trip
  /// aligned.
  /// </summary>
  public class RoleBaseInfo : SerializeAble 
  {
    public UInt32 m_code = (UInt32)0;
    public UInt64 m_roleID = (UInt64)0;
    public String m_name = string.Empty;
    public float m_x = (float)0;
    public float m_y = (float)0;
    public Int16 m_level = (Int16)0;
    public sbyte m_camp = (sbyte)0;
    public sbyte m_career = (sbyte)0;
    public sbyte m_vip = (sbyte)0;
    public byte m_hp_per = (byte)0;
    public UInt32 m_exp = (UInt32)0;
    public UInt32 m_maxExp = (UInt32)0;
    public UInt32 m_cur_hp = (UInt32)0;
    public UInt32 m_max_hp = (UInt32)0;
    public UInt32 m_mp = (UInt32)0;
    public UInt16 m_mountID = (UInt16)0;
    public byte m_pkMode = (byte)0;
    public UInt16 m_maxCourage = (UInt16)0;
    /// <summary>
    /// The three list fields have no initializer, so they stay null until Deserialize or a caller
    /// assigns them; Serialize passes them to the list writers as they are.
    /// </summary>
    public List<MoneyInit> m_moneys;
    public List<visibleEquip> m_visible_equips;
    public List<refineLevel> m_refine_levels;

    public RoleBaseInfo()
    {
    }

    
    /// <summary>
    /// Writes every field in declaration order and returns the byte count as the change in stream
    /// position, so the base stream must report Position.
    /// </summary>
    public override int Serialize(BinaryWriter writer)
    {
      // The start position is saved before any write so the return value covers only this record,
      // even when the writer already holds earlier data.
      long os = writer.BaseStream.Position;
      MessageSerializer.Write_UInt32(writer, m_code);
      MessageSerializer.Write_UInt64(writer, m_roleID);
      // The name is variable-length, so every later field's offset depends on its length; nothing
      // past this point sits at a fixed offset.
      MessageSerializer.Write_String(writer, m_name);
      MessageSerializer.Write_Single(writer, m_x);
      MessageSerializer.Write_Single(writer, m_y);
      MessageSerializer.Write_Int16(writer, m_level);
      MessageSerializer.Write_SByte(writer, m_camp);
      MessageSerializer.Write_SByte(writer, m_career);
      MessageSerializer.Write_SByte(writer, m_vip);
      MessageSerializer.Write_Byte(writer, m_hp_per);
      MessageSerializer.Write_UInt32(writer, m_exp);
      MessageSerializer.Write_UInt32(writer, m_maxExp);
      MessageSerializer.Write_UInt32(writer, m_cur_hp);
      MessageSerializer.Write_UInt32(writer, m_max_hp);
      MessageSerializer.Write_UInt32(writer, m_mp);
      MessageSerializer.Write_UInt16(writer, m_mountID);
      MessageSerializer.Write_Byte(writer, m_pkMode);
      MessageSerializer.Write_UInt16(writer, m_maxCourage);
      // The three lists follow all scalar fields; Deserialize reads them in this same order, and
      // moving one would shift every later read.
      MessageSerializer.WriteList_MoneyInit(writer, m_moneys);
      MessageSerializer.WriteList_visibleEquip(writer, m_visible_equips);
      MessageSerializer.WriteList_refineLevel(writer, m_refine_levels);
      // Example: a writer at position 100 that reaches 163 after the last list returns 63; the
      // long difference is narrowed to int.
      return (int)(writer.BaseStream.Position - os);
    }

    /// <summary>
    /// Reads the fields back in the exact order Serialize wrote them, and returns how far the
    /// reader advanced.
    /// </summary>
    public override int Deserialize(BinaryReader reader)
    {
      long os = reader.BaseStream.Position;
      // Each read advances the reader, so a wrong width here misaligns every later field instead
      // of failing on this one.
      m_code = MessageSerializer.Read_UInt32( reader );
      m_roleID = MessageSerializer.Read_UInt64( reader );
      m_name = MessageSerializer.Read_String( reader );
      m_x = MessageSerializer.Read_Single( reader );
      m_y = MessageSerializer.Read_Single( reader );
      m_level = MessageSerializer.Read_Int16( reader );
      m_camp = MessageSerializer.Read_SByte( reader );
      m_career = MessageSerializer.Read_SByte( reader );
      m_vip = MessageSerializer.Read_SByte( reader );
      m_hp_per = MessageSerializer.Read_Byte( reader );
      m_exp = MessageSerializer.Read_UInt32( reader );
      m_maxExp = MessageSerializer.Read_UInt32( reader );
      m_cur_hp = MessageSerializer.Read_UInt32( reader );
      m_max_hp = MessageSerializer.Read_UInt32( reader );
      m_mp = MessageSerializer.Read_UInt32( reader );
      m_mountID = MessageSerializer.Read_UInt16( reader );
      m_pkMode = MessageSerializer.Read_Byte( reader );
      m_maxCourage = MessageSerializer.Read_UInt16( reader );
      // Each list read replaces any list the caller had stored, so earlier contents are not
      // merged.
      m_moneys = MessageSerializer.ReadList_MoneyInit(reader);
      m_visible_equips = MessageSerializer.ReadList_visibleEquip(reader);
      m_refine_levels = MessageSerializer.ReadList_refineLevel(reader);
      return (int)(reader.BaseStream.Position - os);
    }
  }
  /// <summary>
  /// Inbound message carrying one unsigned blood value and nothing else.
  /// </summary>
  public class GS2U_PlayerBlood : BaseMessage
  {
    /// <summary>
    /// ID is a MessageType cast from a number, while GetId returns a named enum member; nothing in
    /// this class ties the two together, so changing one leaves the other as it is.
    /// </summary>
    public const MessageType ID = (MessageType)52109;
    public UInt32 m_blood = (UInt32)0;

    public GS2U_PlayerBlood()
    {
    }

    /// <summary>
    /// Factory with the signature shared by every inbound message: it builds an empty instance,
    /// fills it from the reader and hands it back as a BaseMessage.
    /// </summary>
    public static BaseMessage Create(BinaryReader s)
    {
      GS2U_PlayerBlood dest = new GS2U_PlayerBlood();
      // The byte count from Deserialize is dropped, so the caller cannot see from this call how
      // far the reader moved.
      dest.Deserialize( s ); 
      return dest;
    }

    public override MessageType GetId()
    {
      // The type is reported through this override rather than through the ID constant.
      return MessageType.MSG_GS2U_PlayerBlood;
    }

    public override int Deserialize(BinaryReader reader)
    {
      // The reader's position before the read is the base for the returned count; one UInt32 read
      // moves it by whatever width Read_UInt32 uses.
      long os = reader.BaseStream.Position;
      m_blood = MessageSerializer.Read_UInt32( reader );
      return (int)(reader.BaseStream.Position - os);
    }
  }
  /// <summary>
  /// Inbound message whose body is a single nested RoleBaseInfo record.
  /// </summary>
  public class GS2U_PlayerBaseInfo : BaseMessage
  {
    public const MessageType ID = (MessageType)25296;
    public RoleBaseInfo m_baseInfo;

    public GS2U_PlayerBaseInfo()
    {
    }

    public static BaseMessage Create(BinaryReader s)
    {
      GS2U_PlayerBaseInfo dest = new GS2U_PlayerBaseInfo();
      dest.Deserialize( s ); 
      return dest;
    }

    public override MessageType GetId()
    {
      return MessageType.MSG_GS2U_PlayerBaseInfo;
    }

    public override int Deserialize(BinaryReader reader)
    {
      long os = reader.BaseStream.Position;
      // Reading the nested record advances the same reader, so the returned count covers the whole
      // RoleBaseInfo, including its string and three lists.
      m_baseInfo = MessageSerializer.Read_RoleBaseInfo( reader );
      return (int)(reader.BaseStream.Position - os);
    }
  }
  /// <summary>
  /// Pairs a byte index with a float value; entries in GS2U_BattlePropList are read one by one from
  /// this layout.
  /// </summary>
  public class BattleProp : SerializeAble 
  {
    /// <summary>
    /// The index is a single byte, so it can only hold values from 0 to 255.
    /// </summary>
    public Byte m_index = (Byte)0;
    public float m_value = (float)0;

    public BattleProp()
    {
    }

    
    public override int Serialize(BinaryWriter writer)
    {
      long os = writer.BaseStream.Position;
      MessageSerializer.Write_Byte(writer, m_index);
      MessageSerializer.Write_Single(writer, m_value);
      return (int)(writer.BaseStream.Position - os);
    }

    public override int Deserialize(BinaryReader reader)
    {
      long os = reader.BaseStream.Position;
      m_index = MessageSerializer.Read_Byte( reader );
      m_value = MessageSerializer.Read_Single( reader );
      return (int)(reader.BaseStream.Position - os);
    }
  }
  /// <summary>
  /// Named List subclass that the list readers return; the capacity overload only presizes storage
  /// and adds no entries.
  /// </summary>
  public class BattleProp_List : List<BattleProp>
  {
    public BattleProp_List(int capacity) : base(capacity)
    {
    }
    public BattleProp_List() : base()
    {
    }
  }

  /// <summary>
  /// Buff entry used in GS2U_LookInfoPlayer: a 64-bit buff uid, then a 32-bit buff id, then a
  /// 32-bit time, always in that order.
  /// </summary>
  public class BuffBaseInfo : SerializeAble 
  {
    public UInt64 m_buffUID = (UInt64)0;
    public UInt32 m_buffID = (UInt32)0;
    public UInt32 m_time = (UInt32)0;

    public BuffBaseInfo()
    {
    }

    
    public override int Serialize(BinaryWriter writer)
    {
      long os = writer.BaseStream.Position;
      MessageSerializer.Write_UInt64(writer, m_buffUID);
      MessageSerializer.Write_UInt32(writer, m_buffID);
      MessageSerializer.Write_UInt32(writer, m_time);
      return (int)(writer.BaseStream.Position - os);
    }

    public override int Deserialize(BinaryReader reader)
    {
      long os = reader.BaseStream.Position;
      m_buffUID = MessageSerializer.Read_UInt64( reader );
      m_buffID = MessageSerializer.Read_UInt32( reader );
      m_time = MessageSerializer.Read_UInt32( reader );
      return (int)(reader.BaseStream.Position - os);
    }
  }
  /// <summary>
  /// Named list of BuffBaseInfo, returned by ReadList_BuffBaseInfo.
  /// </summary>
  public class BuffBaseInfo_List : List<BuffBaseInfo>
  {
    public BuffBaseInfo_List(int capacity) : base(capacity)
    {
    }
    public BuffBaseInfo_List() : base()
    {
    }
  }
  /// <summary>
  /// Inbound message with a code, a 16-bit id and a list of indexed float properties.
  /// </summary>
  public class GS2U_BattlePropList : BaseMessage
  {
    public const MessageType ID = (MessageType)28245;
    public UInt32 m_code = (UInt32)0;
    public UInt16 m_id = (UInt16)0;
    public BattleProp_List m_battleProp;

    public GS2U_BattlePropList()
    {
    }

    public static BaseMessage Create(BinaryReader s)
    {
      GS2U_BattlePropList dest = new GS2U_BattlePropList();
      dest.Deserialize( s ); 
      return dest;
    }

    public override MessageType GetId()
    {
      return MessageType.MSG_GS2U_BattlePropList;
    }

    public override int Deserialize(BinaryReader reader)
    {
      long os = reader.BaseStream.Position;
      m_code = MessageSerializer.Read_UInt32( reader );
      m_id = MessageSerializer.Read_UInt16( reader );
      // The list comes last, so its length prefix or terminator, as MessageSerializer defines it,
      // is the final part of this message.
      m_battleProp = MessageSerializer.ReadList_BattleProp(reader);
      return (int)(reader.BaseStream.Position - os);
    }
  }
  /// <summary>
  /// Inbound message carrying bare floats with no index, unlike the byte index each BattleProp
  /// entry holds, so a value is known only by its place in the list.
  /// </summary>
  public class GS2U_AllBattleProp : BaseMessage
  {
    public const MessageType ID = (MessageType)46744;
    public UInt32 m_code = (UInt32)0;
    public List<Single> m_battlePropInfo;

    public GS2U_AllBattleProp()
    {
    }

    public static BaseMessage Create(BinaryReader s)
    {
      GS2U_AllBattleProp dest = new GS2U_AllBattleProp();
      dest.Deserialize( s ); 
      return dest;
    }

    public override MessageType GetId()
    {
      return MessageType.MSG_GS2U_AllBattleProp;
    }

    public override int Deserialize(BinaryReader reader)
    {
      long os = reader.BaseStream.Position;
      m_code = MessageSerializer.Read_UInt32( reader );
      // The reader returns a List<Single>, not a named list type, and the result replaces
      // m_battlePropInfo.
      m_battlePropInfo = MessageSerializer.ReadList_Single(reader);
      return (int)(reader.BaseStream.Position - os);
    }
  }

  /// <summary>
  /// Two-float position record, nested as a single value in GS2U_TransferNewPos and as lists in the
  /// move messages.
  /// </summary>
  public class PosInfo : SerializeAble 
  {
    public float m_x = (float)0;
    public float m_y = (float)0;

    public PosInfo()
    {
    }

    
    public override int Serialize(BinaryWriter writer)
    {
      long os = writer.BaseStream.Position;
      // Example: a writer moving from position 40 to 48 over these two writes makes Serialize
      // return 8.
      MessageSerializer.Write_Single(writer, m_x);
      MessageSerializer.Write_Single(writer, m_y);
      return (int)(writer.BaseStream.Position - os);
    }

    public override int Deserialize(BinaryReader reader)
    {
      long os = reader.BaseStream.Position;
      m_x = MessageSerializer.Read_Single( reader );
      m_y = MessageSerializer.Read_Single( reader );
      return (int)(reader.BaseStream.Position - os);
    }
  }
  /// <summary>
  /// Named list of PosInfo used by U2GS_MoveTo, GS2U_MoveInfo and GS2U_LookInfoPlayer.
  /// </summary>
  public class PosInfo_List : List<PosInfo>
  {
    public PosInfo_List(int capacity) : base(capacity)
    {
    }
    public PosInfo_List() : base()
    {
    }
  }
  /// <summary>
  /// Inbound view of another player, read as a fixed sequence of scalars followed by five lists; it
  /// does not reuse RoleBaseInfo and orders its fields differently.
  /// </summary>
  public class GS2U_LookInfoPlayer : BaseMessage
  {
    public const MessageType ID = (MessageType)18166;
    public UInt32 m_code = (UInt32)0;
    public UInt64 m_roleID = (UInt64)0;
    public String m_name = string.Empty;
    public float m_x = (float)0;
    public float m_y = (float)0;
    /// <summary>
    /// Career is read here as an unsigned byte, while RoleBaseInfo reads it as sbyte; each message
    /// reads its own field widths and signs independently.
    /// </summary>
    public byte m_career = (byte)0;
    public sbyte m_camp = (sbyte)0;
    public float m_move_speed = (float)0;
    public Int16 m_level = (Int16)0;
    public byte m_hp_per = (byte)0;
    public UInt16 m_petID = (UInt16)0;
    public String m_servername = string.Empty;
    public byte m_pkMode = (byte)0;
    public List<UInt32> m_pet_list;
    public PosInfo_List m_move_list;
    public BuffBaseInfo_List m_buffs;
    public List<visibleEquip> m_visible_equips;
    public List<refineLevel> m_refine_levels;

    public GS2U_LookInfoPlayer()
    {
    }

    public static BaseMessage Create(BinaryReader s)
    {
      GS2U_LookInfoPlayer dest = new GS2U_LookInfoPlayer();
      dest.Deserialize( s ); 
      return dest;
    }

    public override MessageType GetId()
    {
      return MessageType.MSG_GS2U_LookInfoPlayer;
    }

    public override int Deserialize(BinaryReader reader)
    {
      long os = reader.BaseStream.Position;
      m_code = MessageSerializer.Read_UInt32( reader );
      m_roleID = MessageSerializer.Read_UInt64( reader );
      // Name and server name are both variable-length strings, so the offsets after each depend on
      // the string lengths.
      m_name = MessageSerializer.Read_String( reader );
      m_x = MessageSerializer.Read_Single( reader );
      m_y = MessageSerializer.Read_Single( reader );
      m_career = MessageSerializer.Read_Byte( reader );
      m_camp = MessageSerializer.Read_SByte( reader );
      m_move_speed = MessageSerializer.Read_Single( reader );
      m_level = MessageSerializer.Read_Int16( reader );
      m_hp_per = MessageSerializer.Read_Byte( reader );
      m_petID = MessageSerializer.Read_UInt16( reader );
      m_servername = MessageSerializer.Read_String( reader );
      m_pkMode = MessageSerializer.Read_Byte( reader );
      // The five lists are read in this fixed order; a sender must write them the same way or
      // every later list lands in the wrong field.
      m_pet_list = MessageSerializer.ReadList_UInt32(reader);
      m_move_list = MessageSerializer.ReadList_PosInfo(reader);
      m_buffs = MessageSerializer.ReadList_BuffBaseInfo(reader);
      m_visible_equips = MessageSerializer.ReadList_visibleEquip(reader);
      m_refine_levels = MessageSerializer.ReadList_refineLevel(reader);
      return (int)(reader.BaseStream.Position - os);
    }
  }
  /// <summary>
  /// Property entry holding a 16-bit index and a signed 32-bit value, read in that order.
  /// </summary>
  public class PropInt : SerializeAble 
  {
    public UInt16 m_index = (UInt16)0;
    public Int32 m_value = (Int32)0;

    public PropInt()
    {
    }

    
    public override int Serialize(BinaryWriter writer)
    {
      long os = writer.BaseStream.Position;
      MessageSerializer.Write_UInt16(writer, m_index);
      MessageSerializer.Write_Int32(writer, m_value);
      return (int)(writer.BaseStream.Position - os);
    }

    public override int Deserialize(BinaryReader reader)
    {
      long os = reader.BaseStream.Position;
      m_index = MessageSerializer.Read_UInt16( reader );
      m_value = MessageSerializer.Read_Int32( reader );
      return (int)(reader.BaseStream.Position - os);
    }
  }
  /// <summary>
  /// Named list returned by ReadList_PropInt and stored in GS2U_PropSync.m_ints.
  /// </summary>
  public class PropInt_List : List<PropInt>
  {
    public PropInt_List(int capacity) : base(capacity)
    {
    }
    public PropInt_List() : base()
    {
    }
  }

  /// <summary>
  /// Property entry pairing a 16-bit index with an unsigned 64-bit value.
  /// </summary>
  public class PropInt64 : SerializeAble 
  {
    public UInt16 m_index = (UInt16)0;
    public UInt64 m_value = (UInt64)0;

    public PropInt64()
    {
    }

    
    public override int Serialize(BinaryWriter writer)
    {
      long os = writer.BaseStream.Position;
      MessageSerializer.Write_UInt16(writer, m_index);
      MessageSerializer.Write_UInt64(writer, m_value);
      return (int)(writer.BaseStream.Position - os);
    }

    public override int Deserialize(BinaryReader reader)
    {
      long os = reader.BaseStream.Position;
      m_index = MessageSerializer.Read_UInt16( reader );
      m_value = MessageSerializer.Read_UInt64( reader );
      return (int)(reader.BaseStream.Position - os);
    }
  }
  /// <summary>
  /// Named list of PropInt64 entries for GS2U_PropSync.m_int64s.
  /// </summary>
  public class PropInt64_List : List<PropInt64>
  {
    public PropInt64_List(int capacity) : base(capacity)
    {
    }
    public PropInt64_List() : base()
    {
    }
  }

  /// <summary>
  /// Property entry pairing a 16-bit index with a single-precision float.
  /// </summary>
  public class PropFloat : SerializeAble 
  {
    public UInt16 m_index = (UInt16)0;
    public float m_value = (float)0;

    public PropFloat()
    {
    }

    
    public override int Serialize(BinaryWriter writer)
    {
      long os = writer.BaseStream.Position;
      MessageSerializer.Write_UInt16(writer, m_index);
      MessageSerializer.Write_Single(writer, m_value);
      return (int)(writer.BaseStream.Position - os);
    }

    public override int Deserialize(BinaryReader reader)
    {
      long os = reader.BaseStream.Position;
      m_index = MessageSerializer.Read_UInt16( reader );
      m_value = MessageSerializer.Read_Single( reader );
      return (int)(reader.BaseStream.Position - os);
    }
  }
  /// <summary>
  /// Named list of PropFloat entries for GS2U_PropSync.m_floats.
  /// </summary>
  public class PropFloat_List : List<PropFloat>
  {
    public PropFloat_List(int capacity) : base(capacity)
    {
    }
    public PropFloat_List() : base()
    {
    }
  }

  /// <summary>
  /// Property entry with a 16-bit index and a string value; unlike the other Prop types it has no
  /// named list class, so GS2U_PropSync keeps it in a plain List&lt;PropString&gt;.
  /// </summary>
  public class PropString : SerializeAble 
  {
    public UInt16 m_index = (UInt16)0;
    public String m_value = string.Empty;

    public PropString()
    {
    }

    
    public override int Serialize(BinaryWriter writer)
    {
      long os = writer.BaseStream.Position;
      MessageSerializer.Write_UInt16(writer, m_index);
      MessageSerializer.Write_String(writer, m_value);
      return (int)(writer.BaseStream.Position - os);
    }

    public override int Deserialize(BinaryReader reader)
    {
      long os = reader.BaseStream.Position;
      m_index = MessageSerializer.Read_UInt16( reader );
      m_value = MessageSerializer.Read_String( reader );
      return (int)(reader.BaseStream.Position - os);
    }
  }
  /// <summary>
  /// Inbound property update holding a code and four typed lists, so one message can carry int,
  /// 64-bit, float and string properties together.
  /// </summary>
  public class GS2U_PropSync : BaseMessage
  {
    public const MessageType ID = (MessageType)30926;
    public UInt32 m_code = (UInt32)0;
    public PropInt_List m_ints;
    public PropInt64_List m_int64s;
    public PropFloat_List m_floats;
    public List<PropString> m_strs;

    public GS2U_PropSync()
    {
    }

    public static BaseMessage Create(BinaryReader s)
    {
      GS2U_PropSync dest = new GS2U_PropSync();
      dest.Deserialize( s ); 
      return dest;
    }

    public override MessageType GetId()
    {
      return MessageType.MSG_GS2U_PropSync;
    }

    public override int Deserialize(BinaryReader reader)
    {
      long os = reader.BaseStream.Position;
      m_code = MessageSerializer.Read_UInt32( reader );
      // The typed lists are read in the order ints, int64s, floats, strings; swapping any two
      // would make the reader parse one entry layout as another.
      m_ints = MessageSerializer.ReadList_PropInt(reader);
      m_int64s = MessageSerializer.ReadList_PropInt64(reader);
      m_floats = MessageSerializer.ReadList_PropFloat(reader);
      m_strs = MessageSerializer.ReadList_PropString(reader);
      return (int)(reader.BaseStream.Position - os);
    }
  }
  /// <summary>
  /// Inbound message carrying a code and one nested visibleEquip record.
  /// </summary>
  public class GS2U_BroadcastVisibleEquipOn : BaseMessage
  {
    public const MessageType ID = (MessageType)42110;
    public UInt32 m_code = (UInt32)0;
    public visibleEquip m_equip;

    public GS2U_BroadcastVisibleEquipOn()
    {
    }

    public static BaseMessage Create(BinaryReader s)
    {
      GS2U_BroadcastVisibleEquipOn dest = new GS2U_BroadcastVisibleEquipOn();
      dest.Deserialize( s ); 
      return dest;
    }

    public override MessageType GetId()
    {
      return MessageType.MSG_GS2U_BroadcastVisibleEquipOn;
    }

    public override int Deserialize(BinaryReader reader)
    {
      long os = reader.BaseStream.Position;
      m_code = MessageSerializer.Read_UInt32( reader );
      // The nested equip record is read from the same reader right after the code, so its bytes
      // count toward this message's return value.
      m_equip = MessageSerializer.Read_visibleEquip( reader );
      return (int)(reader.BaseStream.Position - os);
    }
  }
  /// <summary>
  /// Inbound message with two UInt32 values, a code and a type.
  /// </summary>
  public class GS2U_BroadcastVisibleEquipOff : BaseMessage
  {
    public const MessageType ID = (MessageType)46672;
    public UInt32 m_code = (UInt32)0;
    public UInt32 m_type = (UInt32)0;

    public GS2U_BroadcastVisibleEquipOff()
    {
    }

    public static BaseMessage Create(BinaryReader s)
    {
      GS2U_BroadcastVisibleEquipOff dest = new GS2U_BroadcastVisibleEquipOff();
      dest.Deserialize( s ); 
      return dest;
    }

    public override MessageType GetId()
    {
      return MessageType.MSG_GS2U_BroadcastVisibleEquipOff;
    }

    public override int Deserialize(BinaryReader reader)
    {
      long os = reader.BaseStream.Position;
      m_code = MessageSerializer.Read_UInt32( reader );
      m_type = MessageSerializer.Read_UInt32( reader );
      return (int)(reader.BaseStream.Position - os);
    }
  }
  /// <summary>
  /// Inbound message of two UInt32 values followed by one signed byte, in that order.
  /// </summary>
  public class GS2U_HateInfo : BaseMessage
  {
    public const MessageType ID = (MessageType)11948;
    public UInt32 m_code = (UInt32)0;
    public UInt32 m_hateCode = (UInt32)0;
    public sbyte m_opreate = (sbyte)0;

    public GS2U_HateInfo()
    {
    }

    public static BaseMessage Create(BinaryReader s)
    {
      GS2U_HateInfo dest = new GS2U_HateInfo();
      dest.Deserialize( s ); 
      return dest;
    }

    public override MessageType GetId()
    {
      return MessageType.MSG_GS2U_HateInfo;
    }

    public override int Deserialize(BinaryReader reader)
    {
      long os = reader.BaseStream.Position;
      m_code = MessageSerializer.Read_UInt32( reader );
      m_hateCode = MessageSerializer.Read_UInt32( reader );
      // The last field is a single signed byte, so it ranges from -128 to 127.
      m_opreate = MessageSerializer.Read_SByte( reader );
      return (int)(reader.BaseStream.Position - os);
    }
  }
  /// <summary>
  /// Inbound message carrying a code and one nested PosInfo position.
  /// </summary>
  public class GS2U_TransferNewPos : BaseMessage
  {
    public const MessageType ID = (MessageType)22727;
    public UInt32 m_code = (UInt32)0;
    public PosInfo m_pos;

    public GS2U_TransferNewPos()
    {
    }

    public static BaseMessage Create(BinaryReader s)
    {
      GS2U_TransferNewPos dest = new GS2U_TransferNewPos();
      dest.Deserialize( s ); 
      return dest;
    }

    public override MessageType GetId()
    {
      return MessageType.MSG_GS2U_TransferNewPos;
    }

    public override int Deserialize(BinaryReader reader)
    {
      long os = reader.BaseStream.Position;
      m_code = MessageSerializer.Read_UInt32( reader );
      // The nested PosInfo is read in place, so the position record adds its two floats to this
      // message's byte count.
      m_pos = MessageSerializer.Read_PosInfo( reader );
      return (int)(reader.BaseStream.Position - os);
    }
  }

  /// <summary>
  /// Outbound message with only Serialize and no Create, so it is only built locally and written: a
  /// code, a target x and y, then a list of positions.
  /// </summary>
  public class U2GS_MoveTo : BaseMessage
  {
    public const MessageType ID = (MessageType)1578;
    public UInt32 m_code = (UInt32)0;
    public float m_posX = (float)0;
    public float m_posY = (float)0;
    public PosInfo_List m_posInfos;

    public U2GS_MoveTo()
    {
    }

    
    public override MessageType GetId()
    {
      return MessageType.MSG_U2GS_MoveTo;
    }

    public override int Serialize(BinaryWriter writer)
    {
      long os = writer.BaseStream.Position;
      MessageSerializer.Write_UInt32(writer, m_code);
      MessageSerializer.Write_Single(writer, m_posX);
      MessageSerializer.Write_Single(writer, m_posY);
      // The position list goes after the three scalars; null or empty handling of m_posInfos is
      // left to WriteList_PosInfo, since nothing here checks it.
      MessageSerializer.WriteList_PosInfo(writer, m_posInfos);
      return (int)(writer.BaseStream.Position - os);
    }
  }

  /// <summary>
  /// Outbound stop request with a code and an x, y position; it relies on the implicit
  /// parameterless constructor.
  /// </summary>
  public class U2GS_StopMove : BaseMessage
  {
    public const MessageType ID = (MessageType)41869;
    public UInt32 m_code = (UInt32)0;
    public float m_posX = (float)0;
    public float m_posY = (float)0;

    
    public override MessageType GetId()
    {
      return MessageType.MSG_U2GS_StopMove;
    }

    public override int Serialize(BinaryWriter writer)
    {
      long os = writer.BaseStream.Position;
      MessageSerializer.Write_UInt32(writer, m_code);
      MessageSerializer.Write_Single(writer, m_posX);
      MessageSerializer.Write_Single(writer, m_posY);
      return (int)(writer.BaseStream.Position - os);
    }
  }
  /// <summary>
  /// Inbound message with a code and an x, y pair, read as UInt32, float, float.
  /// </summary>
  public class GS2U_ShiftTo : BaseMessage
  {
    public const MessageType ID = (MessageType)33489;
    public UInt32 m_code = (UInt32)0;
    public float m_posX = (float)0;
    public float m_posY = (float)0;

    public GS2U_ShiftTo()
    {
    }

    public static BaseMessage Create(BinaryReader s)
    {
      GS2U_ShiftTo dest = new GS2U_ShiftTo();
      dest.Deserialize( s ); 
      return dest;
    }

    public override MessageType GetId()
    {
      return MessageType.MSG_GS2U_ShiftTo;
    }

    public override int Deserialize(BinaryReader reader)
    {
      long os = reader.BaseStream.Position;
      m_code = MessageSerializer.Read_UInt32( reader );
      m_posX = MessageSerializer.Read_Single( reader );
      m_posY = MessageSerializer.Read_Single( reader );
      return (int)(reader.BaseStream.Position - os);
    }
  }
  /// <summary>
  /// Inbound stop notice with the same code, x, y layout as U2GS_StopMove, but read rather than
  /// written.
  /// </summary>
  public class GS2U_StopMove : BaseMessage
  {
    public const MessageType ID = (MessageType)35067;
    public UInt32 m_code = (UInt32)0;
    public float m_posX = (float)0;
    public float m_posY = (float)0;

    public GS2U_StopMove()
    {
    }

    public static BaseMessage Create(BinaryReader s)
    {
      GS2U_StopMove dest = new GS2U_StopMove();
      dest.Deserialize( s ); 
      return dest;
    }

    public override MessageType GetId()
    {
      return MessageType.MSG_GS2U_StopMove;
    }

    public override int Deserialize(BinaryReader reader)
    {
      long os = reader.BaseStream.Position;
      m_code = MessageSerializer.Read_UInt32( reader );
      m_posX = MessageSerializer.Read_Single( reader );
      m_posY = MessageSerializer.Read_Single( reader );
      return (int)(reader.BaseStream.Position - os);
    }
  }
  /// <summary>
  /// Inbound mirror of U2GS_MoveTo: a code, an x and y, then a PosInfo list, read in the same order
  /// that message writes them.
  /// </summary>
  public class GS2U_MoveInfo : BaseMessage
  {
    public const MessageType ID = (MessageType)58171;
    public UInt32 m_code = (UInt32)0;
    public float m_posX = (float)0;
    public float m_posY = (float)0;
    public PosInfo_List m_posInfos;

    public GS2U_MoveInfo()
    {
    }

    public static BaseMessage Create(BinaryReader s)
    {
      GS2U_MoveInfo dest = new GS2U_MoveInfo();
      dest.Deserialize( s ); 
      return dest;
    }

    public override MessageType GetId()
    {
      return MessageType.MSG_GS2U_MoveInfo;
    }

    public override int Deserialize(BinaryReader reader)
    {
      long os = reader.BaseStream.Position;
      m_code = MessageSerializer.Read_UInt32( reader );
      m_posX = MessageSerializer.Read_Single( reader );
      m_posY = MessageSerializer.Read_Single( reader );
      m_posInfos = MessageSerializer.ReadList_PosInfo(reader);
      return (int)(reader.BaseStream.Position - os);
    }
  }
  /// <summary>
  /// Outbound dash request that writes only x and y, with no code field before them, unlike the
  /// other outbound movement messages here.
  /// </summary>
  public class U2GS_DashTo : BaseMessage
  {
    public const MessageType ID = (MessageType)26663;
    public float m_posX = (float)0;
    public float m_posY = (float)0;

    
    public override MessageType GetId()
    {
      return MessageType.MSG_U2GS_DashTo;
    }

    public override int Serialize(BinaryWriter writer)
    {
      long os = writer.BaseStream.Position;
      MessageSerializer.Write_Single(writer, m_posX);
      MessageSerializer.Write_Single(writer, m_posY);
      return (int)(writer.BaseStream.Position - os);
    }
  }
  /// <summary>
  /// Inbound dash notice that, unlike U2GS_DashTo, starts with a UInt32 code before the two floats.
  /// </summary>
  public class GS2U_DashTo : BaseMessage
  {
    public const MessageType ID = (MessageType)13797;
    public UInt32 m_code = (UInt32)0;
    public float m_posX = (float)0;
    public float m_posY = (float)0;

    public GS2U_DashTo()
    {
    }

    public static BaseMessage Create(BinaryReader s)
    {
      GS2U_DashTo dest = new GS2U_DashTo();
      dest.Deserialize( s ); 
      return dest;
    }

    public override MessageType GetId()
    {
      return MessageType.MSG_GS2U_DashTo;
    }

    public override int Deserialize(BinaryReader reader)
    {
      long os = reader.BaseStream.Position;
      m_code = MessageSerializer.Read_UInt32( reader );
      m_posX = MessageSerializer.Read_Single( reader );
      m_posY = MessageSerializer.Read_Single( reader );
      return (int)(reader.BaseStream.Position - os);
    }
  }

  /// <summary>
  /// Message that can be both read and written with one layout: map id, then x, then y; Serialize
  /// and Deserialize list the same fields in the same order, so a round trip returns equal counts.
  /// </summary>
  public class Any_ChangeMap : BaseMessage
  {
    public const MessageType ID = (MessageType)51801;
    public UInt32 m_mapId = (UInt32)0;
    public float m_x = (float)0;
    public float m_y = (float)0;

    public Any_ChangeMap()
    {
    }

    public static BaseMessage Create(BinaryReader s)
    {
      Any_ChangeMap dest = new Any_ChangeMap();
      dest.Deserialize( s ); 
      return dest;
    }

    public override MessageType GetId()
    {
      return MessageType.MSG_Any_ChangeMap;
    }

    /// <summary>
    /// Example: map id, x and y written from position 0 and ending at position 12 make this return
    /// 12.
    /// </summary>
    public override int Serialize(BinaryWriter writer)
    {
      long os = writer.BaseStream.Position;
      MessageSerializer.Write_UInt32(writer, m_mapId);
      MessageSerializer.Write_Single(writer, m_x);
      MessageSerializer.Write_Single(writer, m_y);
      return (int)(writer.BaseStream.Position - os);
    }

    /// <summary>
    /// Reads map id, x, y in the same order Serialize writes them.
    /// </summary>
    public override int Deserialize(BinaryReader reader)
    {
      long os = reader.BaseStream.Position;
      m_mapId = MessageSerializer.Read_UInt32( reader );
      m_x = MessageSerializer.Read_Single( reader );
      m_y = MessageSerializer.Read_Single( reader );
      return (int)(reader.BaseStream.Position - os);
    }
  }
  /// <summary>
  /// Outbound map change carrying a map id and a waypoint name string; there is no Deserialize, so
  /// this type is only written.
  /// </summary>
  public class C2S_ChangeMap : BaseMessage
  {
    public const MessageType ID = (MessageType)45297;
    public UInt32 m_mapId = (UInt32)0;
    public String m_waypointName = string.Empty;

    
    public override MessageType GetId()
    {
      return MessageType.MSG_C2S_ChangeMap;
    }

    public override int Serialize(BinaryWriter writer)
    {
      long os = writer.BaseStream.Position;
      MessageSerializer.Write_UInt32(writer, m_mapId);
      // The waypoint name comes last and has variable length, so the message size grows with the
      // name.
      MessageSerializer.Write_String(writer, m_waypointName);
      return (int)(writer.BaseStream.Position - os);
    }
  }

  /// <summary>
  /// Outbound message with the same map id and waypoint layout as C2S_ChangeMap, but a different
  /// MessageType.
  /// </summary>
  public class U2GS_TransferMap : BaseMessage
  {
    public const MessageType ID = (MessageType)13167;
    public UInt32 m_mapId = (UInt32)0;
    public String m_waypointName = string.Empty;

    
    public override MessageType GetId()
    {
      return MessageType.MSG_U2GS_TransferMap;
    }

    public override int Serialize(BinaryWriter writer)
    {
      long os = writer.BaseStream.Position;
      MessageSerializer.Write_UInt32(writer, m_mapId);
      MessageSerializer.Write_String(writer, m_waypointName);
      return (int)(writer.BaseStream.Position - os);
    }
  }
  /// <summary>
  /// Outbound message with the same map id and waypoint layout again, told apart only by its
  /// MessageType.
  /// </summary>
  public class U2GS_DigTransferMap : BaseMessage
  {
    public const MessageType ID = (MessageType)61093;
    public UInt32 m_mapId = (UInt32)0;
    public String m_waypointName = string.Empty;

    
    public override MessageType GetId()
    {
      return MessageType.MSG_U2GS_DigTransferMap;
    }

    public override int Serialize(BinaryWriter writer)
    {
      long os = writer.BaseStream.Position;
      MessageSerializer.Write_UInt32(writer, m_mapId);
      MessageSerializer.Write_String(writer, m_waypointName);
      return (int)(writer.BaseStream.Position - os);
    }
  }
  /// <summary>
  /// Message that can be both read and written: a UInt32 code then one reason byte, in the same
  /// order both ways.
  /// </summary>
  public class Any_PlayerLogout : BaseMessage
  {
    public const MessageType ID = (MessageType)1702;
    public UInt32 m_code = (UInt32)0;
    public byte m_reason = (byte)0;

    public Any_PlayerLogout()
    {
    }

    public static BaseMessage Create(BinaryReader s)
    {
      Any_PlayerLogout dest = new Any_PlayerLogout();
      dest.Deserialize( s ); 
      return dest;
    }

    public override MessageType GetId()
    {
      return MessageType.MSG_Any_PlayerLogout;
    }

    public override int Serialize(BinaryWriter writer)
    {
      long os = writer.BaseStream.Position;
      MessageSerializer.Write_UInt32(writer, m_code);
      // The reason is written as one unsigned byte, so its value is limited to 0 to 255.
      MessageSerializer.Write_Byte(writer, m_reason);
      return (int)(writer.BaseStream.Position - os);
    }

    public override int Deserialize(BinaryReader reader)
    {
      long os = reader.BaseStream.Position;
      m_code = MessageSerializer.Read_UInt32( reader );
      m_reason = MessageSerializer.Read_Byte( reader );
      return (int)(reader.BaseStream.Position - os);
    }
  }
  /// <summary>
  /// Inbound message with a code and a single byte hpPC value, read in that order.
  /// </summary>
  public class GS2U_BroadcastPlayerHpPC : BaseMessage
  {
    public const MessageType ID = (MessageType)54157;
    public UInt32 m_code = (UInt32)0;
    public byte m_hpPC = (byte)0;

    public GS2U_BroadcastPlayerHpPC()
    {
    }

    public static BaseMessage Create(BinaryReader s)
    {
      GS2U_BroadcastPlayerHpPC dest = new GS2U_BroadcastPlayerHpPC();
      dest.Deserialize( s ); 
      return dest;
    }

    public override MessageType GetId()
    {
      return MessageType.MSG_GS2U_BroadcastPlayerHpPC;
    }

    public override int Deserialize(BinaryReader reader)
    {
      long os = reader.BaseStream.Position;
      m_code = MessageSerializer.Read_UInt32( reader );
      m_hpPC = MessageSerializer.Read_Byte( reader );
      return (int)(reader.BaseStream.Position - os);
    }
  }
  /// <summary>
  /// Inbound message with a code and an absolute UInt32 hp value, wider than the one-byte value in
  /// GS2U_BroadcastPlayerHpPC.
  /// </summary>
  public class GS2U_PlayerHp : BaseMessage
  {
    public const MessageType ID = (MessageType)38317;
    public UInt32 m_code = (UInt32)0;
    public UInt32 m_hp = (UInt32)0;

    public GS2U_PlayerHp()
    {
    }

    public static BaseMessage Create(BinaryReader s)
    {
      GS2U_PlayerHp dest = new GS2U_PlayerHp();
      dest.Deserialize( s ); 
      return dest;
    }

    public override MessageType GetId()
    {
      return MessageType.MSG_GS2U_PlayerHp;
    }

    public override int Deserialize(BinaryReader reader)
    {
      long os = reader.BaseStream.Position;
      m_code = MessageSerializer.Read_UInt32( reader );
      m_hp = MessageSerializer.Read_UInt32( reader );
      return (int)(reader.BaseStream.Position - os);
    }
  }
  /// <summary>
  /// Inbound message holding only a UInt32 sp value, with no leading code, like GS2U_PlayerBlood.
  /// </summary>
  public class GS2U_PlayerSp : BaseMessage
  {
    public const MessageType ID = (MessageType)16330;
    public UInt32 m_sp = (UInt32)0;

    public GS2U_PlayerSp()
    {
    }

    public static BaseMessage Create(BinaryReader s)
    {
      GS2U_PlayerSp dest = new GS2U_PlayerSp();
      dest.Deserialize( s ); 
      return dest;
    }

    public override MessageType GetId()
    {
      return MessageType.MSG_GS2U_PlayerSp;
    }

    public override int Deserialize(BinaryReader reader)
    {
      long os = reader.BaseStream.Position;
      m_sp = MessageSerializer.Read_UInt32( reader );
      return (int)(reader.BaseStream.Position - os);
    }
  }
}
