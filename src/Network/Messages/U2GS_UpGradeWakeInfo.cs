/*
 * Builds a client request carrying a single card ID byte; its body has the same layout as
 * U2GS_OnKeyUpWakeInfo.
 */
using System.IO;

namespace Network.Messages
{
    public class U2GS_UpGradeWakeInfo : BaseMessage
    {
        public const MessageType ID = (MessageType)44728;

        public byte m_cardID;

        public U2GS_UpGradeWakeInfo()
        {
        }
        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_UpGradeWakeInfo;
        }

        public override int Serialize(BinaryWriter writer)
        {
            long _pos = writer.BaseStream.Position;

            MessageSerializer.Write_Byte(writer, m_cardID);
            // Returns the bytes written, measured by stream position; one byte gives 1.
            return (int)(writer.BaseStream.Position - _pos); 
        }
    }
}
