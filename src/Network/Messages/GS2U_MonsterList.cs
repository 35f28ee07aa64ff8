/*
 * Inbound message whose body is a list of monster look-info entries; Deserialize hands the whole
 * list to ReadList_LookInfoMonster, and Create returns the filled message.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;

namespace Network.Messages
{
    public class GS2U_MonsterList : BaseMessage
    {
        public new const MessageType ID = MessageType.MSG_GS2U_MonsterList;

        // 怪物列表
        public List<LookInfoMonster> m_monster_list = null;

        public GS2U_MonsterList()
        {
        }

        // Create message instance.
        public static new BaseMessage Create(BinaryReader s)
        {
            GS2U_MonsterList msg = new GS2U_MonsterList();
            msg.Deserialize(s);
            return msg;
        }

        // Get message id.
        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_MonsterList;
        }

        // Deserialize message.
        public override int Deserialize(BinaryReader reader)
        {
            // Get reader stream position.
            long position = reader.BaseStream.Position;

            // Read message body.
            m_monster_list = MessageSerializer.ReadList_LookInfoMonster(reader);

            // Covers the entire list, so the count grows with the number of entries.
            return (int)(reader.BaseStream.Position - position);
        }
    }
}
