/*
 * Defines the WakeInfo record and a server message that holds a list of them. WakeInfo carries the
 * same three fields as GS2U_WakeInfo, written and read in the same order, so one entry here shares
 * that standalone message's layout. The list is decoded by MessageSerializer.ReadList_WakeInfo.
 */
using System.Collections.Generic;
using System.IO;

namespace Network.Messages
{
    public class WakeInfo : SerializeAble
    {
        public byte m_cardID;
        public byte m_level;
        public ushort m_curNum;

        public WakeInfo()
        {
        }

        /// <summary>
        /// The field order here must mirror Deserialize; with 1-, 1- and 2-byte writes each record
        /// takes 4 bytes.
        /// </summary>
        public override int Serialize(BinaryWriter writer)
        {
            long _pos = writer.BaseStream.Position;

            MessageSerializer.Write_Byte(writer, m_cardID);
            MessageSerializer.Write_Byte(writer, m_level);
            MessageSerializer.Write_UInt16(writer, m_curNum);
            return (int)(writer.BaseStream.Position - _pos); 
        }

        public override int Deserialize(BinaryReader reader)
        {
            long _pos = reader.BaseStream.Position;

            m_cardID = MessageSerializer.Read_Byte(reader);
            m_level = MessageSerializer.Read_Byte(reader);
            m_curNum = MessageSerializer.Read_UInt16(reader);
            return (int)(reader.BaseStream.Position - _pos); 
        }
    }

    public class GS2U_WakeInfoList : BaseMessage
    {
        public const MessageType ID = (MessageType)20072;

        /// <summary>
        /// Null until Deserialize assigns it; each call replaces the whole list.
        /// </summary>
        public List<WakeInfo> m_wakeInfoList;

        public GS2U_WakeInfoList()
        {
        }
        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_WakeInfoList ret = new GS2U_WakeInfoList();
            ret.Deserialize(s);
            return ret;
        }
        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_WakeInfoList;
        }
        public override int Deserialize(BinaryReader reader)
        {
            long _pos = reader.BaseStream.Position;

            m_wakeInfoList = MessageSerializer.ReadList_WakeInfo(reader);
            return (int)(reader.BaseStream.Position - _pos); 
        }
    }
}
