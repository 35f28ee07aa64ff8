/*
 * Defines the binary layouts of game messages as classes whose fields are written to or read from
 * a stream in a fixed order through MessageSerializer helpers. Classes prefixed U2GS override only
 * Serialize. Classes prefixed GS2U override Deserialize and expose a static Create that builds an
 * instance straight from a BinaryReader. The four SerializeAble classes are the element types of
 * those messages' lists, and each implements both directions in mirrored order. Every Serialize
 * and Deserialize measures its own length by subtracting the stream's starting Position from its
 * final one, so the underlying stream must report Position.
 */
using System.IO;
using System.Collections.Generic;

namespace Network.Messages
{
	/// <summary>
	/// One list element holding two uint fields followed by three floats, in the order both methods
	/// below use on the wire.
	/// </summary>
	public class MissionObjectInfo : SerializeAble
	{
		public uint m_code;
		public uint m_id;
		public float m_x;
		public float m_y;
		public float m_rotW;
		
		public MissionObjectInfo()
		{
		}
		
		/// <summary>
		/// Writes the five fields in declaration order and returns how far the stream advanced. If
		/// each helper writes its type's natural width (four bytes for a uint or float), a call
		/// that starts at Position 10 ends at 30 and returns 20.
		/// </summary>
		public override int Serialize(System.IO.BinaryWriter writer)
		{
			long start = writer.BaseStream.Position;
			
			MessageSerializer.Write_UInt32(writer, m_code);
			MessageSerializer.Write_UInt32(writer, m_id);
			MessageSerializer.Write_Single(writer, m_x);
			MessageSerializer.Write_Single(writer, m_y);
			MessageSerializer.Write_Single(writer, m_rotW);

			return (int)(writer.BaseStream.Position - start);
		}
		
		/// <summary>
		/// Reads in exactly the order Serialize writes. Reordering either side alone would shift
		/// every later field, so a change to one method must be made in the other as well.
		/// </summary>
		public override int Deserialize(System.IO.BinaryReader reader)
		{
			long start = reader.BaseStream.Position;
			
			m_code = MessageSerializer.Read_UInt32(reader);
			m_id = MessageSerializer.Read_UInt32(reader);
			m_x = MessageSerializer.Read_Single(reader);
			m_y = MessageSerializer.Read_Single(reader);
			m_rotW = MessageSerializer.Read_Single(reader);

			return (int)(reader.BaseStream.Position - start);
		}
	}
	
	//-------------------------------------------------------------------------
	
	public class GS2U_MissionObjectList : BaseMessage
	{
		/// <summary>
		/// ID is the type code as a compile-time constant, reachable without creating an instance.
		/// </summary>
		public const MessageType ID = (MessageType)59133;
		
		/// <summary>
		/// The constructor assigns nothing, so this list stays null until Deserialize fills it.
		/// </summary>
		public List<MissionObjectInfo> m_missionObj_list;

		public GS2U_MissionObjectList()
		{
		}
	
		/// <summary>
		/// Reading factory: creates an empty instance, fills it from the reader's current position
		/// and returns it as a BaseMessage. The byte count returned by Deserialize is discarded, so
		/// afterwards only the reader's Position shows how much was consumed.
		/// </summary>
		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_MissionObjectList obj = new GS2U_MissionObjectList();
			obj.Deserialize(s);
			
			return obj;
		}
		/// <summary>
		/// Overrides the virtual GetId so code holding only a BaseMessage reference can learn which
		/// message class it has.
		/// </summary>
		public override MessageType		GetId()				{ return MessageType.MSG_GS2U_MissionObjectList;	}


