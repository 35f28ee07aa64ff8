/*
 * Pairs a request with an empty body with three responses decoded from a reader. The request
 * writes nothing, so its Serialize returns 0. Each response has a Create factory that builds the
 * object and runs Deserialize. GS2U_ClearFightObject reads a list of 32-bit values, and the other
 * two responses read one scalar each.
 */
using System;
using System.IO;
using System.Collections.Generic;

namespace Network.Messages
{
    //客户端找GS索要PK值
    public  class U2GS_KillValueRequest : BaseMessage
    {
		public const MessageType ID = (MessageType)11554;
        
		public U2GS_KillValueRequest()
        { }
			
		public override MessageType GetId()
		{ return MessageType.MSG_U2GS_KillValueRequest; }

		public override int Serialize(BinaryWriter writer)
		{
			long oldpos = writer.BaseStream.Position;
									
            return (int)(writer.BaseStream.Position - oldpos);
        }
    }
    
    //返回客户端PK值
    public  class GS2U_KillValueResponse : BaseMessage
    {
		public const MessageType ID = (MessageType)8228;
        /// <summary>
        /// As a UInt16, m_killValue ranges from 0 to 65535.
        /// </summary>
        public UInt16 m_killValue;
        
		public GS2U_KillValueResponse()
        { }

        /// <summary>
        /// Create drops the byte count from Deserialize and returns only the filled object.
        /// </summary>
        public static BaseMessage Create(BinaryReader s)
        {
			GS2U_KillValueResponse c = new GS2U_KillValueResponse();
			c.Deserialize(s);
			return c;
		}
			
		public override MessageType GetId()
		{ return MessageType.MSG_GS2U_KillValueResponse; }

		public override int Deserialize(BinaryReader reader)
		{
			long oldpos = reader.BaseStream.Position;
						
			m_killValue = MessageSerializer.Read_UInt16(reader);
			
            return (int)(reader.BaseStream.Position - oldpos);
        }
    }
    
    //击杀一名玩家回应
    public  class GS2U_KillPlayerResponse : BaseMessage
    {
		public const MessageType ID = (MessageType)41656;
        /// <summary>
        /// m_code forms the whole response body as one 32-bit unsigned value.
        /// </summary>
        public UInt32 m_code;
        
		public GS2U_KillPlayerResponse()
        { }

        public static BaseMessage Create(BinaryReader s)
        {
			GS2U_KillPlayerResponse c = new GS2U_KillPlayerResponse();
			c.Deserialize(s);
			return c;
		}
			
		public override MessageType GetId()
		{ return MessageType.MSG_GS2U_KillPlayerResponse; }

		public override int Deserialize(BinaryReader reader)
		{
			long oldpos = reader.BaseStream.Position;
						
			m_code = MessageSerializer.Read_UInt32(reader);
			
            return (int)(reader.BaseStream.Position - oldpos);
        }
    }
    
    //击杀一名NPC回应
    public  class GS2U_ClearFightObject : BaseMessage
    {
		public const MessageType ID = (MessageType)46702;
        /// <summary>
        /// Each entry is a 32-bit unsigned value. The list stays null until Deserialize assigns the
        /// result of ReadList_UInt32.
        /// </summary>
        public List<UInt32> m_objs;
        
		public GS2U_ClearFightObject()
        { }

        public static BaseMessage Create(BinaryReader s)
        {
			GS2U_ClearFightObject c = new GS2U_ClearFightObject();
			c.Deserialize(s);
			return c;
		}
			
		public override MessageType GetId()
		{ return MessageType.MSG_GS2U_ClearFightObject; }

		public override int Deserialize(BinaryReader reader)
		{
			long oldpos = reader.BaseStream.Position;
						
			m_objs = MessageSerializer.ReadList_UInt32(reader);
			
            return (int)(reader.BaseStream.Position - oldpos);
        }
    }
}
