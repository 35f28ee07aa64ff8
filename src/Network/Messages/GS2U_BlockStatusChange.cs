/*
 * Inbound message whose whole body is one list of block-status entries; Create builds an instance
 * and fills it through Deserialize, which hands the list decoding to MessageSerializer.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;

namespace Network.Messages
{
    public class GS2U_BlockStatusChange : BaseMessage
    {
        /// <summary>
        /// Hides the base ID and is kept equal to the value GetId returns.
        /// </summary>
        public new const MessageType ID = MessageType.MSG_GS2U_BlockStatusChange;

        // 地图阻挡点改变列表
        public List<BlockStatusChange> m_changes = null;

        public GS2U_BlockStatusChange()
        {
        }

        // Create message instance.
        public static new BaseMessage Create(BinaryReader s)
        {
            GS2U_BlockStatusChange msg = new GS2U_BlockStatusChange();
            // The byte count returned by Deserialize is dropped here, so callers only get the
            // filled message.
            msg.Deserialize(s);
            return msg;
        }

        // Get message id.
        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_BlockStatusChange;
        }

        // Deserialize message.
        public override int Deserialize(BinaryReader reader)
        {
            // Get reader stream position.
            long position = reader.BaseStream.Position;

            // Read message body.
            m_changes = MessageSerializer.ReadList_BlockStatusChange(reader);

            return (int)(reader.BaseStream.Position - position);
        }
    }
}
