/*
 * Describes one server line (line id, name, address, port and a signed state value) and encodes it
 * to or from a binary stream. Serialize and Deserialize handle the five fields in the same order,
 * so an entry written by one is read back by the other.
 */
using System.IO;

namespace Network.Messages
{
  public class GameServerInfo : SerializeAble
  {
    #region Fields
    public short m_lineid;
    /// <summary>
    /// Both strings start empty rather than null, and Deserialize overwrites them with what it
    /// reads.
    /// </summary>
    public string m_name = string.Empty;
    public string m_ip = string.Empty;
    public short m_port;
    public sbyte m_state;
    #endregion Fields

    public GameServerInfo() {}

    public override int Serialize(BinaryWriter writer)
    {
      long position = writer.BaseStream.Position;

      // Both methods return the byte distance the stream moved, which covers the variable-length
      // strings as well.
      MessageSerializer.Write_Int16(writer, m_lineid);
      MessageSerializer.Write_String(writer, m_name);
      MessageSerializer.Write_String(writer, m_ip);
      MessageSerializer.Write_Int16(writer, m_port);
      MessageSerializer.Write_SByte(writer, m_state);

      return (int)(writer.BaseStream.Position - position);
    }

    public override int Deserialize(BinaryReader reader)
    {
      long position = reader.BaseStream.Position;

      m_lineid = MessageSerializer.Read_Int16(reader);
      m_name = MessageSerializer.Read_String(reader);
      m_ip = MessageSerializer.Read_String(reader);
      m_port = MessageSerializer.Read_Int16(reader);
      m_state = MessageSerializer.Read_SByte(reader);

      return (int)(reader.BaseStream.Position - position);
    }

    #region Properties
    #endregion Properties

  } // end of class GameServerInfo
} // end of namespace Network.Messages
