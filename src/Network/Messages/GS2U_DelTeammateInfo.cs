/*
 * Decodes a server notice that removes a teammate. It carries a team-type byte and the 64-bit ID
 * of the teammate being removed.
 */
using System.IO;

namespace Network.Messages
{
    public class GS2U_DelTeammateInfo : BaseMessage
    {
        public const MessageType ID = (MessageType)24383;

        public GS2U_DelTeammateInfo()
        {
        }
        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_DelTeammateInfo ret = new GS2U_DelTeammateInfo();
            ret.Deserialize(s);
            return ret;
        }
        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_DelTeammateInfo;
        }

        public byte m_teamType;
        public ulong m_teammateID;

        public override int Deserialize(BinaryReader reader)
        {
            long _pos = reader.BaseStream.Position;

            m_teamType = MessageSerializer.Read_Byte(reader);
            m_teammateID = MessageSerializer.Read_UInt64(reader);
            // Returns the bytes consumed as the difference in stream position. If the serializer
            // reads one byte and then eight, this returns 9.
            return (int)(reader.BaseStream.Position - _pos);
        }
    }
}
