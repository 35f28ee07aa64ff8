/*
 * Decodes a server message with a card ID byte, a level byte and an unsigned 16-bit count. Its
 * layout matches one WakeInfo record in GS2U_WakeInfoList.cs.
 */
using System.IO;

namespace Network.Messages
{
    public class GS2U_WakeInfo : BaseMessage
    {
        public const MessageType ID = (MessageType)1406;

        public byte m_cardID;
        public byte m_level;
        public ushort m_curNum;

        public GS2U_WakeInfo()
        {
        }
        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_WakeInfo ret = new GS2U_WakeInfo();
            ret.Deserialize(s);
            return ret;
        }
        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_WakeInfo;
        }

        public override int Deserialize(BinaryReader reader)
        {
            long _pos = reader.BaseStream.Position;

            m_cardID = MessageSerializer.Read_Byte(reader);
            m_level = MessageSerializer.Read_Byte(reader);
            m_curNum = MessageSerializer.Read_UInt16(reader);
            // With 1-, 1- and 2-byte reads this returns 4.
            return (int)(reader.BaseStream.Position - _pos); 
        }
    }
}
