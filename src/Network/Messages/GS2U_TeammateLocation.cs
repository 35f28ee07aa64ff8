/*
 * Defines TeamMemberLocation, a player ID with two single-precision coordinates, and a server
 * message whose only payload is a list of them. The record writes and reads its fields in the same
 * order. The list is decoded by MessageSerializer.ReadList_TeamMemberLocation.
 */
using System.Collections.Generic;
using System.IO;

namespace Network.Messages
{
    public class TeamMemberLocation : SerializeAble
    {
        public ulong m_playerID;
        /// <summary>
        /// Coordinates are kept exactly as received; nothing here checks for NaN or infinite
        /// values.
        /// </summary>
        public float m_x;
        public float m_y;

        public TeamMemberLocation()
        {
        }

        /// <summary>
        /// If Write_UInt64 emits 8 bytes and each Write_Single emits 4, one record serializes to 16
        /// bytes.
        /// </summary>
        public override int Serialize(BinaryWriter writer)
        {
            long _pos = writer.BaseStream.Position;

            MessageSerializer.Write_UInt64(writer, m_playerID);
            MessageSerializer.Write_Single(writer, m_x);
            MessageSerializer.Write_Single(writer, m_y);
            return (int)(writer.BaseStream.Position - _pos); 
        }

        public override int Deserialize(BinaryReader reader)
        {
            long _pos = reader.BaseStream.Position;

            m_playerID = MessageSerializer.Read_UInt64(reader);
            m_x = MessageSerializer.Read_Single(reader);
            m_y = MessageSerializer.Read_Single(reader);
            return (int)(reader.BaseStream.Position - _pos); 
        }
    }
    public class GS2U_TeammateLocation : BaseMessage
    {
        public const MessageType ID = (MessageType)34795;

        /// <summary>
        /// Null until Deserialize runs; each call replaces the whole list.
        /// </summary>
        public List<TeamMemberLocation> m_teammateLocations;

        public GS2U_TeammateLocation()
        {
        }
        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_TeammateLocation ret = new GS2U_TeammateLocation();
            ret.Deserialize(s);
            return ret;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_TeammateLocation;
        }

        public override int Deserialize(BinaryReader reader)
        {
            long _pos = reader.BaseStream.Position;

            m_teammateLocations = MessageSerializer.ReadList_TeamMemberLocation(reader);
            return (int)(reader.BaseStream.Position - _pos);
        }
    }
}
