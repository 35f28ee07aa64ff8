/*
 * Decodes a message consisting only of a list of GameServerInfo entries, using the same list
 * reader as GS2U_ChangeLineResponse but with no identity string after it.
 */
using System.IO;
using System.Collections.Generic;

namespace Network.Messages
{
  public class LS2U_GameLineServerList : BaseMessage
  {
    #region Fields
    public const MessageType ID = (MessageType)(17992);
    public List<GameServerInfo> m_gameServers;
    #endregion Fields

    public LS2U_GameLineServerList() {}

    public static BaseMessage Create(BinaryReader s)
    {
      var value = new LS2U_GameLineServerList();
      value.Deserialize(s);
      return value;
    }

    public override MessageType GetId()
    {
      return MessageType.MSG_LS2U_GameLineServerList;
    }

    public override int Deserialize(BinaryReader reader)
    {
      long position = reader.BaseStream.Position;

      // m_gameServers takes whatever ReadList_GameServerInfo returns; the returned size covers
      // only that read.
      m_gameServers = MessageSerializer.ReadList_GameServerInfo(reader);

      return (int)(reader.BaseStream.Position - position);
    }

    #region Properties
    #endregion Properties

  } // end of class LS2U_GameLineServerList
} // end of namespace Network.Messages
