/*
 * Mount messages. MountInfo is a record holding level, state, progress and shape. The inbound
 * messages deliver that record, a list of shape ids, a new shape id and an acknowledgement. The
 * outbound requests mount, dismount and feed. MountShapeShift is the only message class here that
 * has Serialize, Deserialize and a Create factory, so the same class works in both directions.
 * Every method walks its fields in declaration order through MessageSerializer and returns the
 * stream position delta.
 */
using System.Collections.Generic;
using System.IO;
namespace Network.Messages
{
	/// <summary>
	/// Wire layout is byte, byte, UInt32, UInt16, in that order. GS2U_LookMountInfo reads it
	/// through Read_MountInfo, so any change here must keep Serialize and Deserialize matching.
	/// </summary>
	public class MountInfo : SerializeAble
	{
		public byte m_level;
		public byte m_state;
		public uint m_curProcess;
		public ushort m_shape_id;
		public MountInfo()
		{
		}
		public override int Serialize(BinaryWriter writer)
		{
			long position = writer.BaseStream.Position;
			MessageSerializer.Write_Byte(writer, this.m_level);
			MessageSerializer.Write_Byte(writer, this.m_state);
			MessageSerializer.Write_UInt32(writer, this.m_curProcess);
			MessageSerializer.Write_UInt16(writer, this.m_shape_id);
			return (int)(writer.BaseStream.Position - position);
		}
		public override int Deserialize(BinaryReader reader)
		{
			long position = reader.BaseStream.Position;
			this.m_level = MessageSerializer.Read_Byte(reader);
			this.m_state = MessageSerializer.Read_Byte(reader);
			this.m_curProcess = MessageSerializer.Read_UInt32(reader);
			this.m_shape_id = MessageSerializer.Read_UInt16(reader);
			return (int)(reader.BaseStream.Position - position);
		}
	}
	public class GS2U_LookMountInfo : BaseMessage
	{
		public const MessageType ID = (MessageType)39712;
		/// <summary>
		/// The only payload of GS2U_LookMountInfo; Deserialize returns the bytes that
		/// Read_MountInfo consumed.
		/// </summary>
		public MountInfo m_mountInfo;
		public GS2U_LookMountInfo()
		{
		}
		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_LookMountInfo gS2U_LookMountInfo = new GS2U_LookMountInfo();
			gS2U_LookMountInfo.Deserialize(s);
			return gS2U_LookMountInfo;
		}
		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_LookMountInfo;
		}
		public override int Deserialize(BinaryReader reader)
		{
			long position = reader.BaseStream.Position;
			this.m_mountInfo = MessageSerializer.Read_MountInfo(reader);
			return (int)(reader.BaseStream.Position - position);
		}
	}
	public class GS2U_MountShapeList : BaseMessage
	{
		public const MessageType ID = (MessageType)57298;
		/// <summary>
		/// Null until Deserialize assigns the list from ReadList_UInt16; each element is a shape id
		/// of the same width as MountInfo.m_shape_id.
		/// </summary>
		public List<ushort> m_shape_list;
		public GS2U_MountShapeList()
		{
		}
		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_MountShapeList gS2U_MountShapeList = new GS2U_MountShapeList();
			gS2U_MountShapeList.Deserialize(s);
			return gS2U_MountShapeList;
		}
		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_MountShapeList;
		}
		public override int Deserialize(BinaryReader reader)
		{
			long position = reader.BaseStream.Position;
			this.m_shape_list = MessageSerializer.ReadList_UInt16(reader);
			return (int)(reader.BaseStream.Position - position);
		}
	}
	/// <summary>
	/// No payload: Serialize writes nothing and always returns 0. U2GS_OffMount below has the same
	/// empty shape and differs only in GetId.
	/// </summary>
	public class U2GS_OnMount : BaseMessage
	{
		public const MessageType ID = (MessageType)60500;
		public U2GS_OnMount()
		{
		}
		public override MessageType GetId()
		{
			return MessageType.MSG_U2GS_OnMount;
		}
		public override int Serialize(BinaryWriter writer)
		{
			long position = writer.BaseStream.Position;
			return (int)(writer.BaseStream.Position - position);
		}
	}
	public class U2GS_OffMount : BaseMessage
	{
		public const MessageType ID = (MessageType)23484;
		public U2GS_OffMount()
		{
		}
		public override MessageType GetId()
		{
			return MessageType.MSG_U2GS_OffMount;
		}
		public override int Serialize(BinaryWriter writer)
		{
			long position = writer.BaseStream.Position;
			return (int)(writer.BaseStream.Position - position);
		}
	}
	public class U2GS_FeedMount : BaseMessage
	{
		public const MessageType ID = (MessageType)44309;
		/// <summary>
		/// UInt16, so the field holds 0 to 65535 and a larger count cannot be expressed. Code that
		/// assigns it from an int needs an explicit cast.
		/// </summary>
		public ushort m_feedNum;
		public U2GS_FeedMount()
		{
		}
		public override MessageType GetId()
		{
			return MessageType.MSG_U2GS_FeedMount;
		}
		public override int Serialize(BinaryWriter writer)
		{
			long position = writer.BaseStream.Position;
			MessageSerializer.Write_UInt16(writer, this.m_feedNum);
			return (int)(writer.BaseStream.Position - position);
		}
	}
	public class GS2U_NewMountShape : BaseMessage
	{
		public const MessageType ID = (MessageType)476;
		public ushort m_new_shape_id;
		public GS2U_NewMountShape()
		{
		}
		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_NewMountShape gS2U_NewMountShape = new GS2U_NewMountShape();
			gS2U_NewMountShape.Deserialize(s);
			return gS2U_NewMountShape;
		}
		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_NewMountShape;
		}
		public override int Deserialize(BinaryReader reader)
		{
			long position = reader.BaseStream.Position;
			this.m_new_shape_id = MessageSerializer.Read_UInt16(reader);
			return (int)(reader.BaseStream.Position - position);
		}
	}
	/// <summary>
	/// Carries only the new shape id and both writes and reads it. The payload from Serialize is
	/// therefore exactly what Deserialize expects, and it matches the inbound GS2U_NewMountShape
	/// layout.
	/// </summary>
	public class MountShapeShift : BaseMessage
	{
		public const MessageType ID = (MessageType)10618;
		public ushort m_new_shape_id;
		public MountShapeShift()
		{
		}
		public static BaseMessage Create(BinaryReader s)
		{
			MountShapeShift mountShapeShift = new MountShapeShift();
			mountShapeShift.Deserialize(s);
			return mountShapeShift;
		}
		public override MessageType GetId()
		{
			return MessageType.MSG_MountShapeShift;
		}
		public override int Serialize(BinaryWriter writer)
		{
			long position = writer.BaseStream.Position;
			MessageSerializer.Write_UInt16(writer, this.m_new_shape_id);
			return (int)(writer.BaseStream.Position - position);
		}
		public override int Deserialize(BinaryReader reader)
		{
			long position = reader.BaseStream.Position;
			this.m_new_shape_id = MessageSerializer.Read_UInt16(reader);
			return (int)(reader.BaseStream.Position - position);
		}
	}
	/// <summary>
	/// Reads a UInt64, a UInt16 and a UInt32, in that order. The three widths differ, so reordering
	/// the reads shifts every later value rather than just swapping two.
	/// </summary>
	public class GS2U_MountAck : BaseMessage
	{
		public const MessageType ID = (MessageType)46932;
		public ulong m_code;
		public ushort m_shape_id;
		public uint m_opreate;
		public GS2U_MountAck()
		{
		}
		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_MountAck gS2U_MountAck = new GS2U_MountAck();
			gS2U_MountAck.Deserialize(s);
			return gS2U_MountAck;
		}
		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_MountAck;
		}
		/// <summary>
		/// Example: starting at position 0, the returned count is wherever the stream stands after
		/// the third read, which covers all three fields.
		/// </summary>
		public override int Deserialize(BinaryReader reader)
		{
			long position = reader.BaseStream.Position;
			this.m_code = MessageSerializer.Read_UInt64(reader);
			this.m_shape_id = MessageSerializer.Read_UInt16(reader);
			this.m_opreate = MessageSerializer.Read_UInt32(reader);
			return (int)(reader.BaseStream.Position - position);
		}
	}
}
