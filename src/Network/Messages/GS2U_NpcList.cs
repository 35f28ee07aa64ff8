/*
 * Inbound message carrying a list of NPC look-info entries; Create constructs it and calls
 * Deserialize, which fills the list with one call to ReadList_LookInfoNpc.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;

namespace Network.Messages
{
    public class GS2U_NpcList : BaseMessage
    {
        public new const MessageType ID = MessageType.MSG_GS2U_NpcList;

        // NPC列表
        public List<LookInfoNpc> m_npc_list = null;

        public GS2U_NpcList()
        {
        }

        // Create message instance.
        public static new BaseMessage Create(BinaryReader s)
        {
            GS2U_NpcList msg = new GS2U_NpcList();
            msg.Deserialize(s);
            // Returned typed as BaseMessage, so the concrete type is only visible through GetId or
            // a cast.
            return msg;
        }

        // Get message id.
        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_NpcList;
        }

        // Deserialize message.
        public override int Deserialize(BinaryReader reader)
        {
            // Get reader stream position.
            long position = reader.BaseStream.Position;

            // Read message body.
            m_npc_list = MessageSerializer.ReadList_LookInfoNpc(reader);

            return (int)(reader.BaseStream.Position - position);
        }
    }
}
