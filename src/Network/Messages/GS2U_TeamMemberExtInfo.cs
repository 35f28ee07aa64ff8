/*
 * Decodes a server update for one role: a 64-bit ID, an unsigned 16-bit level, a byte HP value and
 * an unsigned 16-bit map ID. These match the same-typed fields of TeamMemberInfo but leave out its
 * code, name, career and custom string.
 */
using System;
using System.IO;

namespace Network.Messages
{
    public class GS2U_TeamMemberExtInfo : BaseMessage
    {
        public const MessageType ID = (MessageType)23416;

        public GS2U_TeamMemberExtInfo()
        {
        }
        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_TeamMemberExtInfo ret = new GS2U_TeamMemberExtInfo();
            ret.Deserialize(s);
            return ret;
        }
        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_TeamMemberExtInfo;
        }


        public ulong m_roleID;
        public ushort m_level;
        public byte m_hpPC;
        /// <summary>
        /// UInt16 is the same type as ushort, and System is imported in this file only for that
        /// alias.
        /// </summary>
        public UInt16 m_mapID;

        public override int Deserialize(BinaryReader reader)
        {
            long _pos = reader.BaseStream.Position;

            m_roleID = MessageSerializer.Read_UInt64(reader);
            m_level = MessageSerializer.Read_UInt16(reader);
            m_hpPC = MessageSerializer.Read_Byte(reader);
            m_mapID = MessageSerializer.Read_UInt16(reader);
            // With 8-, 2-, 1- and 2-byte reads this returns 13.
            return (int)(reader.BaseStream.Position - _pos);
        }
    }
}
