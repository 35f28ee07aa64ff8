/*
 * Decodes a server notice that adds one team member: a team-type byte followed by a full
 * TeamMemberInfo record. Both are read through MessageSerializer in that fixed order.
 */
using System.IO;

namespace Network.Messages
{
    public class GS2U_AddTeamMemberInfo : BaseMessage
    {
        public const MessageType ID = (MessageType)40018;

        public GS2U_AddTeamMemberInfo()
        {
        }
        /// <summary>
        /// Builds an empty instance and fills it from the reader's current position, so the reader
        /// must already sit at the start of this payload.
        /// </summary>
        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_AddTeamMemberInfo ret = new GS2U_AddTeamMemberInfo();
            ret.Deserialize(s);
            return ret;
        }
        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_AddTeamMemberInfo;
        }

        public byte m_teamType;
        public TeamMemberInfo m_memberInfo;

        public override int Deserialize(BinaryReader reader)
        {
            long _pos = reader.BaseStream.Position;

            m_teamType = MessageSerializer.Read_Byte(reader);
            m_memberInfo = MessageSerializer.Read_TeamMemberInfo(reader);
            return (int)(reader.BaseStream.Position - _pos);
        }
    }
}
