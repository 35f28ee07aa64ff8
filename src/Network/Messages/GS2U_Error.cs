/*
 * Inbound error message: an unsigned code followed by a list of string parameters, read in that
 * order by Deserialize and wrapped by Create.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;

namespace Network.Messages
{
    // GS2U_Error message.
    public class GS2U_Error : BaseMessage
    {
        public new const MessageType ID = MessageType.MSG_GS2U_Error;

        // 错误码
        public uint m_errorCode;

        // 错误参数
        public List<string> m_params = null;

        public GS2U_Error()
        {
        }

        // Create message instance.
        public static new BaseMessage Create(BinaryReader s)
        {
            GS2U_Error msg = new GS2U_Error();
            msg.Deserialize(s);
            // Deserialize's byte count is not passed on.
            return msg;
        }

        // Get message id.
        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_Error;
        }

        // Deserialize message.
        public override int Deserialize(BinaryReader reader)
        {
            // Get reader stream position.
            long position = reader.BaseStream.Position;

            // Read message body.
            m_errorCode = MessageSerializer.Read_UInt32(reader);
            // The parameter list comes after the code on the wire; swapping these reads would
            // misparse both.
            m_params = MessageSerializer.ReadList_String(reader);

            return (int)(reader.BaseStream.Position - position);
        }
    }
}
