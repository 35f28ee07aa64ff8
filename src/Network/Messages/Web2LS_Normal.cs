/*
 * Builds an outgoing message with the same single-string layout as Web2LS_Crypto but a different
 * message type from GetId.
 */
using System.IO;

namespace Network.Messages
{
  public class Web2LS_Normal : BaseMessage
  {
    #region Fields
    public const MessageType ID = (MessageType)(889);
    public string m_bodyJsonStr = string.Empty;
    #endregion Fields

    public Web2LS_Normal() {}


    public override MessageType GetId()
    {
      return MessageType.MSG_Web2LS_Normal;
    }

    public override int Serialize(BinaryWriter writer)
    {
      long position = writer.BaseStream.Position;

      // The returned size is the bytes Write_String used for this one string, including anything
      // it writes before the text.
      MessageSerializer.Write_String(writer, m_bodyJsonStr);

      return (int)(writer.BaseStream.Position - position);
    }

    #region Properties
    #endregion Properties

  } // end of class Web2LS_Normal
} // end of namespace Network.Messages
