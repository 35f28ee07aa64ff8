/*
 * Decodes one badge entry of a single map ID and a single item ID, unlike BadgeInfo, which carries
 * a list of item IDs per map.
 */
using System.IO;

namespace Network.Messages
{
  public class GS2U_BadgeInfo : BaseMessage
  {
    #region Fields
    public const MessageType ID = (MessageType)(55665);
    public ushort m_mapID;
    public uint m_itemID;
    #endregion Fields

    public GS2U_BadgeInfo() {}

    public static BaseMessage Create(BinaryReader s)
    {
      var value = new GS2U_BadgeInfo();
      value.Deserialize(s);
      return value;
    }

    public override MessageType GetId()
    {
      return MessageType.MSG_GS2U_BadgeInfo;
    }

    /// <summary>
    /// Reads the 16-bit map ID, then the 32-bit item ID, and returns how many bytes the stream
    /// advanced across both.
    /// </summary>
    public override int Deserialize(BinaryReader reader)
    {
      long position = reader.BaseStream.Position;

      m_mapID = MessageSerializer.Read_UInt16(reader);
      m_itemID = MessageSerializer.Read_UInt32(reader);

      return (int)(reader.BaseStream.Position - position);
    }

    #region Properties
    #endregion Properties

  } // end of class GS2U_BadgeInfo
} // end of namespace Network.Messages
