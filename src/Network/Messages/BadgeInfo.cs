/*
 * Pairs a 16-bit map ID with a list of 32-bit item IDs and encodes both to or from a binary
 * stream, always with the map ID first and the list after it.
 */
using System.IO;
using System.Collections.Generic;

namespace Network.Messages
{
  public class BadgeInfo : SerializeAble
  {
    #region Fields
    public ushort m_mapID;
    public List<uint> m_itemList;
    #endregion Fields

    public BadgeInfo() {}

    public override int Serialize(BinaryWriter writer)
    {
      long position = writer.BaseStream.Position;

      MessageSerializer.Write_UInt16(writer, m_mapID);
      MessageSerializer.WriteList_UInt32(writer, m_itemList);

      return (int)(writer.BaseStream.Position - position);
    }

    /// <summary>
    /// Reads in the same order Serialize writes, and replaces m_itemList with whatever
    /// ReadList_UInt32 returns.
    /// </summary>
    public override int Deserialize(BinaryReader reader)
    {
      long position = reader.BaseStream.Position;

      m_mapID = MessageSerializer.Read_UInt16(reader);
      m_itemList = MessageSerializer.ReadList_UInt32(reader);

      return (int)(reader.BaseStream.Position - position);
    }

    #region Properties
    #endregion Properties

  } // end of class BadgeInfo
} // end of namespace Network.Messages
