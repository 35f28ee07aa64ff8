/*
 * Decodes a reply whose only content is one string, kept unchanged in m_bodyJsonStr; nothing in
 * this class parses it.
 */
using System.IO;

namespace Network.Messages
{
  public class LS2Web_CryptoAck : BaseMessage
  {
    #region Fields
    public const MessageType ID = (MessageType)(1690);
    public string m_bodyJsonStr = string.Empty;
    #endregion Fields

    public LS2Web_CryptoAck() {}

    public static BaseMessage Create(BinaryReader s)
    {
      var value = new LS2Web_CryptoAck();
      value.Deserialize(s);
      return value;
    }

    public override MessageType GetId()
    {
      return MessageType.MSG_LS2Web_CryptoAck;
    }

    public override int Deserialize(BinaryReader reader)
    {
      long position = reader.BaseStream.Position;

      // Overwrites the empty default; the returned size is the bytes this single string read
      // consumed.
      m_bodyJsonStr = MessageSerializer.Read_String(reader);

      return (int)(reader.BaseStream.Position - position);
    }

    #region Properties
    #endregion Properties

  } // end of class LS2Web_CryptoAck
} // end of namespace Network.Messages
