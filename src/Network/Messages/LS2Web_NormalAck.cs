/*
 * Decodes a reply with the same layout as LS2Web_CryptoAck, a single string stored in
 * m_bodyJsonStr, but GetId reports a different message type.
 */
using System.IO;

namespace Network.Messages
{
  public class LS2Web_NormalAck : BaseMessage
  {
    #region Fields
    public const MessageType ID = (MessageType)(1056);
    public string m_bodyJsonStr = string.Empty;
    #endregion Fields

    public LS2Web_NormalAck() {}

    public static BaseMessage Create(BinaryReader s)
    {
      var value = new LS2Web_NormalAck();
      value.Deserialize(s);
      return value;
    }

    public override MessageType GetId()
    {
      return MessageType.MSG_LS2Web_NormalAck;
    }

    public override int Deserialize(BinaryReader reader)
    {
      long position = reader.BaseStream.Position;

      // The string is kept unparsed; the returned value is how far Read_String moved the stream.
      m_bodyJsonStr = MessageSerializer.Read_String(reader);

      return (int)(reader.BaseStream.Position - position);
    }

    #region Properties
    #endregion Properties

  } // end of class LS2Web_NormalAck
} // end of namespace Network.Messages
