/*
 * Defines TeamMemberInfo, a per-player record, and a server message that describes a whole team.
 * The record holds an ID, code, name, level, career, HP percentage, map and a free-form string.
 * GS2U_TeamInfo reads a team-type byte, team ID, leader ID, a list of TeamMemberInfo and a
 * trailing custom string, in that order. TeamMemberInfo is also read on its own by
 * GS2U_AddTeamMemberInfo through MessageSerializer.Read_TeamMemberInfo.
 */
using System.Collections.Generic;
using System.IO;

namespace Network.Messages
{
    public class TeamMemberInfo : SerializeAble
    {
        public ulong m_playerID;
        public uint m_code;
        public string m_playerName = string.Empty;
        public ushort m_level;
        public byte m_career;
        /// <summary>
        /// Stored as a byte, so values run 0 to 255; nothing here clamps it.
        /// </summary>
        public byte m_hpPercent;
        public ushort m_mapID;
        /// <summary>
        /// Starts empty rather than null, like m_playerName, so an unfilled record still holds
        /// non-null strings.
        /// </summary>
        public string m_customInfo = string.Empty;

        public TeamMemberInfo()
        {
        }

        /// <summary>
        /// Serialize and Deserialize list the eight fields in one order; both ends of the wire must
        /// agree, so edit both methods together.
        /// </summary>
        public override int Serialize(BinaryWriter writer)
        {
            long _pos = writer.BaseStream.Position;

            MessageSerializer.Write_UInt64(writer, m_playerID);
            MessageSerializer.Write_UInt32(writer, m_code);
            MessageSerializer.Write_String(writer, m_playerName);
            MessageSerializer.Write_UInt16(writer, m_level);
            MessageSerializer.Write_Byte(writer, m_career);
            MessageSerializer.Write_Byte(writer, m_hpPercent);
            MessageSerializer.Write_UInt16(writer, m_mapID);
            MessageSerializer.Write_String(writer, m_customInfo);
            return (int)(writer.BaseStream.Position - _pos); 
        }

        public override int Deserialize(BinaryReader reader)
        {
            long _pos = reader.BaseStream.Position;

            m_playerID = MessageSerializer.Read_UInt64(reader);
            m_code = MessageSerializer.Read_UInt32(reader);
            m_playerName = MessageSerializer.Read_String(reader);
            m_level = MessageSerializer.Read_UInt16(reader);
            m_career = MessageSerializer.Read_Byte(reader);
            m_hpPercent = MessageSerializer.Read_Byte(reader);
            m_mapID = MessageSerializer.Read_UInt16(reader);
            m_customInfo = MessageSerializer.Read_String(reader);
            return (int)(reader.BaseStream.Position - _pos); 
        }
    }
    public class GS2U_TeamInfo : BaseMessage
    {
        public const MessageType ID = (MessageType)55031;

        public byte m_teamType;
        public long m_teamID;
        public ulong m_leaderID;
        /// <summary>
        /// Null until Deserialize assigns the list built by MessageSerializer.
        /// </summary>
        public List<TeamMemberInfo> m_info_list;
        public string m_customProp = string.Empty;

        public GS2U_TeamInfo()
        {
        }
        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_TeamInfo ret = new GS2U_TeamInfo();
            ret.Deserialize(s);
            return ret;
        }
        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_TeamInfo;
        }
        public override int Deserialize(BinaryReader reader)
        {
            long _pos = reader.BaseStream.Position;

            m_teamType = MessageSerializer.Read_Byte(reader);
            m_teamID = MessageSerializer.Read_Int64(reader);
            m_leaderID = MessageSerializer.Read_UInt64(reader);
            m_info_list = MessageSerializer.ReadList_TeamMemberInfo(reader);
            // Read last, after the member list, so where it sits in the stream depends on the
            // list's encoded length.
            m_customProp = MessageSerializer.Read_String(reader);
            return (int)(reader.BaseStream.Position - _pos);
        }
    }
}
