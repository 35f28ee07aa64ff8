/*
 * Groups request and response messages that share one pattern. Classes with a static Create are
 * filled from a BinaryReader by Deserialize, and the rest only write themselves with Serialize.
 * Every write and read goes through MessageSerializer, and each method returns the number of bytes
 * it moved, measured from the stream position. Pairs such as the score request and its response
 * share field names but are separate types, so the response's m_targetCopyMapID is whatever the
 * reader supplies, not a copy from the request. The map-level and dialogue-end requests have empty
 * bodies.
 */
using System;
using System.IO;

namespace Network.Messages
{
    //请求首通排行榜
    public  class U2GS_RequestTargetCopyMapScore : BaseMessage
    {
		public const MessageType ID = (MessageType)43649;
        /// <summary>
        /// m_targetCopyMapID is the only field written, so the request body is this one 32-bit
        /// unsigned id.
        /// </summary>
        public UInt32 m_targetCopyMapID;
        
		public U2GS_RequestTargetCopyMapScore()
        { }
			
		public override MessageType GetId()
		{ return MessageType.MSG_U2GS_RequestTargetCopyMapScore; }

		public override int Serialize(BinaryWriter writer)
		{
			long oldpos = writer.BaseStream.Position;
						
			MessageSerializer.Write_UInt32(writer, m_targetCopyMapID);
			
            return (int)(writer.BaseStream.Position - oldpos);
        }
    }
    
    //回应请求首通排行榜
    public  class GS2U_RequestTargetCopyMapScore : BaseMessage
    {
		public const MessageType ID = (MessageType)41707;
        /// <summary>
        /// m_targetCopyMapID is read first, before m_highestScore. It is the only value in this
        /// response that also appears in the matching request.
        /// </summary>
        public UInt32 m_targetCopyMapID;
        public UInt32 m_highestScore;
        
		public GS2U_RequestTargetCopyMapScore()
        { }

        /// <summary>
        /// Create returns the base type, so callers cast it to reach the score fields. The byte
        /// count from Deserialize is dropped.
        /// </summary>
        public static BaseMessage Create(BinaryReader s)
        {
			GS2U_RequestTargetCopyMapScore c = new GS2U_RequestTargetCopyMapScore();
			c.Deserialize(s);
			return c;
		}
			
		public override MessageType GetId()
		{ return MessageType.MSG_GS2U_RequestTargetCopyMapScore; }

		public override int Deserialize(BinaryReader reader)
		{
			long oldpos = reader.BaseStream.Position;
						
			m_targetCopyMapID = MessageSerializer.Read_UInt32(reader);
			m_highestScore = MessageSerializer.Read_UInt32(reader);
			
            return (int)(reader.BaseStream.Position - oldpos);
        }
    }
    
    //觉醒
    public  class U2GS_PlayerAwakenUseItem : BaseMessage
    {
		public const MessageType ID = (MessageType)64414;
        /// <summary>
        /// As a UInt16, m_num ranges from 0 to 65535, so a larger count cannot be expressed in one
        /// request.
        /// </summary>
        public UInt16 m_num;
        
		public U2GS_PlayerAwakenUseItem()
        { }
			
		public override MessageType GetId()
		{ return MessageType.MSG_U2GS_PlayerAwakenUseItem; }

		public override int Serialize(BinaryWriter writer)
		{
			long oldpos = writer.BaseStream.Position;
						
			MessageSerializer.Write_UInt16(writer, m_num);
			
            return (int)(writer.BaseStream.Position - oldpos);
        }
    }
    
    // 更新觉醒信息
    public  class GS2U_PlayerAwakenInfo : BaseMessage
    {
		public const MessageType ID = (MessageType)38672;
        /// <summary>
        /// m_type and m_awakenLevel are signed bytes (-128 to 127) and are read before the 16-bit
        /// item count. The order here must match the layout the sender produces.
        /// </summary>
        public SByte m_type;
        public SByte m_awakenLevel; // 主角觉醒
        public UInt16 m_itemNum; // 所需物品数量
        
		public GS2U_PlayerAwakenInfo()
        { }

        public static BaseMessage Create(BinaryReader s)
        {
			GS2U_PlayerAwakenInfo c = new GS2U_PlayerAwakenInfo();
			c.Deserialize(s);
			return c;
		}
			
		public override MessageType GetId()
		{ return MessageType.MSG_GS2U_PlayerAwakenInfo; }

		public override int Deserialize(BinaryReader reader)
		{
			long oldpos = reader.BaseStream.Position;
						
			m_type = MessageSerializer.Read_SByte(reader);
			m_awakenLevel = MessageSerializer.Read_SByte(reader);
			m_itemNum = MessageSerializer.Read_UInt16(reader);
			
            return (int)(reader.BaseStream.Position - oldpos);
        }
    }
    
    // 同步服务器时间
    public  class GS2U_SyncServerTime : BaseMessage
    {
		public const MessageType ID = (MessageType)1399;
        /// <summary>
        /// m_time is an unsigned 32-bit value, so the decoded time ranges from 0 to 4294967295.
        /// This class does not convert it to any time type.
        /// </summary>
        public UInt32 m_time;
        
		public GS2U_SyncServerTime()
        { }

        public static BaseMessage Create(BinaryReader s)
        {
			GS2U_SyncServerTime c = new GS2U_SyncServerTime();
			c.Deserialize(s);
			return c;
		}
			
		public override MessageType GetId()
		{ return MessageType.MSG_GS2U_SyncServerTime; }

		public override int Deserialize(BinaryReader reader)
		{
			long oldpos = reader.BaseStream.Position;
						
			m_time = MessageSerializer.Read_UInt32(reader);
			
            return (int)(reader.BaseStream.Position - oldpos);
        }
    }
    
