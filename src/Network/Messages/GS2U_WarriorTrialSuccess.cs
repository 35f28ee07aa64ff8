/*
 * Decodes a server message whose only payload is a Boolean result.
 */
using System.IO;

namespace Network.Messages
{
    public class GS2U_WarriorTrialSuccess : BaseMessage
    {
        public const MessageType ID = (MessageType)6523;

        public bool m_result;

        public GS2U_WarriorTrialSuccess()
        {
        }
        /// <summary>
        /// Builds the message and reads its flag from the reader's current position.
        /// </summary>
        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_WarriorTrialSuccess ret = new GS2U_WarriorTrialSuccess();
            ret.Deserialize(s);
            return ret;
        }
        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_WarriorTrialSuccess;
        }
        public override int Deserialize(BinaryReader reader)
        {
            long _pos = reader.BaseStream.Position;

            // Read through MessageSerializer, so that class decides how the flag is encoded.
            m_result = MessageSerializer.Read_Boolean(reader);
            return (int)(reader.BaseStream.Position - _pos); 
        }
    }
}
