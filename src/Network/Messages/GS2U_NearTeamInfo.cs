/*
 * Defines the NearTeamInfo record and a server message that carries a team-type byte followed by a
 * list of such records. NearTeamInfo can both write and read itself, and Serialize and Deserialize
 * use the same five-field order, so the two stay symmetric. The list itself is decoded by
 * MessageSerializer.ReadList_NearTeamInfo, which builds each entry.
 */
using System.Collections.Generic;
using System.IO;

namespace Network.Messages
{
    public class NearTeamInfo : SerializeAble
    {
        public long m_teamID;
        public ulong m_leaderID;
        /// <summary>
        /// Starts as an empty string, so a record that is constructed but never filled still has a
        /// non-null name.
        /// </summary>
        public string m_leaderName = string.Empty;
        public short m_leaderLevel;
        public byte m_numberOfTeam;

        public NearTeamInfo()
        {
        }

        /// <summary>
        /// Writes the five fields in the same order Deserialize reads them; changing one side
        /// without the other breaks round-tripping.
        /// </summary>
        public override int Serialize(BinaryWriter writer)
        {
            long _pos = writer.BaseStream.Position;

            MessageSerializer.Write_Int64(writer, m_teamID);
            MessageSerializer.Write_UInt64(writer, m_leaderID);
            MessageSerializer.Write_String(writer, m_leaderName);
            MessageSerializer.Write_Int16(writer, m_leaderLevel);
            MessageSerializer.Write_Byte(writer, m_numberOfTeam);
            // Returns the bytes written, which varies per record because the leader name's length
            // changes the size.
            return (int)(writer.BaseStream.Position - _pos); 
        }

        public override int Deserialize(BinaryReader reader)
        {
            long _pos = reader.BaseStream.Position;

            m_teamID = MessageSerializer.Read_Int64(reader);
            m_leaderID = MessageSerializer.Read_UInt64(reader);
            m_leaderName = MessageSerializer.Read_String(reader);
            m_leaderLevel = MessageSerializer.Read_Int16(reader);
            m_numberOfTeam = MessageSerializer.Read_Byte(reader);
            return (int)(reader.BaseStream.Position - _pos); 
        }
    }
    public class GS2U_NearTeamInfo : BaseMessage
    {
        public const MessageType ID = (MessageType)13971;

        public byte m_teamType;
        /// <summary>
        /// Null until Deserialize runs; each call replaces the whole list with a new one from
        /// MessageSerializer.
        /// </summary>
        public List<NearTeamInfo> m_teamInfoList;

        public GS2U_NearTeamInfo()
        {
        }
        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_NearTeamInfo ret = new GS2U_NearTeamInfo();
            ret.Deserialize(s);
            return ret;
        }
        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_NearTeamInfo;
        }
        public override int Deserialize(BinaryReader reader)
        {
            long _pos = reader.BaseStream.Position;

            m_teamType = MessageSerializer.Read_Byte(reader);
            // Must be read after m_teamType; the layout of the list is decided inside
            // MessageSerializer.
            m_teamInfoList = MessageSerializer.ReadList_NearTeamInfo(reader);
            return (int)(reader.BaseStream.Position - _pos); 
        }
    }
}