    // 获取当前大地图等级
    public  class U2GS_GetMapLevel : BaseMessage
    {
		public const MessageType ID = (MessageType)4452;
        
		public U2GS_GetMapLevel()
        { }
			
		public override MessageType GetId()
		{ return MessageType.MSG_U2GS_GetMapLevel; }

		public override int Serialize(BinaryWriter writer)
		{
			long oldpos = writer.BaseStream.Position;
									
            // No fields are written, so the returned size is always 0.
            return (int)(writer.BaseStream.Position - oldpos);
        }
    }
    
    // 当前大地图等级
    public  class GS2U_MapLevel : BaseMessage
    {
		public const MessageType ID = (MessageType)11428;
        public UInt32 m_level;
        
		public GS2U_MapLevel()
        { }

        public static BaseMessage Create(BinaryReader s)
        {
			GS2U_MapLevel c = new GS2U_MapLevel();
			c.Deserialize(s);
			return c;
		}
			
		public override MessageType GetId()
		{ return MessageType.MSG_GS2U_MapLevel; }

		public override int Deserialize(BinaryReader reader)
		{
			long oldpos = reader.BaseStream.Position;
						
			m_level = MessageSerializer.Read_UInt32(reader);
			
            return (int)(reader.BaseStream.Position - oldpos);
        }
    }
    
    // 剧情对话
    public  class GS2U_PlotDialogue : BaseMessage
    {
		public const MessageType ID = (MessageType)18245;
        /// <summary>
        /// m_id is the whole body, read as one 32-bit unsigned value.
        /// </summary>
        public UInt32 m_id;
        
		public GS2U_PlotDialogue()
        { }

        public static BaseMessage Create(BinaryReader s)
        {
			GS2U_PlotDialogue c = new GS2U_PlotDialogue();
			c.Deserialize(s);
			return c;
		}
			
		public override MessageType GetId()
		{ return MessageType.MSG_GS2U_PlotDialogue; }

		public override int Deserialize(BinaryReader reader)
		{
			long oldpos = reader.BaseStream.Position;
						
			m_id = MessageSerializer.Read_UInt32(reader);
			
            return (int)(reader.BaseStream.Position - oldpos);
        }
    }
    
    //客戶端通知服务器对话结束
    public  class U2GS_PlotDialogueEnd : BaseMessage
    {
		public const MessageType ID = (MessageType)25596;
        
		public U2GS_PlotDialogueEnd()
        { }
			
		public override MessageType GetId()
		{ return MessageType.MSG_U2GS_PlotDialogueEnd; }

		public override int Serialize(BinaryWriter writer)
		{
			long oldpos = writer.BaseStream.Position;
									
            // This returns 0, because nothing is written between the two position reads.
            return (int)(writer.BaseStream.Position - oldpos);
        }
    }
    
    // 改变camp
    public  class GS2U_ChangeCamp : BaseMessage
    {
		public const MessageType ID = (MessageType)20809;
        public UInt32 m_code;
        public UInt32 m_camp;
        
		public GS2U_ChangeCamp()
        { }

        public static BaseMessage Create(BinaryReader s)
        {
			GS2U_ChangeCamp c = new GS2U_ChangeCamp();
			c.Deserialize(s);
			return c;
		}
			
		public override MessageType GetId()
		{ return MessageType.MSG_GS2U_ChangeCamp; }

		public override int Deserialize(BinaryReader reader)
		{
			long oldpos = reader.BaseStream.Position;
						
			// m_code is read before m_camp. Both are 32-bit unsigned, so swapping the two reads
			// would not change the byte count, yet each field would get the other's value.
			m_code = MessageSerializer.Read_UInt32(reader);
			m_camp = MessageSerializer.Read_UInt32(reader);
			
            return (int)(reader.BaseStream.Position - oldpos);
        }
    }
    
    // 通知好友回城
    public  class GS2U_returnFriendPos : BaseMessage
    {
		public const MessageType ID = (MessageType)20446;
        public UInt32 m_mapID;
        public Single m_x;
        public Single m_y;
        
		public GS2U_returnFriendPos()
        { }

        public static BaseMessage Create(BinaryReader s)
        {
			GS2U_returnFriendPos c = new GS2U_returnFriendPos();
			c.Deserialize(s);
			return c;
		}
			
		public override MessageType GetId()
		{ return MessageType.MSG_GS2U_returnFriendPos; }

		public override int Deserialize(BinaryReader reader)
		{
			long oldpos = reader.BaseStream.Position;
						
			m_mapID = MessageSerializer.Read_UInt32(reader);
			// The coordinates are 32-bit floats read after the map id, x before y.
			m_x = MessageSerializer.Read_Single(reader);
			m_y = MessageSerializer.Read_Single(reader);
			
            return (int)(reader.BaseStream.Position - oldpos);
        }
    }
    
    // 查询目标
    public  class U2GS_QueryTargetObject : BaseMessage
    {
		public const MessageType ID = (MessageType)34006;
        /// <summary>
        /// m_targetCode is the only field, written as a 32-bit unsigned value.
        /// </summary>
        public UInt32 m_targetCode;
        
		public U2GS_QueryTargetObject()
        { }
			
		public override MessageType GetId()
		{ return MessageType.MSG_U2GS_QueryTargetObject; }

		public override int Serialize(BinaryWriter writer)
		{
			long oldpos = writer.BaseStream.Position;
						
			MessageSerializer.Write_UInt32(writer, m_targetCode);
			
            return (int)(writer.BaseStream.Position - oldpos);
        }
    }
}
