/*
 * Inbound message holding a list of pet look-info entries, decoded in one call to
 * ReadList_LookInfoPet inside Deserialize; Create wraps construction and decoding.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;

namespace Network.Messages
{
    public class GS2U_PetList : BaseMessage
    {
        public new const MessageType ID = MessageType.MSG_GS2U_PetList;

        // 宠物列表
        public List<LookInfoPet> m_pet_list = null;

        public GS2U_PetList()
        {
        }

        // Create message instance.
        public static new BaseMessage Create(BinaryReader s)
        {
            GS2U_PetList msg = new GS2U_PetList();
            msg.Deserialize(s);
            // Any exception from Deserialize propagates out of Create, and no partial message is
            // returned.
            return msg;
        }

        // Get message id.
        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_PetList;
        }

        // Deserialize message.
        public override int Deserialize(BinaryReader reader)
        {
            // Get reader stream position.
            long position = reader.BaseStream.Position;

            // Read message body.
            m_pet_list = MessageSerializer.ReadList_LookInfoPet(reader);

            // Counts every byte the list read consumed.
            return (int)(reader.BaseStream.Position - position);
        }
    }
}
