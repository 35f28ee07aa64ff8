/*
 * Inbound message pairing an unsigned code with an unsigned action status; Deserialize reads the
 * two in order and Create returns the populated instance.
 */
using UnityEngine;
using System.IO;

namespace Network.Messages
{
    // GS2U_NpcStatusChange message.
    public class GS2U_NpcStatusChange : BaseMessage
    {
        public new const MessageType ID = MessageType.MSG_GS2U_NpcStatusChange;

        // 代号
        public uint m_code;

        // Npc行为状态
        public uint m_actionStatus;

        public GS2U_NpcStatusChange()
        {
        }

        // Create message instance.
        public static new BaseMessage Create(BinaryReader s)
        {
            GS2U_NpcStatusChange msg = new GS2U_NpcStatusChange();
            msg.Deserialize(s);
            return msg;
        }

        // Get message id.
        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_NpcStatusChange;
        }

        // Deserialize message.
        public override int Deserialize(BinaryReader reader)
        {
            // Get reader stream position.
            long position = reader.BaseStream.Position;

            // Read message body.
            m_code = MessageSerializer.Read_UInt32(reader);
            // Read second, because in this layout the code comes before the status.
            m_actionStatus = MessageSerializer.Read_UInt32(reader);

            // Bytes taken from the reader, as end position minus start position; starting at 100
            // and ending at 108 gives 8.
            return (int)(reader.BaseStream.Position - position);
        }
    }
}
