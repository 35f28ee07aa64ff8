/*
 * Decodes a message holding a list of BadgeInfo entries, each with a map ID and its own item list,
 * built through Create and then Deserialize.
 */
using System.IO;
using System.Collections.Generic;

namespace Network.Messages
{
  public class GS2U_BadgeInfoList : BaseMessage
  {
    #region Fields
    public const MessageType ID = (MessageType)(42763);
    public List<BadgeInfo> m_badgeInfoList;
    #endregion Fields

    public GS2U_BadgeInfoList() {}

    public static BaseMessage Create(BinaryReader s)
    {
      var value = new GS2U_BadgeInfoList();
      value.Deserialize(s);
      return value;
    }

    public override MessageType GetId()
    {
      return MessageType.MSG_GS2U_BadgeInfoList;
    }

    public override int Deserialize(BinaryReader reader)
    {
      long position = reader.BaseStream.Position;

      // This one list is the whole body, so the returned count equals the bytes that
      // ReadList_BadgeInfo consumed.
      m_badgeInfoList = MessageSerializer.ReadList_BadgeInfo(reader);

      return (int)(reader.BaseStream.Position - position);
    }

    #region Properties
    #endregion Properties

  } // end of class GS2U_BadgeInfoList
} // end of namespace Network.Messages