		public override int Deserialize(System.IO.BinaryReader reader)
		{
			long start = reader.BaseStream.Position;
			
			// The entire body is this one list, so the returned count is the list's encoded size
			// as laid out by MessageSerializer.
			m_missionObj_list = MessageSerializer.ReadList_MissionObjectInfo(reader);

			return (int)(reader.BaseStream.Position - start);
		}
		
	}
	/// <summary>
	/// Has the same two-uints-then-three-floats layout and order as MissionObjectInfo but is a
	/// separate type, so an edit to one layout does not carry over to the other.
	/// </summary>
	public class TaskUseItem : SerializeAble
	{
		public uint m_code;
		public uint m_id;
		public float m_x;
		public float m_y;
		public float m_rotW;
		
		public TaskUseItem()
		{
		}
		
		/// <summary>
		/// Field order here must stay identical to Deserialize below. Under four-byte widths for
		/// both uint and float, each element is 20 bytes.
		/// </summary>
		public override int Serialize(System.IO.BinaryWriter writer)
		{
			long start = writer.BaseStream.Position;
			
			MessageSerializer.Write_UInt32(writer, m_code);
			MessageSerializer.Write_UInt32(writer, m_id);
			MessageSerializer.Write_Single(writer, m_x);
			MessageSerializer.Write_Single(writer, m_y);
			MessageSerializer.Write_Single(writer, m_rotW);

			return (int)(writer.BaseStream.Position - start);
		}
		
		/// <summary>
		/// Mirror of Serialize; every field is overwritten, so nothing from an earlier state of the
		/// object survives the call.
		/// </summary>
		public override int Deserialize(System.IO.BinaryReader reader)
		{
			long start = reader.BaseStream.Position;
			
			m_code = MessageSerializer.Read_UInt32(reader);
			m_id = MessageSerializer.Read_UInt32(reader);
			m_x = MessageSerializer.Read_Single(reader);
			m_y = MessageSerializer.Read_Single(reader);
			m_rotW = MessageSerializer.Read_Single(reader);

			return (int)(reader.BaseStream.Position - start);
		}
	}
	
	//-------------------------------------------------------------------------
	
	public class GS2U_TaskUseItemList : BaseMessage
	{
		public const MessageType ID = (MessageType)7311;
		
		/// <summary>
		/// Null after construction and assigned only by Deserialize.
		/// </summary>
		public List<TaskUseItem> m_useItemlist;

		public GS2U_TaskUseItemList()
		{
		}
	
		/// <summary>
		/// Same construct-then-deserialize pattern as the other Create methods in this file.
		/// </summary>
		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_TaskUseItemList obj = new GS2U_TaskUseItemList();
			obj.Deserialize(s);
			
			return obj;
		}
		public override MessageType		GetId()				{ return MessageType.MSG_GS2U_TaskUseItemList;	}


		public override int Deserialize(System.IO.BinaryReader reader)
		{
			long start = reader.BaseStream.Position;
			
			// The body is this single list, with nothing read before or after it.
			m_useItemlist = MessageSerializer.ReadList_TaskUseItem(reader);

			return (int)(reader.BaseStream.Position - start);
		}
		
	}
	
	//-------------------------------------------------------------------------
	
	public class U2GS_getFriendPos : BaseMessage
	{
		/// <summary>
		/// Constant type code for this request.
		/// </summary>
		public const MessageType ID = (MessageType)34086;
		
		public ulong m_friendID;

		public U2GS_getFriendPos()
		{
		}
		public override MessageType		GetId()				{ return MessageType.MSG_U2GS_getFriendPos;	}


		/// <summary>
		/// The body is m_friendID alone, so the returned count is just that one value's encoded
		/// size.
		/// </summary>
		public override int Serialize(System.IO.BinaryWriter writer)
		{
			long start = writer.BaseStream.Position;
			
			MessageSerializer.Write_UInt64(writer, m_friendID);

			return (int)(writer.BaseStream.Position - start);
		}
		
	}
	
	//-------------------------------------------------------------------------
	
	public class U2GS_Transfer2NewPos : BaseMessage
	{
		public const MessageType ID = (MessageType)15277;
		
		/// <summary>
		/// The map id is followed by two floats, and that order defines the request body.
		/// </summary>
		public uint m_mapID;
		public float m_x;
		public float m_y;

		public U2GS_Transfer2NewPos()
		{
		}
		public override MessageType		GetId()				{ return MessageType.MSG_U2GS_Transfer2NewPos;	}


		/// <summary>
		/// Writes the map id first and then the two floats. Any reader of this body has to take
		/// them in the same order.
		/// </summary>
		public override int Serialize(System.IO.BinaryWriter writer)
		{
			long start = writer.BaseStream.Position;
			
			MessageSerializer.Write_UInt32(writer, m_mapID);
			MessageSerializer.Write_Single(writer, m_x);
			MessageSerializer.Write_Single(writer, m_y);

			return (int)(writer.BaseStream.Position - start);
		}
		
	}
	
	//-------------------------------------------------------------------------
	
	public class U2GS_EnterCopyMap : BaseMessage
	{
		public const MessageType ID = (MessageType)24973;
		
		/// <summary>
		/// Declared as ushort and written with Write_UInt16, so only values from 0 to 65535 can be
		/// sent.
		/// </summary>
		public ushort m_copyMapID;

		public U2GS_EnterCopyMap()
		{
		}
		public override MessageType		GetId()				{ return MessageType.MSG_U2GS_EnterCopyMap;	}


		public override int Serialize(System.IO.BinaryWriter writer)
		{
			long start = writer.BaseStream.Position;
			
			// The whole body is this one 16-bit value.
			MessageSerializer.Write_UInt16(writer, m_copyMapID);

			return (int)(writer.BaseStream.Position - start);
		}
		
	}
	
	//-------------------------------------------------------------------------
	
	public class U2GS_LeaveCopyMap : BaseMessage
	{
		public const MessageType ID = (MessageType)15694;
		

		public U2GS_LeaveCopyMap()
		{
		}
		public override MessageType		GetId()				{ return MessageType.MSG_U2GS_LeaveCopyMap;	}


		/// <summary>
		/// There are no fields, so nothing is written and the method always returns 0; the message
		/// type alone carries the request.
		/// </summary>
		public override int Serialize(System.IO.BinaryWriter writer)
		{
			long start = writer.BaseStream.Position;
			

			return (int)(writer.BaseStream.Position - start);
		}
		
	}
	
	//-------------------------------------------------------------------------
	
	public class GS2U_InvateEnterCopyMap : BaseMessage
	{
		public const MessageType ID = (MessageType)6284;
		
		/// <summary>
		/// Sixteen-bit id, null-free because it is a value type; it is zero until Deserialize runs.
		/// </summary>
		public ushort m_copyMapID;

		public GS2U_InvateEnterCopyMap()
		{
		}
	
		/// <summary>
		/// Creates the instance and reads its single ushort from the reader's current position.
		/// </summary>
		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_InvateEnterCopyMap obj = new GS2U_InvateEnterCopyMap();
			obj.Deserialize(s);
			
			return obj;
		}
		public override MessageType		GetId()				{ return MessageType.MSG_GS2U_InvateEnterCopyMap;	}


		public override int Deserialize(System.IO.BinaryReader reader)
		{
			long start = reader.BaseStream.Position;
			
			// The only field read, so the stream advances by the size of one 16-bit value.
			m_copyMapID = MessageSerializer.Read_UInt16(reader);

			return (int)(reader.BaseStream.Position - start);
		}
		
	}
	
	//-------------------------------------------------------------------------
	
	public class U2GS_ResetCopyMap : BaseMessage
	{
		public const MessageType ID = (MessageType)31194;
		
		/// <summary>
		/// Same single-ushort body as U2GS_EnterCopyMap; only the message type distinguishes the
		/// two.
		/// </summary>
		public ushort m_copyMapID;

		public U2GS_ResetCopyMap()
		{
		}
		public override MessageType		GetId()				{ return MessageType.MSG_U2GS_ResetCopyMap;	}


		public override int Serialize(System.IO.BinaryWriter writer)
		{
			long start = writer.BaseStream.Position;
			
			// Sole field written; the returned count covers only this value.
			MessageSerializer.Write_UInt16(writer, m_copyMapID);

			return (int)(writer.BaseStream.Position - start);
		}
		
	}
	
	//-------------------------------------------------------------------------
	
	public class GS2U_ResetCopyMap : BaseMessage
	{
		public const MessageType ID = (MessageType)9512;
		
		/// <summary>
		/// Filled only by Deserialize from a single 16-bit value.
		/// </summary>
		public ushort m_copyMapID;

		public GS2U_ResetCopyMap()
		{
		}
	
		/// <summary>
		/// Builds and fills the message in one step for the caller that dispatches on type.
		/// </summary>
		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_ResetCopyMap obj = new GS2U_ResetCopyMap();
			obj.Deserialize(s);
			
			return obj;
		}
		public override MessageType		GetId()				{ return MessageType.MSG_GS2U_ResetCopyMap;	}


		public override int Deserialize(System.IO.BinaryReader reader)
		{
			long start = reader.BaseStream.Position;
			
			// Reads the one ushort that forms the body.
			m_copyMapID = MessageSerializer.Read_UInt16(reader);

			return (int)(reader.BaseStream.Position - start);
		}
		
	}
	
	//-------------------------------------------------------------------------
	
	public class CopyObj : SerializeAble
	{
		/// <summary>
		/// Mixed widths: a ushort, a byte and two ushorts. If each helper writes its natural width,
		/// one element takes 2+1+2+2 = 7 bytes.
		/// </summary>
		public ushort m_targetID;
		public byte m_targetType;
		public ushort m_curNumber;
		public ushort m_allNumber;
		
		public CopyObj()
		{
		}
		
		/// <summary>
		/// The single byte sits between two ushorts. Moving it would change the wire format, so
		/// Serialize and Deserialize keep this exact sequence.
		/// </summary>
		public override int Serialize(System.IO.BinaryWriter writer)
		{
			long start = writer.BaseStream.Position;
			
			MessageSerializer.Write_UInt16(writer, m_targetID);
			MessageSerializer.Write_Byte(writer, m_targetType);
			MessageSerializer.Write_UInt16(writer, m_curNumber);
			MessageSerializer.Write_UInt16(writer, m_allNumber);

			return (int)(writer.BaseStream.Position - start);
		}
		
		/// <summary>
		/// Mirrors Serialize field for field; all four fields are replaced on each call.
		/// </summary>
		public override int Deserialize(System.IO.BinaryReader reader)
		{
			long start = reader.BaseStream.Position;
			
			m_targetID = MessageSerializer.Read_UInt16(reader);
			m_targetType = MessageSerializer.Read_Byte(reader);
			m_curNumber = MessageSerializer.Read_UInt16(reader);
			m_allNumber = MessageSerializer.Read_UInt16(reader);

			return (int)(reader.BaseStream.Position - start);
		}
	}
	
	//-------------------------------------------------------------------------
	
	public class GS2U_CopyMapProcess : BaseMessage
	{
		public const MessageType ID = (MessageType)39720;
		
		/// <summary>
		/// Two single-byte values come before the list. Both must be consumed first so the list
		/// read begins at the right offset.
		/// </summary>
		public byte m_curSchedule;
		public byte m_allSchedule;
		/// <summary>
		/// Null after construction; assigned by Deserialize.
		/// </summary>
		public List<CopyObj> m_scheduleList;

		public GS2U_CopyMapProcess()
		{
		}
	
		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_CopyMapProcess obj = new GS2U_CopyMapProcess();
			obj.Deserialize(s);
			
			return obj;
		}
		public override MessageType		GetId()				{ return MessageType.MSG_GS2U_CopyMapProcess;	}


		/// <summary>
		/// Reads the two bytes, then the list, in the same order the fields are declared.
		/// </summary>
		public override int Deserialize(System.IO.BinaryReader reader)
		{
			long start = reader.BaseStream.Position;
			
			m_curSchedule = MessageSerializer.Read_Byte(reader);
			m_allSchedule = MessageSerializer.Read_Byte(reader);
			// The list comes last, so its variable length does not shift the earlier fields.
			m_scheduleList = MessageSerializer.ReadList_CopyObj(reader);

			return (int)(reader.BaseStream.Position - start);
		}
		
	}
	
	//-------------------------------------------------------------------------
	
	public class GS2U_CopyMapProcessCurrentScheduleSurplusSecond : BaseMessage
	{
		public const MessageType ID = (MessageType)35062;
		
		public byte m_curSchedule;
		public byte m_type;
		/// <summary>
		/// A full unsigned 64-bit value, placed after the two single-byte fields.
		/// </summary>
		public ulong m_surplusSecond;

		public GS2U_CopyMapProcessCurrentScheduleSurplusSecond()
		{
		}
	
		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_CopyMapProcessCurrentScheduleSurplusSecond obj = new GS2U_CopyMapProcessCurrentScheduleSurplusSecond();
			obj.Deserialize(s);
			
			return obj;
		}
		public override MessageType		GetId()				{ return MessageType.MSG_GS2U_CopyMapProcessCurrentScheduleSurplusSecond;	}


		/// <summary>
		/// Byte, byte, then ulong. If the helpers use natural widths, the call consumes 1+1+8 = 10
		/// bytes.
		/// </summary>
		public override int Deserialize(System.IO.BinaryReader reader)
		{
			long start = reader.BaseStream.Position;
			
			m_curSchedule = MessageSerializer.Read_Byte(reader);
			m_type = MessageSerializer.Read_Byte(reader);
			m_surplusSecond = MessageSerializer.Read_UInt64(reader);

			return (int)(reader.BaseStream.Position - start);
		}
		
	}
	
	//-------------------------------------------------------------------------
	
	public class GS2U_CopyMapProcessCurrentScheduleStatus : BaseMessage
	{
		public const MessageType ID = (MessageType)16294;
		
		public byte m_curSchedule;
		/// <summary>
		/// Two single bytes form the whole body.
		/// </summary>
		public byte m_status;

		public GS2U_CopyMapProcessCurrentScheduleStatus()
		{
		}
	
		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_CopyMapProcessCurrentScheduleStatus obj = new GS2U_CopyMapProcessCurrentScheduleStatus();
			obj.Deserialize(s);
			
			return obj;
		}
		public override MessageType		GetId()				{ return MessageType.MSG_GS2U_CopyMapProcessCurrentScheduleStatus;	}


		/// <summary>
		/// Reads m_curSchedule before m_status; swapping them would hand each field the other's
		/// value.
		/// </summary>
		public override int Deserialize(System.IO.BinaryReader reader)
		{
			long start = reader.BaseStream.Position;
			
			m_curSchedule = MessageSerializer.Read_Byte(reader);
			m_status = MessageSerializer.Read_Byte(reader);

			return (int)(reader.BaseStream.Position - start);
		}
		
	}
	
	//-------------------------------------------------------------------------
	
	public class GS2U_SendGiftNotice : BaseMessage
	{
		public const MessageType ID = (MessageType)55980;
		
		/// <summary>
		/// A list of unsigned 64-bit values, null until Deserialize assigns it.
		/// </summary>
		public List<ulong> m_ids;

		public GS2U_SendGiftNotice()
		{
		}
	
		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_SendGiftNotice obj = new GS2U_SendGiftNotice();
			obj.Deserialize(s);
			
			return obj;
		}
		public override MessageType		GetId()				{ return MessageType.MSG_GS2U_SendGiftNotice;	}


		public override int Deserialize(System.IO.BinaryReader reader)
		{
			long start = reader.BaseStream.Position;
			
			// The body is only this list, decoded by MessageSerializer.ReadList_UInt64.
			m_ids = MessageSerializer.ReadList_UInt64(reader);

			return (int)(reader.BaseStream.Position - start);
		}
		
	}
	
	//-------------------------------------------------------------------------
	
	public class GS2U_monsterChange : BaseMessage
	{
		public const MessageType ID = (MessageType)60138;
		
		/// <summary>
		/// Unsigned 32-bit value, the only field of this message.
		/// </summary>
		public uint m_number;

		public GS2U_monsterChange()
		{
		}
	
		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_monsterChange obj = new GS2U_monsterChange();
			obj.Deserialize(s);
			
			return obj;
		}
		public override MessageType		GetId()				{ return MessageType.MSG_GS2U_monsterChange;	}


		public override int Deserialize(System.IO.BinaryReader reader)
		{
			long start = reader.BaseStream.Position;
			
			// Reading this one field consumes the entire body.
			m_number = MessageSerializer.Read_UInt32(reader);

			return (int)(reader.BaseStream.Position - start);
		}
		
	}
	
	//-------------------------------------------------------------------------
	
	public class U2GS_QueryTrade : BaseMessage
	{
		public const MessageType ID = (MessageType)40058;
		
		/// <summary>
		/// This request mixes unsigned byte fields (0 to 255) with signed sbyte fields (-128 to
		/// 127). Each field is written by the helper that matches its declared type.
		/// </summary>
		public byte m_tradeClass;
		public byte m_itemClass;
		/// <summary>
		/// The constructor assigns neither list, so m_itemTypeList and m_itemList stay null unless
		/// a caller sets them before Serialize.
		/// </summary>
		public List<sbyte> m_itemTypeList;
		public sbyte m_itemSubType;
		public List<string> m_itemList;
		public sbyte m_itemLvlMin;
		public sbyte m_itemLvlMax;
		public sbyte m_itemProfession;
		public byte m_oneNumber;
		public byte m_opCode;

		public U2GS_QueryTrade()
		{
		}
		public override MessageType		GetId()				{ return MessageType.MSG_U2GS_QueryTrade;	}


		/// <summary>
		/// Ten fields are written in declaration order. The two lists sit in third and fifth place,
		/// so every field after them starts at an offset that depends on their contents.
		/// </summary>
		public override int Serialize(System.IO.BinaryWriter writer)
		{
			long start = writer.BaseStream.Position;
			
			MessageSerializer.Write_Byte(writer, m_tradeClass);
			MessageSerializer.Write_Byte(writer, m_itemClass);
			// The element type here is sbyte, and it is written by the signed-byte list helper.
			MessageSerializer.WriteList_SByte(writer, m_itemTypeList);
			MessageSerializer.Write_SByte(writer, m_itemSubType);
			// A list of strings; its framing is whatever MessageSerializer.WriteList_String
			// produces.
			MessageSerializer.WriteList_String(writer, m_itemList);
			MessageSerializer.Write_SByte(writer, m_itemLvlMin);
			MessageSerializer.Write_SByte(writer, m_itemLvlMax);
			MessageSerializer.Write_SByte(writer, m_itemProfession);
			MessageSerializer.Write_Byte(writer, m_oneNumber);
			MessageSerializer.Write_Byte(writer, m_opCode);

			return (int)(writer.BaseStream.Position - start);
		}
		
	}
	
	//-------------------------------------------------------------------------
	
	public class U2GS_QueryNewestTrade : BaseMessage
	{
		public const MessageType ID = (MessageType)42964;
		
		/// <summary>
		/// Four one-byte fields make up the body.
		/// </summary>
		public byte m_tradeClass;
		public byte m_getNumber;
		public byte m_oneNumber;
		public byte m_opCode;

		public U2GS_QueryNewestTrade()
		{
		}
		public override MessageType		GetId()				{ return MessageType.MSG_U2GS_QueryNewestTrade;	}


		/// <summary>
		/// Four single-byte writes in declaration order; at one byte each the returned count is 4.
		/// </summary>
		public override int Serialize(System.IO.BinaryWriter writer)
		{
			long start = writer.BaseStream.Position;
			
			MessageSerializer.Write_Byte(writer, m_tradeClass);
			MessageSerializer.Write_Byte(writer, m_getNumber);
			MessageSerializer.Write_Byte(writer, m_oneNumber);
			MessageSerializer.Write_Byte(writer, m_opCode);

			return (int)(writer.BaseStream.Position - start);
		}
		
	}
	
	//-------------------------------------------------------------------------
	
	public class U2GS_NextResult : BaseMessage
	{
		public const MessageType ID = (MessageType)58438;
		
		/// <summary>
		/// The page number is a uint and is written before the op code.
		/// </summary>
		public uint m_pageNumber;
		public byte m_opCode;

		public U2GS_NextResult()
		{
		}
		public override MessageType		GetId()				{ return MessageType.MSG_U2GS_NextResult;	}


		public override int Serialize(System.IO.BinaryWriter writer)
		{
			long start = writer.BaseStream.Position;
			
			// Page number first, then the op code; at natural widths the call returns 4+1 = 5.
			MessageSerializer.Write_UInt32(writer, m_pageNumber);
			MessageSerializer.Write_Byte(writer, m_opCode);

			return (int)(writer.BaseStream.Position - start);
		}
		
	}
	
	//-------------------------------------------------------------------------
	
	public class U2GS_ResultSort : BaseMessage
	{
		public const MessageType ID = (MessageType)30881;
		
		/// <summary>
		/// Declared in the same order Serialize writes them.
		/// </summary>
		public byte m_sortIndex;
		public uint m_pageNumber;
		public byte m_sortType;
		public byte m_opCode;

		public U2GS_ResultSort()
		{
		}
		public override MessageType		GetId()				{ return MessageType.MSG_U2GS_ResultSort;	}


		/// <summary>
		/// Wire order is sortIndex, pageNumber, sortType, opCode. GS2U_QueryTrade reads the
		/// corresponding fields as opCode, sortType, sortIndex, pageNumber, so each message's own
		/// order is what matters.
		/// </summary>
		public override int Serialize(System.IO.BinaryWriter writer)
		{
			long start = writer.BaseStream.Position;
			
			MessageSerializer.Write_Byte(writer, m_sortIndex);
			MessageSerializer.Write_UInt32(writer, m_pageNumber);
			MessageSerializer.Write_Byte(writer, m_sortType);
			MessageSerializer.Write_Byte(writer, m_opCode);

			return (int)(writer.BaseStream.Position - start);
		}
		
	}
	
	//-------------------------------------------------------------------------
	
	public class U2GS_QuerySelfTrade : BaseMessage
	{
		public const MessageType ID = (MessageType)45970;
		
		public byte m_tradeClass;
		public byte m_opCode;

		public U2GS_QuerySelfTrade()
		{
		}
		public override MessageType		GetId()				{ return MessageType.MSG_U2GS_QuerySelfTrade;	}


		/// <summary>
		/// Two one-byte fields, so the body is two bytes at natural width.
		/// </summary>
		public override int Serialize(System.IO.BinaryWriter writer)
		{
			long start = writer.BaseStream.Position;
			
			MessageSerializer.Write_Byte(writer, m_tradeClass);
			MessageSerializer.Write_Byte(writer, m_opCode);

			return (int)(writer.BaseStream.Position - start);
		}
		
	}
	
	//-------------------------------------------------------------------------
	
	public class U2GS_TradeBuy : BaseMessage
	{
		/// <summary>
		/// U2GS_TradeBuy, U2GS_TradeRefuse and U2GS_DownTrade share the same three-field body
		/// (byte, ulong, byte); only the message type tells them apart.
		/// </summary>
		public const MessageType ID = (MessageType)8360;
		
		public byte m_tradeClass;
		public ulong m_orderID;
		public byte m_opCode;

		public U2GS_TradeBuy()
		{
		}
		public override MessageType		GetId()				{ return MessageType.MSG_U2GS_TradeBuy;	}


		/// <summary>
		/// Writes the trade class, the 64-bit order id and the op code. At natural widths that is
		/// 1+8+1 = 10 bytes.
		/// </summary>
		public override int Serialize(System.IO.BinaryWriter writer)
		{
			long start = writer.BaseStream.Position;
			
			MessageSerializer.Write_Byte(writer, m_tradeClass);
			MessageSerializer.Write_UInt64(writer, m_orderID);
			MessageSerializer.Write_Byte(writer, m_opCode);

			return (int)(writer.BaseStream.Position - start);
		}
		
	}
	
	//-------------------------------------------------------------------------
	
	public class U2GS_TradeRefuse : BaseMessage
	{
		public const MessageType ID = (MessageType)49450;
		
		public byte m_tradeClass;
		public ulong m_orderID;
		public byte m_opCode;

		public U2GS_TradeRefuse()
		{
		}
		public override MessageType		GetId()				{ return MessageType.MSG_U2GS_TradeRefuse;	}


		/// <summary>
		/// Same layout and order as U2GS_TradeBuy's Serialize.
		/// </summary>
		public override int Serialize(System.IO.BinaryWriter writer)
		{
			long start = writer.BaseStream.Position;
			
			MessageSerializer.Write_Byte(writer, m_tradeClass);
			MessageSerializer.Write_UInt64(writer, m_orderID);
			MessageSerializer.Write_Byte(writer, m_opCode);

			return (int)(writer.BaseStream.Position - start);
		}
		
	}
	
	//-------------------------------------------------------------------------
	
	public class U2GS_PutTrade : BaseMessage
	{
		public const MessageType ID = (MessageType)54355;
		
		public byte m_tradeClass;
		public ulong m_itemUID;
		public uint m_itemID;
		public ushort m_sellNumber;
		public byte m_sellTime;
		public uint m_silver;
		public uint m_gold;
		/// <summary>
		/// Starts as string.Empty, so a freshly constructed message has a non-null string to pass
		/// to Write_String.
		/// </summary>
		public string m_destRoleName = string.Empty;
		public byte m_opCode;

		public U2GS_PutTrade()
		{
		}
		public override MessageType		GetId()				{ return MessageType.MSG_U2GS_PutTrade;	}


		/// <summary>
		/// Nine fields are written. The string is second to last, so where m_opCode lands depends
		/// on the encoded length of m_destRoleName.
		/// </summary>
		public override int Serialize(System.IO.BinaryWriter writer)
		{
			long start = writer.BaseStream.Position;
			
			MessageSerializer.Write_Byte(writer, m_tradeClass);
			MessageSerializer.Write_UInt64(writer, m_itemUID);
			MessageSerializer.Write_UInt32(writer, m_itemID);
			MessageSerializer.Write_UInt16(writer, m_sellNumber);
			MessageSerializer.Write_Byte(writer, m_sellTime);
			MessageSerializer.Write_UInt32(writer, m_silver);
			MessageSerializer.Write_UInt32(writer, m_gold);
			MessageSerializer.Write_String(writer, m_destRoleName);
			MessageSerializer.Write_Byte(writer, m_opCode);

			return (int)(writer.BaseStream.Position - start);
		}
		
	}
	
	//-------------------------------------------------------------------------
	
	public class U2GS_DownTrade : BaseMessage
	{
		public const MessageType ID = (MessageType)17148;
		
		public byte m_tradeClass;
		public ulong m_orderID;
		public byte m_opCode;

		public U2GS_DownTrade()
		{
		}
		public override MessageType		GetId()				{ return MessageType.MSG_U2GS_DownTrade;	}


		/// <summary>
		/// Identical body to U2GS_TradeBuy and U2GS_TradeRefuse.
		/// </summary>
		public override int Serialize(System.IO.BinaryWriter writer)
		{
			long start = writer.BaseStream.Position;
			
			MessageSerializer.Write_Byte(writer, m_tradeClass);
			MessageSerializer.Write_UInt64(writer, m_orderID);
			MessageSerializer.Write_Byte(writer, m_opCode);

			return (int)(writer.BaseStream.Position - start);
		}
		
	}
	
	//-------------------------------------------------------------------------
	
	public class GS2U_OpTradeResult : BaseMessage
	{
		public const MessageType ID = (MessageType)58764;
		
		public byte m_tradeClass;
		public ulong m_orderID;
		/// <summary>
		/// m_result is inserted between the order id and the op code. Apart from that, the body
		/// matches the three-field trade requests.
		/// </summary>
		public byte m_result;
		public byte m_opCode;

		public GS2U_OpTradeResult()
		{
		}
	
		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_OpTradeResult obj = new GS2U_OpTradeResult();
			obj.Deserialize(s);
			
			return obj;
		}
		public override MessageType		GetId()				{ return MessageType.MSG_GS2U_OpTradeResult;	}


		/// <summary>
		/// Reads byte, ulong, byte, byte. At natural widths the call consumes 1+8+1+1 = 11 bytes.
		/// </summary>
		public override int Deserialize(System.IO.BinaryReader reader)
		{
			long start = reader.BaseStream.Position;
			
			m_tradeClass = MessageSerializer.Read_Byte(reader);
			m_orderID = MessageSerializer.Read_UInt64(reader);
			m_result = MessageSerializer.Read_Byte(reader);
			m_opCode = MessageSerializer.Read_Byte(reader);

			return (int)(reader.BaseStream.Position - start);
		}
		
	}
	
	//-------------------------------------------------------------------------
	
	public class QueryTradeList : SerializeAble
	{
		/// <summary>
		/// One row of a trade query result. Both string fields start as string.Empty and are
		/// replaced by Deserialize.
		/// </summary>
		public ulong m_orderID;
		public ulong m_itemUID;
		public uint m_itemID;
		public string m_roleName = string.Empty;
		public byte m_sellType;
		public ulong m_putTime;
		public ulong m_downTime;
		public uint m_silver;
		public uint m_gold;
		public string m_destRoleName = string.Empty;
		public byte m_quality;
		public byte m_itemLevel;
		public uint m_pileCount;
		
		public QueryTradeList()
		{
		}
		
		/// <summary>
		/// Writes all 13 fields in declaration order. The strings sit in fourth and tenth place, so
		/// every field after each of them has a content-dependent offset.
		/// </summary>
		public override int Serialize(System.IO.BinaryWriter writer)
		{
			long start = writer.BaseStream.Position;
			
			MessageSerializer.Write_UInt64(writer, m_orderID);
			MessageSerializer.Write_UInt64(writer, m_itemUID);
			MessageSerializer.Write_UInt32(writer, m_itemID);
			MessageSerializer.Write_String(writer, m_roleName);
			MessageSerializer.Write_Byte(writer, m_sellType);
			MessageSerializer.Write_UInt64(writer, m_putTime);
			MessageSerializer.Write_UInt64(writer, m_downTime);
			MessageSerializer.Write_UInt32(writer, m_silver);
			MessageSerializer.Write_UInt32(writer, m_gold);
			MessageSerializer.Write_String(writer, m_destRoleName);
			MessageSerializer.Write_Byte(writer, m_quality);
			MessageSerializer.Write_Byte(writer, m_itemLevel);
			MessageSerializer.Write_UInt32(writer, m_pileCount);

			return (int)(writer.BaseStream.Position - start);
		}
		
		/// <summary>
		/// Exact mirror of Serialize. A reordering in either method breaks every field that follows
		/// the change.
		/// </summary>
		public override int Deserialize(System.IO.BinaryReader reader)
		{
			long start = reader.BaseStream.Position;
			
			m_orderID = MessageSerializer.Read_UInt64(reader);
			m_itemUID = MessageSerializer.Read_UInt64(reader);
			m_itemID = MessageSerializer.Read_UInt32(reader);
			m_roleName = MessageSerializer.Read_String(reader);
			m_sellType = MessageSerializer.Read_Byte(reader);
			m_putTime = MessageSerializer.Read_UInt64(reader);
			m_downTime = MessageSerializer.Read_UInt64(reader);
			m_silver = MessageSerializer.Read_UInt32(reader);
			m_gold = MessageSerializer.Read_UInt32(reader);
			m_destRoleName = MessageSerializer.Read_String(reader);
			m_quality = MessageSerializer.Read_Byte(reader);
			m_itemLevel = MessageSerializer.Read_Byte(reader);
			m_pileCount = MessageSerializer.Read_UInt32(reader);

			return (int)(reader.BaseStream.Position - start);
		}
	}
	
	//-------------------------------------------------------------------------
	
	public class GS2U_QueryTrade : BaseMessage
	{
		/// <summary>
		/// Constant type code for the trade query reply.
		/// </summary>
		public const MessageType ID = (MessageType)7448;
		
		public byte m_opCode;
		public byte m_sortType;
		public byte m_sortIndex;
		public uint m_pageNumber;
		public ulong m_nowTime;
		/// <summary>
		/// Null after construction; Deserialize fills it with rows decoded by MessageSerializer.
		/// </summary>
		public List<QueryTradeList> m_queryTradeList;

		public GS2U_QueryTrade()
		{
		}
	
		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_QueryTrade obj = new GS2U_QueryTrade();
			obj.Deserialize(s);
			
			return obj;
		}
		public override MessageType		GetId()				{ return MessageType.MSG_GS2U_QueryTrade;	}


		/// <summary>
		/// The fixed-width header (three bytes, a uint and a ulong) is read first and the row list
		/// last.
		/// </summary>
		public override int Deserialize(System.IO.BinaryReader reader)
		{
			long start = reader.BaseStream.Position;
			
			m_opCode = MessageSerializer.Read_Byte(reader);
			m_sortType = MessageSerializer.Read_Byte(reader);
			m_sortIndex = MessageSerializer.Read_Byte(reader);
			m_pageNumber = MessageSerializer.Read_UInt32(reader);
			m_nowTime = MessageSerializer.Read_UInt64(reader);
			// Reading the list last means its variable length never shifts the header fields
			// above.
			m_queryTradeList = MessageSerializer.ReadList_QueryTradeList(reader);

			return (int)(reader.BaseStream.Position - start);
		}
		
	}
	
	//-------------------------------------------------------------------------
	
	public class GS2U_QueryTradeInfo : BaseMessage
	{
		public const MessageType ID = (MessageType)23698;
		
		public byte m_opCode;
		public byte m_tradeClass;
		public byte m_itemClass;
		/// <summary>
		/// A list of signed bytes, null until Deserialize assigns it.
		/// </summary>
		public List<sbyte> m_itemTypeList;
		public sbyte m_itemSubType;
		/// <summary>
		/// Signed 32-bit value, read with Read_Int32, unlike the unsigned counts elsewhere in this
		/// file.
		/// </summary>
		public int m_allNumber;

		public GS2U_QueryTradeInfo()
		{
		}
	
		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_QueryTradeInfo obj = new GS2U_QueryTradeInfo();
			obj.Deserialize(s);
			
			return obj;
		}
		public override MessageType		GetId()				{ return MessageType.MSG_GS2U_QueryTradeInfo;	}


		/// <summary>
		/// m_itemTypeList is read in the middle, so m_itemSubType and m_allNumber follow it at
		/// offsets that depend on the list's contents.
		/// </summary>
		public override int Deserialize(System.IO.BinaryReader reader)
		{
			long start = reader.BaseStream.Position;
			
			m_opCode = MessageSerializer.Read_Byte(reader);
			m_tradeClass = MessageSerializer.Read_Byte(reader);
			m_itemClass = MessageSerializer.Read_Byte(reader);
			m_itemTypeList = MessageSerializer.ReadList_SByte(reader);
			m_itemSubType = MessageSerializer.Read_SByte(reader);
			m_allNumber = MessageSerializer.Read_Int32(reader);

			return (int)(reader.BaseStream.Position - start);
		}
		
	}
	
	//-------------------------------------------------------------------------
	
	public class U2GS_SelectTarget : BaseMessage
	{
		public const MessageType ID = (MessageType)65351;
		
		/// <summary>
		/// Unsigned 32-bit value; it is the entire request body.
		/// </summary>
		public uint m_code;

		public U2GS_SelectTarget()
		{
		}
		public override MessageType		GetId()				{ return MessageType.MSG_U2GS_SelectTarget;	}


		public override int Serialize(System.IO.BinaryWriter writer)
		{
			long start = writer.BaseStream.Position;
			
			// Writing this field is the whole body, so the returned count is one uint's encoded
			// size.
			MessageSerializer.Write_UInt32(writer, m_code);

			return (int)(writer.BaseStream.Position - start);
		}
		
	}
	
	//-------------------------------------------------------------------------
	
	public class GS2U_KickOutTip : BaseMessage
	{
		public const MessageType ID = (MessageType)38711;
		
		/// <summary>
		/// Signed byte, read with Read_SByte, so it can be negative.
		/// </summary>
		public sbyte m_type;

		public GS2U_KickOutTip()
		{
		}
	
		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_KickOutTip obj = new GS2U_KickOutTip();
			obj.Deserialize(s);
			
			return obj;
		}
		public override MessageType		GetId()				{ return MessageType.MSG_GS2U_KickOutTip;	}


		public override int Deserialize(System.IO.BinaryReader reader)
		{
			long start = reader.BaseStream.Position;
			
			// The only field read.
			m_type = MessageSerializer.Read_SByte(reader);

			return (int)(reader.BaseStream.Position - start);
		}
		
	}
	
	//-------------------------------------------------------------------------
	
	public class U2GS_ReconnectLoginRequest : BaseMessage
	{
		public const MessageType ID = (MessageType)1827;
		
		/// <summary>
		/// Two 64-bit ids, a key string that starts as string.Empty, and a signed 32-bit protocol
		/// version.
		/// </summary>
		public ulong m_accountID;
		public ulong m_roleID;
		public string m_key = string.Empty;
		public int m_protocolVer;

		public U2GS_ReconnectLoginRequest()
		{
		}
		public override MessageType		GetId()				{ return MessageType.MSG_U2GS_ReconnectLoginRequest;	}


		/// <summary>
		/// Writes account id, role id, key, then protocol version: the same four fields, in the
		/// same order, as U2GS_ChangeLineLoginRequest.
		/// </summary>
		public override int Serialize(System.IO.BinaryWriter writer)
		{
			long start = writer.BaseStream.Position;
			
			MessageSerializer.Write_UInt64(writer, m_accountID);
			MessageSerializer.Write_UInt64(writer, m_roleID);
			MessageSerializer.Write_String(writer, m_key);
			MessageSerializer.Write_Int32(writer, m_protocolVer);

			return (int)(writer.BaseStream.Position - start);
		}
		
	}
	
	//-------------------------------------------------------------------------
	
	public class GS2U_ReconnectLoginRequestFail : BaseMessage
	{
		public const MessageType ID = (MessageType)51511;
		

		public GS2U_ReconnectLoginRequestFail()
		{
		}
	
		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_ReconnectLoginRequestFail obj = new GS2U_ReconnectLoginRequestFail();
			obj.Deserialize(s);
			
			return obj;
		}
		public override MessageType		GetId()				{ return MessageType.MSG_GS2U_ReconnectLoginRequestFail;	}


		/// <summary>
		/// Empty body: nothing is read and the method returns 0, so Create leaves the reader
		/// exactly where it was.
		/// </summary>
		public override int Deserialize(System.IO.BinaryReader reader)
		{
			long start = reader.BaseStream.Position;
			

			return (int)(reader.BaseStream.Position - start);
		}
		
	}
	
	//-------------------------------------------------------------------------
	
	public class U2GS_ChangeLineRequest : BaseMessage
	{
		public const MessageType ID = (MessageType)16861;
		
		/// <summary>
		/// A single byte is the whole request body.
		/// </summary>
		public byte m_type;

		public U2GS_ChangeLineRequest()
		{
		}
		public override MessageType		GetId()				{ return MessageType.MSG_U2GS_ChangeLineRequest;	}


		public override int Serialize(System.IO.BinaryWriter writer)
		{
			long start = writer.BaseStream.Position;
			
			// Writes the one byte; the returned count is its encoded size.
			MessageSerializer.Write_Byte(writer, m_type);

			return (int)(writer.BaseStream.Position - start);
		}
		
	}
	
	//-------------------------------------------------------------------------
	
	public class U2GS_ChangeLineRequestAck : BaseMessage
	{
		public const MessageType ID = (MessageType)6120;
		
		/// <summary>
		/// One byte, the entire body of this message.
		/// </summary>
		public byte m_yes;

		public U2GS_ChangeLineRequestAck()
		{
		}
		public override MessageType		GetId()				{ return MessageType.MSG_U2GS_ChangeLineRequestAck;	}


		public override int Serialize(System.IO.BinaryWriter writer)
		{
			long start = writer.BaseStream.Position;
			
			// Sole write in this method; nothing precedes or follows it.
			MessageSerializer.Write_Byte(writer, m_yes);

			return (int)(writer.BaseStream.Position - start);
		}
		
	}
	
	//-------------------------------------------------------------------------
	
	public class U2GS_ChangeLineLoginRequest : BaseMessage
	{
		public const MessageType ID = (MessageType)2496;
		
		/// <summary>
		/// Same four fields as U2GS_ReconnectLoginRequest, with m_key likewise starting as
		/// string.Empty.
		/// </summary>
		public ulong m_accountID;
		public ulong m_roleID;
		public string m_key = string.Empty;
		public int m_protocolVer;

		public U2GS_ChangeLineLoginRequest()
		{
		}
		public override MessageType		GetId()				{ return MessageType.MSG_U2GS_ChangeLineLoginRequest;	}


		/// <summary>
		/// Wire layout is identical to U2GS_ReconnectLoginRequest; only the message type separates
		/// the two requests.
		/// </summary>
		public override int Serialize(System.IO.BinaryWriter writer)
		{
			long start = writer.BaseStream.Position;
			
			MessageSerializer.Write_UInt64(writer, m_accountID);
			MessageSerializer.Write_UInt64(writer, m_roleID);
			MessageSerializer.Write_String(writer, m_key);
			MessageSerializer.Write_Int32(writer, m_protocolVer);

			return (int)(writer.BaseStream.Position - start);
		}
		
	}
}
