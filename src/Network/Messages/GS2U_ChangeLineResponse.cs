/*
 * Decodes a reply carrying a list of GameServerInfo entries followed by an identity string. Create
 * makes the instance and deserializes it at once, and GetId names its message type.
 */
using System.IO;
using System.Collections.Generic;

namespace Network.Messages
{
  public class GS2U_ChangeLineResponse : BaseMessage
  {
    #region Fields
    public const MessageType ID = (MessageType)(15641);
    public List<GameServerInfo> m_gameServers;
    public string m_identity = string.Empty;
    #endregion Fields

    public GS2U_ChangeLineResponse() {}

    public static BaseMessage Create(BinaryReader s)
    {
      var value = new GS2U_ChangeLineResponse();
      value.Deserialize(s);
      return value;
    }

    public override MessageType GetId()
    {
      return MessageType.MSG_GS2U_ChangeLineResponse;
    }

    public override int Deserialize(BinaryReader reader)
    {
      long position = reader.BaseStream.Position;

      // The list is read first because the identity string starts where the list's bytes end;
      // m_identity keeps its empty default until then.
      m_gameServers = MessageSerializer.ReadList_GameServerInfo(reader);
      m_identity = MessageSerializer.Read_String(reader);

      return (int)(reader.BaseStream.Position - position);
    }

    #region Properties
    #endregion Properties

  } // end of class GS2U_ChangeLineResponse
} // end of namespace Network.Messages
