/*
 * Builds an outgoing message whose whole payload is the single string m_bodyJsonStr, which
 * Serialize writes unchanged.
 */
using System.IO;

namespace Network.Messages
{
  public class Web2LS_Crypto : BaseMessage
  {
    #region Fields
    public const MessageType ID = (MessageType)(1767);
    public string m_bodyJsonStr = string.Empty;
    #endregion Fields

    public Web2LS_Crypto() {}


    public override MessageType GetId()
    {
      return MessageType.MSG_Web2LS_Crypto;
    }

    public override int Serialize(BinaryWriter writer)
    {
      long position = writer.BaseStream.Position;

      // A body that was never set is sent as the empty string it started with, not as null.
      MessageSerializer.Write_String(writer, m_bodyJsonStr);

      return (int)(writer.BaseStream.Position - position);
    }

    #region Properties
    #endregion Properties

  } // end of class Web2LS_Crypto
} // end of namespace Network.Messages
